/*
 * Shows a borderless window with a grid of repetition counters for two part programs, read through
 * Module1. The designer places header labels in row 0 of tlpRPT and the values for program indexes
 * 0 and 1 in rows 1 and 2, with the name in column 0 and RPT, DIC, INI, FIN in columns 1 to 4.
 * Load fills in the header texts, and the enabled timer then calls Aggiorna on every tick to
 * overwrite the value labels. Presses on any label are forwarded to the form's own mouse-down
 * handling.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Resources;
using System.Threading;


namespace QuabeLix
{
    /// <summary>
    /// Summary description for ECS900VisualizzaRPT.
    /// </summary>
    public partial class ECS900VisualizzaRPT : ECS900Form
    {
        /// <summary>
        /// Header labels for the four counter columns; their texts are set in the Load handler, not
        /// in the designer.
        /// </summary>
        private QuabeLix.ECS900Label lblFIN;
        private QuabeLix.ECS900Label lblINI;
        private QuabeLix.ECS900Label lblDIC;
        private QuabeLix.ECS900Label lblRPT;

        /// <summary>
        /// Row 1 value labels, filled from program index 0; the matching Value1 fields hold row 2,
        /// filled from index 1.
        /// </summary>
        private QuabeLix.ECS900Label lblFINValue0;
        private QuabeLix.ECS900Label lblINIValue0;
        private QuabeLix.ECS900Label lblDICValue0;
        private QuabeLix.ECS900Label lblRPTValue0;

        private System.Windows.Forms.TableLayoutPanel tlpRPT;
        private ECS900Label lblPP;
        private ECS900Label lblPPName0;
        private ECS900Label lblPPName1;
        private ECS900Label lblRPTValue1;
        private ECS900Label lblDICValue1;
        private ECS900Label lblINIValue1;
        private ECS900Label lblFINValue1;
        private System.Windows.Forms.Timer tmrAggiornamento;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private ECS900Label lblIntestazione;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public ECS900VisualizzaRPT()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The finally block makes base.Dispose run even if disposing the container throws; the
            // container also owns tmrAggiornamento, so disposing it stops the refresh.
            try
            {
                if (disposing)
                {
                    if (components != null) components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tlpRPT = new System.Windows.Forms.TableLayoutPanel();
            this.lblFINValue0 = new QuabeLix.ECS900Label();
            this.lblINIValue0 = new QuabeLix.ECS900Label();
            this.lblDICValue0 = new QuabeLix.ECS900Label();
            this.lblRPTValue0 = new QuabeLix.ECS900Label();
            this.lblFIN = new QuabeLix.ECS900Label();
            this.lblINI = new QuabeLix.ECS900Label();
            this.lblDIC = new QuabeLix.ECS900Label();
            this.lblRPT = new QuabeLix.ECS900Label();
            this.lblPP = new QuabeLix.ECS900Label();
            this.lblPPName0 = new QuabeLix.ECS900Label();
            this.lblPPName1 = new QuabeLix.ECS900Label();
            this.lblRPTValue1 = new QuabeLix.ECS900Label();
            this.lblDICValue1 = new QuabeLix.ECS900Label();
            this.lblINIValue1 = new QuabeLix.ECS900Label();
            this.lblFINValue1 = new QuabeLix.ECS900Label();
            this.tmrAggiornamento = new System.Windows.Forms.Timer(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblIntestazione = new QuabeLix.ECS900Label();
            this.tlpRPT.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpRPT
            // 
            this.tlpRPT.BackColor = System.Drawing.Color.Black;
            this.tlpRPT.ColumnCount = 5;
            this.tlpRPT.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tlpRPT.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tlpRPT.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tlpRPT.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tlpRPT.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tlpRPT.Controls.Add(this.lblFINValue0, 4, 1);
            this.tlpRPT.Controls.Add(this.lblINIValue0, 3, 1);
            this.tlpRPT.Controls.Add(this.lblDICValue0, 2, 1);
            this.tlpRPT.Controls.Add(this.lblRPTValue0, 1, 1);
            this.tlpRPT.Controls.Add(this.lblFIN, 4, 0);
            this.tlpRPT.Controls.Add(this.lblINI, 3, 0);
            this.tlpRPT.Controls.Add(this.lblDIC, 2, 0);
            this.tlpRPT.Controls.Add(this.lblRPT, 1, 0);
            this.tlpRPT.Controls.Add(this.lblPP, 0, 0);
            this.tlpRPT.Controls.Add(this.lblPPName0, 0, 1);
            this.tlpRPT.Controls.Add(this.lblPPName1, 0, 2);
            this.tlpRPT.Controls.Add(this.lblRPTValue1, 1, 2);
            this.tlpRPT.Controls.Add(this.lblDICValue1, 2, 2);
            this.tlpRPT.Controls.Add(this.lblINIValue1, 3, 2);
            this.tlpRPT.Controls.Add(this.lblFINValue1, 4, 2);
            this.tlpRPT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpRPT.Location = new System.Drawing.Point(0, 21);
            this.tlpRPT.Margin = new System.Windows.Forms.Padding(0);
            this.tlpRPT.Name = "tlpRPT";
            this.tlpRPT.RowCount = 4;
            this.tlpRPT.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpRPT.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpRPT.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpRPT.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRPT.Size = new System.Drawing.Size(642, 69);
            this.tlpRPT.TabIndex = 0;
            // 
            // lblFINValue0
            // 
            this.lblFINValue0.BackColor = System.Drawing.Color.Black;
            this.lblFINValue0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFINValue0.Location = new System.Drawing.Point(547, 26);
            this.lblFINValue0.Name = "lblFINValue0";
            this.lblFINValue0.Size = new System.Drawing.Size(92, 17);
            this.lblFINValue0.TabIndex = 7;
            this.lblFINValue0.ECS900MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbl_ECS900MouseDown);
            // 
            // lblINIValue0
            // 
            this.lblINIValue0.BackColor = System.Drawing.Color.Black;
            this.lblINIValue0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblINIValue0.Location = new System.Drawing.Point(451, 26);
            this.lblINIValue0.Name = "lblINIValue0";
            this.lblINIValue0.Size = new System.Drawing.Size(90, 17);
            this.lblINIValue0.TabIndex = 6;
            this.lblINIValue0.ECS900MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbl_ECS900MouseDown);
            // 
            // lblDICValue0
            // 
            this.lblDICValue0.BackColor = System.Drawing.Color.Black;
            this.lblDICValue0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDICValue0.Location = new System.Drawing.Point(355, 26);
            this.lblDICValue0.Name = "lblDICValue0";
            this.lblDICValue0.Size = new System.Drawing.Size(90, 17);
            this.lblDICValue0.TabIndex = 5;
            this.lblDICValue0.ECS900MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbl_ECS900MouseDown);
            // 
            // lblRPTValue0
            // 
            this.lblRPTValue0.BackColor = System.Drawing.Color.Black;
            this.lblRPTValue0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRPTValue0.Location = new System.Drawing.Point(259, 26);
            this.lblRPTValue0.Name = "lblRPTValue0";
            this.lblRPTValue0.Size = new System.Drawing.Size(90, 17);
            this.lblRPTValue0.TabIndex = 4;
            this.lblRPTValue0.ECS900MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbl_ECS900MouseDown);
            // 
            // lblFIN
            // 
            this.lblFIN.BackColor = System.Drawing.Color.Black;
            this.lblFIN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFIN.Location = new System.Drawing.Point(547, 3);
            this.lblFIN.Name = "lblFIN";
            this.lblFIN.Size = new System.Drawing.Size(92, 17);
            this.lblFIN.TabIndex = 3;
            this.lblFIN.ECS900MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbl_ECS900MouseDown);
            // 
            // lblINI
            // 
            this.lblINI.BackColor = System.Drawing.Color.Black;
            this.lblINI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblINI.Location = new System.Drawing.Point(451, 3);
            this.lblINI.Name = "lblINI";
            this.lblINI.Size = new System.Drawing.Size(90, 17);
            this.lblINI.TabIndex = 2;
            this.lblINI.ECS900MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbl_ECS900MouseDown);
            // 
            // lblDIC
            // 
            this.lblDIC.BackColor = System.Drawing.Color.Black;
            this.lblDIC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDIC.Location = new System.Drawing.Point(355, 3);
            this.lblDIC.Name = "lblDIC";
            this.lblDIC.Size = new System.Drawing.Size(90, 17);
            this.lblDIC.TabIndex = 1;
            this.lblDIC.ECS900MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbl_ECS900MouseDown);
            // 
            // lblRPT
            // 
            this.lblRPT.BackColor = System.Drawing.Color.Black;
            this.lblRPT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRPT.Location = new System.Drawing.Point(259, 3);
            this.lblRPT.Name = "lblRPT";
            this.lblRPT.Size = new System.Drawing.Size(90, 17);
            this.lblRPT.TabIndex = 0;
            this.lblRPT.ECS900MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbl_ECS900MouseDown);
            // 
            // lblPP
            // 
            this.lblPP.BackColor = System.Drawing.Color.Black;
            this.lblPP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPP.Location = new System.Drawing.Point(3, 3);
            this.lblPP.Name = "lblPP";
            this.lblPP.Size = new System.Drawing.Size(250, 17);
            this.lblPP.TabIndex = 8;
            this.lblPP.ECS900MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbl_ECS900MouseDown);
            // 
            // lblPPName0
            // 
            this.lblPPName0.BackColor = System.Drawing.Color.Black;
            this.lblPPName0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPPName0.Location = new System.Drawing.Point(3, 26);
            this.lblPPName0.Name = "lblPPName0";
            this.lblPPName0.Size = new System.Drawing.Size(250, 17);
            this.lblPPName0.TabIndex = 9;
            this.lblPPName0.ECS900MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbl_ECS900MouseDown);
            // 
            // lblPPName1
            // 
            this.lblPPName1.BackColor = System.Drawing.Color.Black;
            this.lblPPName1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPPName1.Location = new System.Drawing.Point(3, 49);
            this.lblPPName1.Name = "lblPPName1";
            this.lblPPName1.Size = new System.Drawing.Size(250, 17);
            this.lblPPName1.TabIndex = 10;
            this.lblPPName1.ECS900MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbl_ECS900MouseDown);
            // 
            // lblRPTValue1
            // 
            this.lblRPTValue1.BackColor = System.Drawing.Color.Black;
            this.lblRPTValue1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRPTValue1.Location = new System.Drawing.Point(259, 49);
            this.lblRPTValue1.Name = "lblRPTValue1";
            this.lblRPTValue1.Size = new System.Drawing.Size(90, 17);
            this.lblRPTValue1.TabIndex = 11;
            this.lblRPTValue1.ECS900MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbl_ECS900MouseDown);
            // 
            // lblDICValue1
            // 
            this.lblDICValue1.BackColor = System.Drawing.Color.Black;
            this.lblDICValue1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDICValue1.Location = new System.Drawing.Point(355, 49);
            this.lblDICValue1.Name = "lblDICValue1";
            this.lblDICValue1.Size = new System.Drawing.Size(90, 17);
            this.lblDICValue1.TabIndex = 12;
            this.lblDICValue1.ECS900MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbl_ECS900MouseDown);
            // 
            // lblINIValue1
            // 
            this.lblINIValue1.BackColor = System.Drawing.Color.Black;
            this.lblINIValue1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblINIValue1.Location = new System.Drawing.Point(451, 49);
            this.lblINIValue1.Name = "lblINIValue1";
            this.lblINIValue1.Size = new System.Drawing.Size(90, 17);
            this.lblINIValue1.TabIndex = 13;
            this.lblINIValue1.ECS900MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbl_ECS900MouseDown);
            // 
            // lblFINValue1
            // 
            this.lblFINValue1.BackColor = System.Drawing.Color.Black;
            this.lblFINValue1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFINValue1.Location = new System.Drawing.Point(547, 49);
            this.lblFINValue1.Name = "lblFINValue1";
            this.lblFINValue1.Size = new System.Drawing.Size(92, 17);
            this.lblFINValue1.TabIndex = 14;
            this.lblFINValue1.ECS900MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbl_ECS900MouseDown);
            // 
            // tmrAggiornamento
            // 
            this.tmrAggiornamento.Enabled = true;
            this.tmrAggiornamento.Tick += new System.EventHandler(this.tmrAggiornamento_Tick);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Black;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.lblIntestazione, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tlpRPT, 0, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(1, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 24F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 76F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(642, 90);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // lblIntestazione
            // 
            this.lblIntestazione.BackColor = System.Drawing.Color.Black;
            this.lblIntestazione.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblIntestazione.Location = new System.Drawing.Point(3, 3);
            this.lblIntestazione.Name = "lblIntestazione";
            this.lblIntestazione.Size = new System.Drawing.Size(636, 15);
            this.lblIntestazione.TabIndex = 0;
            this.lblIntestazione.ECS900MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbl_ECS900MouseDown);
            // 
            // ECS900VisualizzaRPT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.ClientSize = new System.Drawing.Size(644, 92);
            this.Controls.Add(this.tableLayoutPanel1);
            this.ECS900IdentificationControlString = "REPEAT_PART_PROGRAM_SHOW";
            this.ECS900Moveable = true;
            this.ECS900PasswordLockable = true;
            this.ECS900Resizeable = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ECS900VisualizzaRPT";
            this.Load += new System.EventHandler(this.ECS900VisualizzaRPT_Load);
            this.tlpRPT.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private void ECS900VisualizzaRPT_Load(object sender, System.EventArgs e)
        {
            // assegno le etichette
            lblPP.label1.Text = "P.P.";
            lblRPT.label1.Text = "RPT";
            lblDIC.label1.Text = "DIC";
            lblINI.label1.Text = "INI";
            lblFIN.label1.Text = "FIN";

            Opacity = 1;
            // setto lo stile bordless della finestra
            FormBorderStyle = FormBorderStyle.None;

            lblIntestazione.label1.Text = "Info RPT";
            lblIntestazione.label1.ForeColor = Color.White;
        }

        private void tmrAggiornamento_Tick(object sender, System.EventArgs e)
        {
            // The timer keeps its default interval, so this reads the CNC data about every 100 ms.
            Aggiorna();
        }

        /// <summary>
        /// Legge dal CNC i dati di ripetizione dei due part program (nome, RPT, DIC, INI, FIN) e li
        /// scrive nelle due righe.
        /// </summary>
        public void Aggiorna()
        {
            string Nome;
            int Rpt, Dic, Ini, Fin;

            // Index 0 feeds row 1 of the grid; the same out variables are reused for index 1
            // below, which works because each value has already become label text.
            Module1.LeggeRipetizionePP(0, out Nome, out Rpt, out Dic, out Ini, out Fin);
            lblPPName0.label1.Text = Nome;
            lblRPTValue0.label1.Text = Rpt.ToString();
            lblDICValue0.label1.Text = Dic.ToString();
            lblINIValue0.label1.Text = Ini.ToString();
            lblFINValue0.label1.Text = Fin.ToString();

            Module1.LeggeRipetizionePP(1, out Nome, out Rpt, out Dic, out Ini, out Fin);
            lblPPName1.label1.Text = Nome;
            lblRPTValue1.label1.Text = Rpt.ToString();
            lblDICValue1.label1.Text = Dic.ToString();
            lblINIValue1.label1.Text = Ini.ToString();
            lblFINValue1.label1.Text = Fin.ToString();
        }

        private void lbl_ECS900MouseDown(object sender, MouseEventArgs e)
        {
            // Passes the form, not the clicked label, as sender, so a press anywhere on the grid
            // is handled as a press on the window.
            ECS900Form_MouseDown(this, e);
        }
    }
}
