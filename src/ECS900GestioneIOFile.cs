/*
 * A borderless modal dialog in which the user picks a source and/or destination folder and file
 * name from a local, network or USB storage root, or sends the destination to the printer path.
 * Clicking a storage button fills that side's path list with the root and its immediate
 * subfolders. Choosing a source folder lists its files as names. The host sets the static roots,
 * shows or hides sides, buttons and lists through the ECS900SetBaseLayout methods, and after OK or
 * EXIT reads the four getters. The form is hidden, not closed, so it can be shown again.
 */
namespace QuabeLix
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.IO;
	using System.Windows.Forms;

	public partial class ECS900GestioneIOFile : ECS900Form
	{
		/// <summary>
		/// Storage codes passed to ECS900CompileItemsComboBox; ECS900RestituisceRadiceMemoria maps
		/// any value other than USB or NET to the local root.
		/// </summary>
		internal const short MSSTG_RESOURCE_USB = 2;
		internal const short MSSTG_RESOURCE_LOCAL = 3;
		internal const short MSSTG_RESOURCE_NET = 4;

		/// <summary>
		/// Cartella radice di ogni tipo di memoria, impostata dall'host; vale anche per ECS900GestioneIOFilePlus.
		/// </summary>
		public static string ECS900RadiceMemoriaLocale = "";
		public static string ECS900RadiceMemoriaRete = "";
		public static string ECS900RadiceMemoriaUSB = "";

		/// <summary>
		/// Percorso della stampante, la destinazione scelta con PRT.
		/// </summary>
		public static string ECS900PathStampante = "PRN";

		private System.Windows.Forms.TableLayoutPanel tlpBase;
		private System.Windows.Forms.FlowLayoutPanel flpOkExitButtons;
		private System.Windows.Forms.Label label1;
		private ECS900Pulsante btnOk;
		private ECS900Pulsante btnCancel;
		private System.Windows.Forms.TableLayoutPanel tlpDestination;
		private System.Windows.Forms.ComboBox tbDestinationPath;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox tbDestinationFileName;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
		private ECS900Pulsante btnDestinationLocal;
		private ECS900Pulsante btnDestinationNet;
		private ECS900Pulsante btnDestinationUSB;
		private ECS900Pulsante btnDestinationPrinter;
		private System.Windows.Forms.TableLayoutPanel tlpSource;
		private System.Windows.Forms.ComboBox tbSourcePath;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
		private ECS900Pulsante btnSourceLocal;
		private ECS900Pulsante btnSourceNet;
		private ECS900Pulsante btnSourceUSB;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox tbSourceFileName;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ECS900GestioneIOFile()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.tlpBase = new System.Windows.Forms.TableLayoutPanel();
			this.tlpDestination = new System.Windows.Forms.TableLayoutPanel();
			this.tbDestinationPath = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.tbDestinationFileName = new System.Windows.Forms.ComboBox();
			this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
			this.btnDestinationLocal = new ECS900Pulsante();
			this.btnDestinationNet = new ECS900Pulsante();
			this.btnDestinationUSB = new ECS900Pulsante();
			this.btnDestinationPrinter = new ECS900Pulsante();
			this.label1 = new System.Windows.Forms.Label();
			this.tlpSource = new System.Windows.Forms.TableLayoutPanel();
			this.tbSourcePath = new System.Windows.Forms.ComboBox();
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.btnSourceLocal = new ECS900Pulsante();
			this.btnSourceNet = new ECS900Pulsante();
			this.btnSourceUSB = new ECS900Pulsante();
			this.label2 = new System.Windows.Forms.Label();
			this.tbSourceFileName = new System.Windows.Forms.ComboBox();
			this.flpOkExitButtons = new System.Windows.Forms.FlowLayoutPanel();
			this.btnOk = new ECS900Pulsante();
			this.btnCancel = new ECS900Pulsante();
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
			this.tlpBase.BackColor = System.Drawing.Color.Black;
			this.tlpBase.ColumnCount = 2;
			this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tlpBase.Controls.Add(this.tlpDestination, 1, 1);
			this.tlpBase.Controls.Add(this.label1, 0, 0);
			this.tlpBase.Controls.Add(this.tlpSource, 0, 1);
			this.tlpBase.Controls.Add(this.flpOkExitButtons, 0, 2);
			this.tlpBase.Location = new System.Drawing.Point(1, 1);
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
			this.tlpDestination.Controls.Add(this.tbDestinationPath, 0, 2);
			this.tlpDestination.Controls.Add(this.label3, 0, 0);
			this.tlpDestination.Controls.Add(this.tbDestinationFileName, 0, 3);
			this.tlpDestination.Controls.Add(this.flowLayoutPanel2, 0, 1);
			this.tlpDestination.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlpDestination.Location = new System.Drawing.Point(316, 43);
			this.tlpDestination.Name = "tlpDestination";
			this.tlpDestination.RowCount = 4;
			this.tlpDestination.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
			this.tlpDestination.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 73F));
			this.tlpDestination.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tlpDestination.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tlpDestination.Size = new System.Drawing.Size(308, 305);
			this.tlpDestination.TabIndex = 5;
			// 
			// tbDestinationPath
			// 
			this.tbDestinationPath.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.tbDestinationPath.Font = new System.Drawing.Font("HandelGotDLig", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tbDestinationPath.Location = new System.Drawing.Point(3, 146);
			this.tbDestinationPath.Name = "tbDestinationPath";
			this.tbDestinationPath.Size = new System.Drawing.Size(302, 29);
			this.tbDestinationPath.TabIndex = 13;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.BackColor = System.Drawing.Color.Green;
			this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label3.Font = new System.Drawing.Font("HandelGotDLig", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label3.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.label3.Location = new System.Drawing.Point(5, 5);
			this.label3.Margin = new System.Windows.Forms.Padding(5);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(298, 30);
			this.label3.TabIndex = 7;
			this.label3.Text = "Destination";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// tbDestinationFileName
			// 
			this.tbDestinationFileName.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.tbDestinationFileName.Font = new System.Drawing.Font("HandelGotDLig", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tbDestinationFileName.Location = new System.Drawing.Point(3, 242);
			this.tbDestinationFileName.Name = "tbDestinationFileName";
			this.tbDestinationFileName.Size = new System.Drawing.Size(302, 29);
			this.tbDestinationFileName.TabIndex = 10;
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
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(128)), ((System.Byte)(0)));
			this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tlpBase.SetColumnSpan(this.label1, 2);
			this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label1.Font = new System.Drawing.Font("HandelGotDLig", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.ForeColor = System.Drawing.Color.White;
			this.label1.Location = new System.Drawing.Point(3, 3);
			this.label1.Margin = new System.Windows.Forms.Padding(3);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(621, 34);
			this.label1.TabIndex = 5;
			this.label1.Text = "ECS900GestioneIOFile";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// tlpSource
			// 
			this.tlpSource.ColumnCount = 1;
			this.tlpSource.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpSource.Controls.Add(this.tbSourcePath, 0, 2);
			this.tlpSource.Controls.Add(this.flowLayoutPanel1, 0, 1);
			this.tlpSource.Controls.Add(this.label2, 0, 0);
			this.tlpSource.Controls.Add(this.tbSourceFileName, 0, 3);
			this.tlpSource.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlpSource.Location = new System.Drawing.Point(3, 43);
			this.tlpSource.Name = "tlpSource";
			this.tlpSource.RowCount = 4;
			this.tlpSource.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
			this.tlpSource.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 73F));
			this.tlpSource.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tlpSource.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tlpSource.Size = new System.Drawing.Size(307, 305);
			this.tlpSource.TabIndex = 4;
			// 
			// tbSourcePath
			// 
			this.tbSourcePath.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.tbSourcePath.Font = new System.Drawing.Font("HandelGotDLig", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tbSourcePath.Location = new System.Drawing.Point(3, 146);
			this.tbSourcePath.Name = "tbSourcePath";
			this.tbSourcePath.Size = new System.Drawing.Size(301, 29);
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
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.BackColor = System.Drawing.Color.Green;
			this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label2.Font = new System.Drawing.Font("HandelGotDLig", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label2.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.label2.Location = new System.Drawing.Point(5, 5);
			this.label2.Margin = new System.Windows.Forms.Padding(5);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(297, 30);
			this.label2.TabIndex = 6;
			this.label2.Text = "Source";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// tbSourceFileName
			// 
			this.tbSourceFileName.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.tbSourceFileName.Font = new System.Drawing.Font("HandelGotDLig", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tbSourceFileName.Location = new System.Drawing.Point(3, 242);
			this.tbSourceFileName.Name = "tbSourceFileName";
			this.tbSourceFileName.Size = new System.Drawing.Size(301, 29);
			this.tbSourceFileName.TabIndex = 11;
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
			// ECS900GestioneIOFile
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(128)), ((System.Byte)(0)));
			this.ClientSize = new System.Drawing.Size(629, 426);
			this.Controls.Add(this.tlpBase);
			this.ECS900IdentificationControlString = "DE_FILE_MANAGEMENT";
			this.ECS900Moveable = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "ECS900GestioneIOFile";
			this.Opacity = 1;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.ECS900GestioneIOFile_Load);
			this.Activated += new System.EventHandler(this.ECS900GestioneIOFile_Activated);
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
		#endregion

		/// <summary>
		/// Each getter returns the combo's Text, which is whatever is typed or selected, not
		/// necessarily an item of its list; after EXIT the destination file name is always empty.
		/// </summary>
		public string ECS900GetDestinationFileName()
		{
			return  tbDestinationFileName.Text;
		}
		
		public string ECS900GetDestinationPath()
		{
			return  tbDestinationPath.Text;
		}

		public string ECS900GetSourceFileName()
		{
			return  tbSourceFileName.Text;
		}
		
		public string ECS900GetSourcePath()
		{
			return  tbSourcePath.Text;
		}

		/// <summary>
		/// Only the source-only case widens the source panel to 621 and shrinks destination to 0.
		/// Every other pair restores both to 308. For example, (false, true) hides source but
		/// leaves destination at 308 rather than widening it.
		/// </summary>
		public void ECS900SetBaseLayout(bool bSourceSidePresent, bool bDestinationSidePresent)
		{
            if (bSourceSidePresent && !bDestinationSidePresent)
            {
                this.tlpDestination.Width = 0;
                this.tlpSource.Width = 621;
            }
            else
            {
                this.tlpDestination.Width = 308;
                this.tlpSource.Width = 308;
            }

            if (bSourceSidePresent)
                this.tlpSource.Visible = true;
            else
                this.tlpSource.Visible = false;

            if (bDestinationSidePresent)
                this.tlpDestination.Visible = true;
            else
                this.tlpDestination.Visible = false;
        }
        
		/// <summary>
		/// Only Visible is changed. A FlowLayoutPanel skips hidden controls, so the remaining
		/// buttons close up to the left.
		/// </summary>
		public void ECS900SetBaseLayoutSourceButtons(bool bBtnLocalPresent, bool bBtnNetPresent, bool bBtnUSBPresent)
		{
			this.btnSourceLocal.Visible = bBtnLocalPresent;
			this.btnSourceNet.Visible = bBtnNetPresent;
			this.btnSourceUSB.Visible = bBtnUSBPresent;
		}
		
		public void ECS900SetBaseLayoutDestinationButtons(bool bBtnLocalPresent, bool bBtnNetPresent, bool bBtnUSBPresent, bool bBtnPrinterPresent)
		{
			this.btnDestinationLocal.Visible = bBtnLocalPresent;
			this.btnDestinationNet.Visible = bBtnNetPresent;
			this.btnDestinationUSB.Visible = bBtnUSBPresent;
			this.btnDestinationPrinter.Visible = bBtnPrinterPresent;
		}

		public void ECS900SetBaseLayoutSourceComboBox(bool bTbPathPresent, bool bTbFileNamePresent)
		{
			this.tbSourcePath.Visible = bTbPathPresent;
			this.tbSourceFileName.Visible = bTbFileNamePresent;
		}
		
		public void ECS900SetBaseLayoutDestinationComboBox(bool bTbPathPresent, bool bTbFileNamePresent)
		{
			this.tbDestinationPath.Visible = bTbPathPresent;
			this.tbDestinationFileName.Visible = bTbFileNamePresent;
		}

		/// <summary>
		/// Covers the seven storage buttons only; OK, EXIT and the four combos keep their state.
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

		private void ECS900GestioneIOFile_Load (object sender, System.EventArgs e)
		{
			this.StartPosition = FormStartPosition.CenterParent;
			// Load runs only on first display, so the refresh is repeated in Activated for later
			// shows.
			ECS900RefreshStatusButtons();
		}

		private void btnOk_ECS900Click(object sender, System.EventArgs e)
		{
			// Storage buttons are disabled before hiding, so they stay disabled until something
			// enables them again.
			this.ECS900EnableButtons(false);
			// Chiusa come dialogo modale: con il solo Hide, Mono lascia disabilitata la finestra sotto
			this.DialogResult = DialogResult.OK;
			this.Hide();
		}

		private void btnCancel_ECS900Click(object sender, System.EventArgs e)
		{
			// EXIT clears only the destination file name; source values and destination path keep
			// what the user chose.
			this.tbDestinationFileName.Text = "";
			this.ECS900EnableButtons(false);
			this.DialogResult = DialogResult.Cancel;
			this.Hide();
		}

		private void ECS900GestioneIOFile_Activated(object sender, System.EventArgs e)
		{
			// Activated fires each time the form gains focus, including every re-show after Hide,
			// so the refresh runs far more often than Load.
			ECS900RefreshStatusButtons();
		}

		private void btnSourceLocal_ECS900Click(object sender, System.EventArgs e)
		{
			ECS900CompileItemsComboBox(this.tbSourcePath, MSSTG_RESOURCE_LOCAL);
		}
		
		private void btnSourceNet_ECS900Click(object sender, System.EventArgs e)
		{
			ECS900CompileItemsComboBox(this.tbSourcePath, MSSTG_RESOURCE_NET);
		}
		
		private void btnSourceUSB_ECS900Click(object sender, System.EventArgs e)
		{
			ECS900CompileItemsComboBox(this.tbSourcePath, MSSTG_RESOURCE_USB);
		}

		private void btnDestinationLocal_ECS900Click(object sender, System.EventArgs e)
		{
			ECS900CompileItemsComboBox(this.tbDestinationPath, MSSTG_RESOURCE_LOCAL);
		}
		
		private void btnDestinationNet_ECS900Click(object sender, System.EventArgs e)
		{
			ECS900CompileItemsComboBox(this.tbDestinationPath, MSSTG_RESOURCE_NET);
		}
		
		private void btnDestinationUSB_ECS900Click(object sender, System.EventArgs e)
		{
			ECS900CompileItemsComboBox(this.tbDestinationPath, MSSTG_RESOURCE_USB);
		}
		
		private void btnDestinationPrinter_ECS900Click(object sender, System.EventArgs e)
		{
			// La stampante diventa la destinazione
			this.tbDestinationPath.Items.Clear();
			// The list is emptied first so no folders from an earlier storage choice remain beside
			// the printer path, which defaults to "PRN".
			this.tbDestinationPath.Text = ECS900PathStampante;
		}

		/// <summary>
		/// La cartella sorgente scelta mostra i suoi file nella lista dei nomi.
		/// </summary>
		private void tbSourcePath_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.tbSourceFileName.Items.Clear();
			// Runs on a list selection, so Text is the chosen item, a full folder path; only files
			// directly in that folder are listed, reduced to names by Path.GetFileName.
			foreach (string sFile in Directory.GetFiles(this.tbSourcePath.Text))
			{
				this.tbSourceFileName.Items.Add(Path.GetFileName(sFile));
			}
		}

		/// <summary>
		/// Riempie la lista con la cartella radice del tipo di memoria e le sue cartelle.
		/// </summary>
		private void ECS900CompileItemsComboBox(System.Windows.Forms.ComboBox pCB, short iTipoMemoria)
		{
			// Clearing first keeps lists from different storage types from mixing. If the root is
			// empty or does not exist, Directory.Exists is false and the list stays empty.
			// Example: root D:\data with subfolders A and B gives three items, D:\data, D:\data\A
			// and D:\data\B, all full paths; deeper folders are not listed.
			pCB.Items.Clear();
			string sRadice = ECS900RestituisceRadiceMemoria(iTipoMemoria);
			if (Directory.Exists(sRadice))
			{
				pCB.Items.Add(sRadice);
				pCB.Items.AddRange(Directory.GetDirectories(sRadice));
			}
		}

		internal static string ECS900RestituisceRadiceMemoria(short iTipoMemoria)
		{
			// USB and NET map to their own roots; LOCAL and every unknown code share the default
			// branch and return the local root.
			switch (iTipoMemoria)
			{
				case MSSTG_RESOURCE_USB:
					return ECS900RadiceMemoriaUSB;
				case MSSTG_RESOURCE_NET:
					return ECS900RadiceMemoriaRete;
				default:
					return ECS900RadiceMemoriaLocale;
			}
		}
	}
}
