/*
 * Shows five active G functions read from the CNC, each in a two-label cell with "G" on the left
 * and the number on the right. On Load the control builds an en-US number format with no decimals,
 * sets the "G" labels and does a first reading. Aggiorna repeats the reading. A mouse-down on any
 * cell is re-raised as this control's ECS900MouseDown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace QuabeLix
{
    /// <summary>
    /// Visualizzazione delle Funzioni G attive, una cella per gruppo modale
    /// </summary>
    public class ECS900VisualizzazioneFunzioniG : ECS900UserControl
    {
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// Cell i shows Module1.FunzioniGAttive[i], so that array must hold at least five items.
        /// </summary>
        private ECS900DoppiaLabel[] lblFunzioniG;

        private System.Globalization.CultureInfo MyCI;
        /// <summary>
        /// Null until Load runs; an Aggiorna before Load formats with the current culture instead.
        /// </summary>
        private System.Globalization.NumberFormatInfo nfi;

        public ECS900VisualizzazioneFunzioniG()
            : base()
        {
            InitializeComponent();
        }

        #region Codice generato da Progettazione componenti
        /// <summary>
        /// Cell i goes to column i % 3 and row i / 3. Cells 0–2 fill the top row and cells 3 and 4
        /// the bottom row, leaving the last bottom slot empty.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblFunzioniG = new ECS900DoppiaLabel[5];
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1: celle su due righe di tre colonne, perche' il carattere segue l'altezza della cella
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            for (int i = 0; i < 3; i++)
                this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            for (int i = 0; i < this.lblFunzioniG.Length; i++)
            {
                this.lblFunzioniG[i] = new QuabeLix.ECS900DoppiaLabel();
                this.lblFunzioniG[i].BackColor = System.Drawing.Color.Black;
                this.lblFunzioniG[i].Dock = System.Windows.Forms.DockStyle.Fill;
                this.lblFunzioniG[i].Name = "lblFunzioniG" + (i + 1);
                this.lblFunzioniG[i].TabIndex = i;
                this.lblFunzioniG[i].ECS900MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbl_ECS900MouseDown);
                this.tableLayoutPanel1.Controls.Add(this.lblFunzioniG[i], i % 3, i / 3);
            }
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(399, 76);
            this.tableLayoutPanel1.TabIndex = 125;
            // 
            // ECS900VisualizzazioneFunzioniG
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.ECS900IdentificationControlString = "";
            this.ECS900Moveable = false;
            this.ECS900PasswordLockable = false;
            this.ECS900Resizeable = false;
            this.Name = "ECS900VisualizzazioneFunzioniG";
            this.Size = new System.Drawing.Size(399, 76);
            this.Load += new System.EventHandler(this.ECS900VisualizzazioneFunzioniG_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        #region "Eventi"

        /// <summary>
        /// Rilanciato da ciascuna cella, con la cella come sender.
        /// </summary>
        [Category("ECS900")]
        public event MouseEventHandler ECS900MouseDown;
        /// <summary>
        /// The sender is passed on unchanged, so handlers receive the cell that was pressed, not
        /// this control.
        /// </summary>
        protected void raise_ECS900MouseDown(object sender, MouseEventArgs e)
        { if (ECS900MouseDown != null) ECS900MouseDown(sender, e); }

        #endregion

        #region "Metodi"

        /// <summary>
        /// Aggiornamento; ECS900InfoG lo chiama ogni 500 ms.
        /// </summary>
        [Category("ECS900")]
        public void Aggiorna()
        {
            AggiornamentoFunzioniG();
        }
        #endregion

        #region "Eventi"

        private void ECS900VisualizzazioneFunzioniG_Load(object sender, EventArgs e)
        {
            MyCI = new System.Globalization.CultureInfo("en-US", false);
            nfi = MyCI.NumberFormat;
            nfi.NumberDecimalDigits = 0;

            for (int i = 0; i < lblFunzioniG.Length; i++)
            {
                lblFunzioniG[i].label1.Text = "G";
            }
            AggiornamentoFunzioniG();
        }

        /// <summary>
        /// Legge dal CNC la G attiva di ogni gruppo modale.
        /// </summary>
        private void AggiornamentoFunzioniG()
        {
            for (int i = 0; i < lblFunzioniG.Length; i++)
            {
                // "N" with zero decimals rounds any fraction and groups thousands. For example, 90
                // shows as "90" and 1000 shows as "1,000".
                lblFunzioniG[i].label2.Text = Module1.FunzioniGAttive[i].ToString("N", nfi);
            }
        }

        private void lbl_ECS900MouseDown(object sender, MouseEventArgs e)
        {
            raise_ECS900MouseDown(sender, e);
        }

        #endregion
    }
}
