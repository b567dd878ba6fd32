/*
 * A borderless, movable form where the user picks a source location, a destination location, or
 * both, and the caller reads the choice back as text. Callers first choose which sides, buttons
 * and controls are visible and set the captions, then show the form. A Local, Net or USB button
 * fills its side's list with the root folder of that memory type, taken from ECS900GestioneIOFile,
 * plus that root's subfolders. Picking a list entry copies it into the side's text box; if the
 * entry is a folder, the list is replaced by that folder's files. OK and EXIT set DialogResult and
 * hide the form, and the getters then return the text box contents.
 */
namespace QuabeLix
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    public partial class ECS900GestioneIOFilePlus : ECS900Form
    {
        private TableLayoutPanel tlpBase;
        private FlowLayoutPanel flpOkExitButtons;
        private Label lblCaption;
        private ECS900Pulsante btnOk;
        private ECS900Pulsante btnCancel;
        private TableLayoutPanel tlpDestination;
        private ListBox tbDestinationPath;
        private Label lblDestinationCaption;
        private FlowLayoutPanel flowLayoutPanel2;
        private ECS900Pulsante btnDestinationLocal;
        private ECS900Pulsante btnDestinationNet;
        private ECS900Pulsante btnDestinationUSB;
        private ECS900Pulsante btnDestinationPrinter;
        private TableLayoutPanel tlpSource;
        private ListBox tbSourcePath;
        private FlowLayoutPanel flowLayoutPanel1;
        private ECS900Pulsante btnSourceLocal;
        private ECS900Pulsante btnSourceNet;
        private ECS900Pulsante btnSourceUSB;
        private Label lblSourceCaption;
        private TextBox tbDestinationPathName;
        private TextBox tbSourcePathName;
        private TextBox textBox2;
        private TextBox textBox1;
        private System.ComponentModel.Container components;
        /// <summary>
        /// Set by ECS900SetCaptions together with the three caption labels.
        /// </summary>
        private string m_sMainCaption;
        private string m_sSourceCaption;
        private string m_sDestinationCaption;

        public ECS900GestioneIOFilePlus()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Builds a three-row layout: a 40 px caption row, a stretching middle row with source in
        /// column 0 and destination in column 1, and a 73 px row for OK/EXIT. Each side stacks a
        /// caption, a button strip, a path list and a text box.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlpBase = new System.Windows.Forms.TableLayoutPanel();
            this.tlpDestination = new System.Windows.Forms.TableLayoutPanel();
            this.tbDestinationPathName = new System.Windows.Forms.TextBox();
            this.tbDestinationPath = new System.Windows.Forms.ListBox();
            this.lblDestinationCaption = new System.Windows.Forms.Label();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnDestinationLocal = new QuabeLix.ECS900Pulsante();
            this.btnDestinationNet = new QuabeLix.ECS900Pulsante();
            this.btnDestinationUSB = new QuabeLix.ECS900Pulsante();
            this.btnDestinationPrinter = new QuabeLix.ECS900Pulsante();
            this.lblCaption = new System.Windows.Forms.Label();
            this.tlpSource = new System.Windows.Forms.TableLayoutPanel();
            this.tbSourcePath = new System.Windows.Forms.ListBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnSourceLocal = new QuabeLix.ECS900Pulsante();
            this.btnSourceNet = new QuabeLix.ECS900Pulsante();
            this.btnSourceUSB = new QuabeLix.ECS900Pulsante();
            this.lblSourceCaption = new System.Windows.Forms.Label();
            this.tbSourcePathName = new System.Windows.Forms.TextBox();
            this.flpOkExitButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnOk = new QuabeLix.ECS900Pulsante();
            this.btnCancel = new QuabeLix.ECS900Pulsante();
            this.tlpBase.SuspendLayout();
            this.tlpDestination.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.tlpSource.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.flpOkExitButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpBase
            // 
            this.tlpBase.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpBase.BackColor = System.Drawing.Color.Black;
            this.tlpBase.ColumnCount = 2;
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpBase.Controls.Add(this.tlpDestination, 1, 1);
            this.tlpBase.Controls.Add(this.lblCaption, 0, 0);
            this.tlpBase.Controls.Add(this.tlpSource, 0, 1);
            this.tlpBase.Controls.Add(this.flpOkExitButtons, 0, 2);
            this.tlpBase.Location = new System.Drawing.Point(1, 1);
            this.tlpBase.Margin = new System.Windows.Forms.Padding(1);
            this.tlpBase.Name = "tlpBase";
            this.tlpBase.RowCount = 3;
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 73F));
            this.tlpBase.Size = new System.Drawing.Size(627, 424);
            this.tlpBase.TabIndex = 3;
            // 
            // tlpDestination
            // 
            this.tlpDestination.ColumnCount = 1;
            this.tlpDestination.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpDestination.Controls.Add(this.tbDestinationPathName, 0, 3);
            this.tlpDestination.Controls.Add(this.tbDestinationPath, 0, 2);
            this.tlpDestination.Controls.Add(this.lblDestinationCaption, 0, 0);
            this.tlpDestination.Controls.Add(this.flowLayoutPanel2, 0, 1);
            this.tlpDestination.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpDestination.Location = new System.Drawing.Point(316, 43);
            this.tlpDestination.Name = "tlpDestination";
            this.tlpDestination.RowCount = 4;
            this.tlpDestination.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpDestination.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 73F));
            this.tlpDestination.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpDestination.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpDestination.Size = new System.Drawing.Size(308, 305);
            this.tlpDestination.TabIndex = 5;
            // 
            // tbDestinationPathName
            // 
            this.tbDestinationPathName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbDestinationPathName.Font = new System.Drawing.Font("HandelGotDLig", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbDestinationPathName.Location = new System.Drawing.Point(3, 269);
            this.tbDestinationPathName.Name = "tbDestinationPathName";
            this.tbDestinationPathName.Size = new System.Drawing.Size(302, 33);
            this.tbDestinationPathName.TabIndex = 14;
            // 
            // tbDestinationPath
            // 
            this.tbDestinationPath.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbDestinationPath.Font = new System.Drawing.Font("HandelGotDLig", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbDestinationPath.ItemHeight = 21;
            this.tbDestinationPath.Location = new System.Drawing.Point(3, 116);
            this.tbDestinationPath.Name = "tbDestinationPath";
            this.tbDestinationPath.Size = new System.Drawing.Size(302, 130);
            this.tbDestinationPath.TabIndex = 13;
            this.tbDestinationPath.SelectedIndexChanged += new System.EventHandler(this.tbDestinationPath_SelectedIndexChanged);
            // 
            // lblDestinationCaption
            // 
            this.lblDestinationCaption.AutoSize = true;
            this.lblDestinationCaption.BackColor = System.Drawing.Color.Green;
            this.lblDestinationCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDestinationCaption.Font = new System.Drawing.Font("HandelGotDLig", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDestinationCaption.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblDestinationCaption.Location = new System.Drawing.Point(5, 5);
            this.lblDestinationCaption.Margin = new System.Windows.Forms.Padding(5);
            this.lblDestinationCaption.Name = "lblDestinationCaption";
            this.lblDestinationCaption.Size = new System.Drawing.Size(298, 30);
            this.lblDestinationCaption.TabIndex = 7;
            this.lblDestinationCaption.Text = "Destination";
            this.lblDestinationCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.flowLayoutPanel2.AutoSize = true;
            this.flowLayoutPanel2.Controls.Add(this.btnDestinationLocal);
            this.flowLayoutPanel2.Controls.Add(this.btnDestinationNet);
            this.flowLayoutPanel2.Controls.Add(this.btnDestinationUSB);
            this.flowLayoutPanel2.Controls.Add(this.btnDestinationPrinter);
            this.flowLayoutPanel2.Location = new System.Drawing.Point(14, 43);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(280, 67);
            this.flowLayoutPanel2.TabIndex = 8;
            // 
            // btnDestinationLocal
            // 
            this.btnDestinationLocal.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnDestinationLocal.BackColor = System.Drawing.Color.Black;
            this.btnDestinationLocal.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnDestinationLocal.ComandoDaEseguire = QuabeLix.ECS900Pulsante.eComandiDaEseguire.FREE_CUSTOM_USE;
            this.btnDestinationLocal.DimensionePulsante = QuabeLix.ECS900Pulsante.eDimensione.NORMALE;
            this.btnDestinationLocal.ECS900IdentificationControlString = "";
            this.btnDestinationLocal.ECS900Moveable = false;
            this.btnDestinationLocal.ECS900PasswordLockable = false;
            this.btnDestinationLocal.ECS900Resizeable = false;
            this.btnDestinationLocal.ForeColor = System.Drawing.Color.Black;
            this.btnDestinationLocal.Location = new System.Drawing.Point(0, 0);
            this.btnDestinationLocal.Margin = new System.Windows.Forms.Padding(0);
            this.btnDestinationLocal.Name = "btnDestinationLocal";
            this.btnDestinationLocal.Size = new System.Drawing.Size(70, 67);
            this.btnDestinationLocal.TabIndex = 2;
            this.btnDestinationLocal.TestoPulsante = "Local";
            this.btnDestinationLocal.ECS900Click += new System.EventHandler(this.btnDestinationLocal_ECS900Click);
            // 
            // btnDestinationNet
            // 
            this.btnDestinationNet.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnDestinationNet.BackColor = System.Drawing.Color.Black;
            this.btnDestinationNet.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnDestinationNet.ComandoDaEseguire = QuabeLix.ECS900Pulsante.eComandiDaEseguire.FREE_CUSTOM_USE;
            this.btnDestinationNet.DimensionePulsante = QuabeLix.ECS900Pulsante.eDimensione.NORMALE;
            this.btnDestinationNet.ECS900IdentificationControlString = "";
            this.btnDestinationNet.ECS900Moveable = false;
            this.btnDestinationNet.ECS900PasswordLockable = false;
            this.btnDestinationNet.ECS900Resizeable = false;
            this.btnDestinationNet.ForeColor = System.Drawing.Color.Black;
            this.btnDestinationNet.Location = new System.Drawing.Point(70, 0);
            this.btnDestinationNet.Margin = new System.Windows.Forms.Padding(0);
            this.btnDestinationNet.Name = "btnDestinationNet";
            this.btnDestinationNet.Size = new System.Drawing.Size(70, 67);
            this.btnDestinationNet.TabIndex = 0;
            this.btnDestinationNet.TestoPulsante = "Net";
            this.btnDestinationNet.ECS900Click += new System.EventHandler(this.btnDestinationNet_ECS900Click);
            // 
            // btnDestinationUSB
            // 
            this.btnDestinationUSB.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnDestinationUSB.BackColor = System.Drawing.Color.Black;
            this.btnDestinationUSB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnDestinationUSB.ComandoDaEseguire = QuabeLix.ECS900Pulsante.eComandiDaEseguire.FREE_CUSTOM_USE;
            this.btnDestinationUSB.DimensionePulsante = QuabeLix.ECS900Pulsante.eDimensione.NORMALE;
            this.btnDestinationUSB.ECS900IdentificationControlString = "";
            this.btnDestinationUSB.ECS900Moveable = false;
            this.btnDestinationUSB.ECS900PasswordLockable = false;
            this.btnDestinationUSB.ECS900Resizeable = false;
            this.btnDestinationUSB.ForeColor = System.Drawing.Color.Black;
            this.btnDestinationUSB.Location = new System.Drawing.Point(140, 0);
            this.btnDestinationUSB.Margin = new System.Windows.Forms.Padding(0);
            this.btnDestinationUSB.Name = "btnDestinationUSB";
            this.btnDestinationUSB.Size = new System.Drawing.Size(70, 67);
            this.btnDestinationUSB.TabIndex = 1;
            this.btnDestinationUSB.TestoPulsante = "USB";
            this.btnDestinationUSB.ECS900Click += new System.EventHandler(this.btnDestinationUSB_ECS900Click);
            // 
            // btnDestinationPrinter
            // 
            this.btnDestinationPrinter.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnDestinationPrinter.BackColor = System.Drawing.Color.Black;
            this.btnDestinationPrinter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnDestinationPrinter.ComandoDaEseguire = QuabeLix.ECS900Pulsante.eComandiDaEseguire.FREE_CUSTOM_USE;
            this.btnDestinationPrinter.DimensionePulsante = QuabeLix.ECS900Pulsante.eDimensione.NORMALE;
            this.btnDestinationPrinter.ECS900IdentificationControlString = "";
            this.btnDestinationPrinter.ECS900Moveable = false;
            this.btnDestinationPrinter.ECS900PasswordLockable = false;
            this.btnDestinationPrinter.ECS900Resizeable = false;
            this.btnDestinationPrinter.ForeColor = System.Drawing.Color.Black;
            this.btnDestinationPrinter.Location = new System.Drawing.Point(210, 0);
            this.btnDestinationPrinter.Margin = new System.Windows.Forms.Padding(0);
            this.btnDestinationPrinter.Name = "btnDestinationPrinter";
            this.btnDestinationPrinter.Size = new System.Drawing.Size(70, 67);
            this.btnDestinationPrinter.TabIndex = 3;
            this.btnDestinationPrinter.TestoPulsante = "PRT";
            this.btnDestinationPrinter.ECS900Click += new System.EventHandler(this.btnDestinationPrinter_ECS900Click);
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.lblCaption.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpBase.SetColumnSpan(this.lblCaption, 2);
            this.lblCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCaption.Font = new System.Drawing.Font("HandelGotDLig", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCaption.ForeColor = System.Drawing.Color.White;
            this.lblCaption.Location = new System.Drawing.Point(1, 1);
            this.lblCaption.Margin = new System.Windows.Forms.Padding(1);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(625, 38);
            this.lblCaption.TabIndex = 5;
            this.lblCaption.Text = "ECS900GestioneIOFilePlus";
            this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tlpSource
            // 
            this.tlpSource.ColumnCount = 1;
            this.tlpSource.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpSource.Controls.Add(this.tbSourcePath, 0, 2);
            this.tlpSource.Controls.Add(this.flowLayoutPanel1, 0, 1);
            this.tlpSource.Controls.Add(this.lblSourceCaption, 0, 0);
            this.tlpSource.Controls.Add(this.tbSourcePathName, 0, 3);
            this.tlpSource.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpSource.Location = new System.Drawing.Point(3, 43);
            this.tlpSource.Name = "tlpSource";
            this.tlpSource.RowCount = 4;
            this.tlpSource.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpSource.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 73F));
            this.tlpSource.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpSource.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpSource.Size = new System.Drawing.Size(307, 305);
            this.tlpSource.TabIndex = 4;
            // 
            // tbSourcePath
            // 
            this.tbSourcePath.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbSourcePath.Font = new System.Drawing.Font("HandelGotDLig", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbSourcePath.ItemHeight = 21;
            this.tbSourcePath.Location = new System.Drawing.Point(3, 116);
            this.tbSourcePath.Name = "tbSourcePath";
            this.tbSourcePath.Size = new System.Drawing.Size(301, 130);
            this.tbSourcePath.TabIndex = 12;
            this.tbSourcePath.SelectedIndexChanged += new System.EventHandler(this.tbSourcePath_SelectedIndexChanged);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add(this.btnSourceLocal);
            this.flowLayoutPanel1.Controls.Add(this.btnSourceNet);
            this.flowLayoutPanel1.Controls.Add(this.btnSourceUSB);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(48, 43);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(210, 67);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // btnSourceLocal
            // 
            this.btnSourceLocal.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnSourceLocal.BackColor = System.Drawing.Color.Black;
            this.btnSourceLocal.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnSourceLocal.ComandoDaEseguire = QuabeLix.ECS900Pulsante.eComandiDaEseguire.FREE_CUSTOM_USE;
            this.btnSourceLocal.DimensionePulsante = QuabeLix.ECS900Pulsante.eDimensione.NORMALE;
            this.btnSourceLocal.ECS900IdentificationControlString = "";
            this.btnSourceLocal.ECS900Moveable = false;
            this.btnSourceLocal.ECS900PasswordLockable = false;
            this.btnSourceLocal.ECS900Resizeable = false;
            this.btnSourceLocal.ForeColor = System.Drawing.Color.Black;
            this.btnSourceLocal.Location = new System.Drawing.Point(0, 0);
            this.btnSourceLocal.Margin = new System.Windows.Forms.Padding(0);
            this.btnSourceLocal.Name = "btnSourceLocal";
            this.btnSourceLocal.Size = new System.Drawing.Size(70, 67);
            this.btnSourceLocal.TabIndex = 2;
            this.btnSourceLocal.TestoPulsante = "Local";
            this.btnSourceLocal.ECS900Click += new System.EventHandler(this.btnSourceLocal_ECS900Click);
            // 
            // btnSourceNet
            // 
            this.btnSourceNet.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnSourceNet.BackColor = System.Drawing.Color.Black;
            this.btnSourceNet.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnSourceNet.ComandoDaEseguire = QuabeLix.ECS900Pulsante.eComandiDaEseguire.FREE_CUSTOM_USE;
            this.btnSourceNet.DimensionePulsante = QuabeLix.ECS900Pulsante.eDimensione.NORMALE;
            this.btnSourceNet.ECS900IdentificationControlString = "";
            this.btnSourceNet.ECS900Moveable = false;
            this.btnSourceNet.ECS900PasswordLockable = false;
            this.btnSourceNet.ECS900Resizeable = false;
            this.btnSourceNet.ForeColor = System.Drawing.Color.Black;
            this.btnSourceNet.Location = new System.Drawing.Point(70, 0);
            this.btnSourceNet.Margin = new System.Windows.Forms.Padding(0);
            this.btnSourceNet.Name = "btnSourceNet";
            this.btnSourceNet.Size = new System.Drawing.Size(70, 67);
            this.btnSourceNet.TabIndex = 0;
            this.btnSourceNet.TestoPulsante = "Net";
            this.btnSourceNet.ECS900Click += new System.EventHandler(this.btnSourceNet_ECS900Click);
            // 
            // btnSourceUSB
            // 
            this.btnSourceUSB.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnSourceUSB.BackColor = System.Drawing.Color.Black;
            this.btnSourceUSB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnSourceUSB.ComandoDaEseguire = QuabeLix.ECS900Pulsante.eComandiDaEseguire.FREE_CUSTOM_USE;
            this.btnSourceUSB.DimensionePulsante = QuabeLix.ECS900Pulsante.eDimensione.NORMALE;
            this.btnSourceUSB.ECS900IdentificationControlString = "";
            this.btnSourceUSB.ECS900Moveable = false;
            this.btnSourceUSB.ECS900PasswordLockable = false;
            this.btnSourceUSB.ECS900Resizeable = false;
            this.btnSourceUSB.ForeColor = System.Drawing.Color.Black;
            this.btnSourceUSB.Location = new System.Drawing.Point(140, 0);
            this.btnSourceUSB.Margin = new System.Windows.Forms.Padding(0);
            this.btnSourceUSB.Name = "btnSourceUSB";
            this.btnSourceUSB.Size = new System.Drawing.Size(70, 67);
            this.btnSourceUSB.TabIndex = 1;
            this.btnSourceUSB.TestoPulsante = "USB";
            this.btnSourceUSB.ECS900Click += new System.EventHandler(this.btnSourceUSB_ECS900Click);
            // 
            // lblSourceCaption
            // 
            this.lblSourceCaption.AutoSize = true;
            this.lblSourceCaption.BackColor = System.Drawing.Color.Green;
            this.lblSourceCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSourceCaption.Font = new System.Drawing.Font("HandelGotDLig", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSourceCaption.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblSourceCaption.Location = new System.Drawing.Point(5, 5);
            this.lblSourceCaption.Margin = new System.Windows.Forms.Padding(5);
            this.lblSourceCaption.Name = "lblSourceCaption";
            this.lblSourceCaption.Size = new System.Drawing.Size(297, 30);
            this.lblSourceCaption.TabIndex = 6;
            this.lblSourceCaption.Text = "Source";
            this.lblSourceCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbSourcePathName
            // 
            this.tbSourcePathName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbSourcePathName.Font = new System.Drawing.Font("HandelGotDLig", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbSourcePathName.Location = new System.Drawing.Point(3, 269);
            this.tbSourcePathName.Name = "tbSourcePathName";
            this.tbSourcePathName.Size = new System.Drawing.Size(301, 33);
            this.tbSourcePathName.TabIndex = 13;
            // 
            // flpOkExitButtons
            // 
            this.flpOkExitButtons.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.flpOkExitButtons.AutoSize = true;
            this.tlpBase.SetColumnSpan(this.flpOkExitButtons, 2);
            this.flpOkExitButtons.Controls.Add(this.btnOk);
            this.flpOkExitButtons.Controls.Add(this.btnCancel);
            this.flpOkExitButtons.Location = new System.Drawing.Point(484, 354);
            this.flpOkExitButtons.Name = "flpOkExitButtons";
            this.flpOkExitButtons.Size = new System.Drawing.Size(140, 67);
            this.flpOkExitButtons.TabIndex = 9;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnOk.BackColor = System.Drawing.Color.Black;
            this.btnOk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnOk.ComandoDaEseguire = QuabeLix.ECS900Pulsante.eComandiDaEseguire.FREE_CUSTOM_USE;
            this.btnOk.DimensionePulsante = QuabeLix.ECS900Pulsante.eDimensione.NORMALE;
            this.btnOk.ECS900IdentificationControlString = "";
            this.btnOk.ECS900Moveable = false;
            this.btnOk.ECS900PasswordLockable = false;
            this.btnOk.ECS900Resizeable = false;
            this.btnOk.ForeColor = System.Drawing.Color.Black;
            this.btnOk.Location = new System.Drawing.Point(0, 0);
            this.btnOk.Margin = new System.Windows.Forms.Padding(0);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(70, 67);
            this.btnOk.TabIndex = 1;
            this.btnOk.TestoPulsante = "OK";
            this.btnOk.ECS900Click += new System.EventHandler(this.btnOk_ECS900Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnCancel.BackColor = System.Drawing.Color.Black;
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnCancel.ComandoDaEseguire = QuabeLix.ECS900Pulsante.eComandiDaEseguire.FREE_CUSTOM_USE;
            this.btnCancel.DimensionePulsante = QuabeLix.ECS900Pulsante.eDimensione.NORMALE;
            this.btnCancel.ECS900IdentificationControlString = "";
            this.btnCancel.ECS900Moveable = false;
            this.btnCancel.ECS900PasswordLockable = false;
            this.btnCancel.ECS900Resizeable = false;
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.Location = new System.Drawing.Point(70, 0);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(70, 67);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.TestoPulsante = "EXIT";
            this.btnCancel.ECS900Click += new System.EventHandler(this.btnCancel_ECS900Click);
            // 
            // ECS900GestioneIOFilePlus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.ClientSize = new System.Drawing.Size(629, 426);
            this.Controls.Add(this.tlpBase);
            this.ECS900IdentificationControlString = "DE_FILE_MANAGEMENT";
            this.ECS900Moveable = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ECS900GestioneIOFilePlus";
            this.Opacity = 1D;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.ECS900GestioneIOFilePlus_Load);
            this.Activated += new System.EventHandler(this.ECS900GestioneIOFilePlus_Activated);
            this.tlpBase.ResumeLayout(false);
            this.tlpBase.PerformLayout();
            this.tlpDestination.ResumeLayout(false);
            this.tlpDestination.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.tlpSource.ResumeLayout(false);
            this.tlpSource.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flpOkExitButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Returns the same text box as ECS900GetDestinationPath. The box holds one value: a folder
        /// or file path picked from the list, the printer path, or whatever was typed.
        /// </summary>
        public string ECS900GetDestinationFileName()
        {
            return this.tbDestinationPathName.Text;
        }

        public string ECS900GetDestinationPath()
        {
            return this.tbDestinationPathName.Text;
        }

        /// <summary>
        /// Same text as ECS900GetSourcePath, for the same reason as on the destination side.
        /// </summary>
        public string ECS900GetSourceFileName()
        {
            return this.tbSourcePathName.Text;
        }

        public string ECS900GetSourcePath()
        {
            return this.tbSourcePathName.Text;
        }

        /// <summary>
        /// Widths are in pixels: 0x134 is 308 and 0x26d is 621. With both flags equal, each side
        /// gets 308. With only one side present, that side gets 621 and the other gets 0. When both
        /// flags are false the widths are still 308, but both panels are hidden by the Visible
        /// lines.
        /// </summary>
        public void ECS900SetBaseLayout(bool bSourceSidePresent, bool bDestinationSidePresent)
        {
            if (bSourceSidePresent == bDestinationSidePresent)
            {
                this.tlpDestination.Width = 0x134;
                this.tlpSource.Width = 0x134;
            }
            else if (bSourceSidePresent)
            {
                this.tlpDestination.Width = 0;
                this.tlpSource.Width = 0x26d;
            }
            else if (bDestinationSidePresent)
            {
                this.tlpSource.Width = 0;
                this.tlpDestination.Width = 0x26d;
            }
            this.tlpSource.Visible = bSourceSidePresent;
            this.tlpDestination.Visible = bDestinationSidePresent;
        }

        /// <summary>
        /// The strip is an auto-sized, unanchored flow panel, so hidden buttons take no room and
        /// the remaining ones stay centred.
        /// </summary>
        public void ECS900SetBaseLayoutDestinationButtons(bool bBtnLocalPresent, bool bBtnNetPresent, bool bBtnUSBPresent, bool bBtnPrinterPresent)
        {
            this.btnDestinationLocal.Visible = bBtnLocalPresent;
            this.btnDestinationNet.Visible = bBtnNetPresent;
            this.btnDestinationUSB.Visible = bBtnUSBPresent;
            this.btnDestinationPrinter.Visible = bBtnPrinterPresent;
        }

        /// <summary>
        /// With the list hidden, the text box is the only way to give a destination, so it must be
        /// typed.
        /// </summary>
        public void ECS900SetBaseLayoutDestinationListBox(bool bTbPathPresent, bool bTbFileNamePresent)
        {
            this.tbDestinationPath.Visible = bTbPathPresent;
            this.tbDestinationPathName.Visible = bTbFileNamePresent;
        }

        public void ECS900SetBaseLayoutSourceButtons(bool bBtnLocalPresent, bool bBtnNetPresent, bool bBtnUSBPresent)
        {
            this.btnSourceLocal.Visible = bBtnLocalPresent;
            this.btnSourceNet.Visible = bBtnNetPresent;
            this.btnSourceUSB.Visible = bBtnUSBPresent;
        }

        public void ECS900SetBaseLayoutSourceListBox(bool bTbPathPresent, bool bTbFileNamePresent)
        {
            this.tbSourcePath.Visible = bTbPathPresent;
            this.tbSourcePathName.Visible = bTbFileNamePresent;
        }

        public void ECS900SetCaptions(string sMainCaption, string sSourceCaption, string sDestinationCaption)
        {
            this.m_sMainCaption = sMainCaption;
            this.m_sSourceCaption = sSourceCaption;
            this.m_sDestinationCaption = sDestinationCaption;
            this.lblCaption.Text = sMainCaption;
            this.lblSourceCaption.Text = this.m_sSourceCaption;
            this.lblDestinationCaption.Text = this.m_sDestinationCaption;
        }

        /// <summary>
        /// Both OK and EXIT call this with false before hiding, so no location button can be
        /// clicked after the choice is confirmed.
        /// </summary>
        private void ECS900EnableButtons(bool bStato)
        {
            this.btnDestinationLocal.Enabled = bStato;
            this.btnDestinationNet.Enabled = bStato;
            this.btnDestinationPrinter.Enabled = bStato;
            this.btnDestinationUSB.Enabled = bStato;
            this.btnSourceLocal.Enabled = bStato;
            this.btnSourceNet.Enabled = bStato;
            this.btnSourceUSB.Enabled = bStato;
        }

        private void ECS900GestioneIOFilePlus_Activated(object sender, EventArgs e)
        {
            base.ECS900RefreshStatusButtons();
        }

        private void ECS900GestioneIOFilePlus_Load(object sender, EventArgs e)
        {
            base.StartPosition = FormStartPosition.CenterParent;
            base.ECS900RefreshStatusButtons();
        }

        private void btnCancel_ECS900Click(object sender, EventArgs e)
        {
            // Both names are cleared so that every getter returns an empty string after EXIT.
            this.tbDestinationPathName.Text = "";
            this.tbSourcePathName.Text = "";
            this.ECS900EnableButtons(false);
            // Chiusa come dialogo modale: con il solo Hide, Mono lascia disabilitata la finestra sotto
            this.DialogResult = DialogResult.Cancel;
            this.Hide();
        }

        private void btnDestinationLocal_ECS900Click(object sender, EventArgs e)
        {
            this.ECS900CompileItemsListBox(this.tbDestinationPath, ECS900GestioneIOFile.MSSTG_RESOURCE_LOCAL);
        }

        private void btnDestinationNet_ECS900Click(object sender, EventArgs e)
        {
            this.ECS900CompileItemsListBox(this.tbDestinationPath, ECS900GestioneIOFile.MSSTG_RESOURCE_NET);
        }

        private void btnDestinationPrinter_ECS900Click(object sender, EventArgs e)
        {
            // La stampante diventa la destinazione
            this.tbDestinationPath.Items.Clear();
            // The list is cleared so no folder entries from an earlier browse remain selectable
            // next to the printer path.
            this.tbDestinationPathName.Text = ECS900GestioneIOFile.ECS900PathStampante;
        }

        private void btnDestinationUSB_ECS900Click(object sender, EventArgs e)
        {
            this.ECS900CompileItemsListBox(this.tbDestinationPath, ECS900GestioneIOFile.MSSTG_RESOURCE_USB);
        }

        private void btnOk_ECS900Click(object sender, EventArgs e)
        {
            this.ECS900EnableButtons(false);
            // Unlike EXIT, OK leaves both text boxes filled for the getters.
            this.DialogResult = DialogResult.OK;
            this.Hide();
        }

        private void btnSourceLocal_ECS900Click(object sender, EventArgs e)
        {
            this.ECS900CompileItemsListBox(this.tbSourcePath, ECS900GestioneIOFile.MSSTG_RESOURCE_LOCAL);
        }

        private void btnSourceNet_ECS900Click(object sender, EventArgs e)
        {
            this.ECS900CompileItemsListBox(this.tbSourcePath, ECS900GestioneIOFile.MSSTG_RESOURCE_NET);
        }

        private void btnSourceUSB_ECS900Click(object sender, EventArgs e)
        {
            this.ECS900CompileItemsListBox(this.tbSourcePath, ECS900GestioneIOFile.MSSTG_RESOURCE_USB);
        }

        /// <summary>
        /// Riempie la lista con la cartella radice del tipo di memoria e le sue cartelle.
        /// </summary>
        private void ECS900CompileItemsListBox(ListBox pLB, short iTipoMemoria)
        {
            // Clearing first stops entries from a previous memory type from mixing in.
            pLB.Items.Clear();
            string sRadice = ECS900GestioneIOFile.ECS900RestituisceRadiceMemoria(iTipoMemoria);
            // If the root does not exist, the list stays empty and no error is raised.
            if (Directory.Exists(sRadice))
            {
                // The root goes first so it can be chosen itself. For root R with subfolders A and
                // B, the list becomes R, R\A, R\B. Only the top level is listed, as full paths.
                pLB.Items.Add(sRadice);
                pLB.Items.AddRange(Directory.GetDirectories(sRadice));
            }
        }

        private void tbSourcePath_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.ECS900SceltaVoceListBox(this.tbSourcePath, this.tbSourcePathName);
        }

        private void tbDestinationPath_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.ECS900SceltaVoceListBox(this.tbDestinationPath, this.tbDestinationPathName);
        }

        /// <summary>
        /// La voce scelta (cartella o file) va nella casella di testo del lato; una cartella scelta mostra
        /// poi i suoi file al posto delle cartelle.
        /// </summary>
        private void ECS900SceltaVoceListBox(ListBox pLB, TextBox pTB)
        {
            // Svuotare la lista rilancia l'evento senza voce scelta
            if (pLB.SelectedIndex < 0)
            {
                // The early return stops the method from reading SelectedItem when no entry is
                // selected.
                return;
            }
            // Whatever is typed in the box is overwritten by the full path of the chosen entry.
            pTB.Text = pLB.SelectedItem.ToString();
            if (Directory.Exists(pTB.Text))
            {
                // This clear raises SelectedIndexChanged again, and the guard above ends that
                // call. The list then shows only files. Example: choosing R\A sets the text to R\A
                // and lists R\A's files. Choosing one of those files sets the text to that file
                // and leaves the list unchanged, because Directory.Exists is false for a file.
                // Returning to folders takes another press of the side's button.
                pLB.Items.Clear();
                pLB.Items.AddRange(Directory.GetFiles(pTB.Text));
            }
        }

        /// <summary>
        /// Frees the designer component container if one was created, then lets the base form
        /// release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
