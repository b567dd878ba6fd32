/*
 * Displays three M-function values side by side in equal columns, each an ECS900DoppiaLabel whose
 * first label reads "M" and whose second shows the number. The values come from Module1's
 * FunzioneMAttiva, FunzioneMMandrino and FunzioneMGamma, read once on Load and again on every call
 * to Aggiorna. The control has no timer of its own, so a host must call Aggiorna to refresh it.
 * Mouse-down and mouse-up from any label are re-raised as this control's ECS900MouseDown and
 * ECS900MouseUp.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;

namespace QuabeLix
{
    /// <summary>
    /// Visualizzazione delle Funzioni M
    /// </summary>
    public partial class ECS900VisualizzazioniFunzioniM : ECS900UserControl
    {
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private ECS900DoppiaLabel lblFunzioniM;
        private ECS900DoppiaLabel lblMMandrino;
        private ECS900DoppiaLabel lblMGamma;
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// The culture is created in Load. If Aggiorna runs before Load, nfi is still null and
        /// ToString falls back to the current system culture.
        /// </summary>
        private System.Globalization.CultureInfo MyCI;
        private System.Globalization.NumberFormatInfo nfi;

        public ECS900VisualizzazioniFunzioniM()
            : base()
        {
            InitializeComponent();
        }

        /// <summary> 
        /// Pulire le risorse in uso.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
            else
                base.Dispose(disposing);
        }

        #region Codice generato da Progettazione componenti
        /// <summary> 
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare 
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblFunzioniM = new QuabeLix.ECS900DoppiaLabel();
            this.lblMMandrino = new QuabeLix.ECS900DoppiaLabel();
            this.lblMGamma = new QuabeLix.ECS900DoppiaLabel();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.Controls.Add(this.lblFunzioniM, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblMMandrino, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblMGamma, 2, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(216, 26);
            this.tableLayoutPanel1.TabIndex = 125;
            // 
            // lblFunzioniM
            // 
            this.lblFunzioniM.BackColor = System.Drawing.Color.Black;
            this.lblFunzioniM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFunzioniM.Location = new System.Drawing.Point(3, 3);
            this.lblFunzioniM.Name = "lblFunzioniM";
            this.lblFunzioniM.Size = new System.Drawing.Size(66, 20);
            this.lblFunzioniM.TabIndex = 0;
            this.lblFunzioniM.ECS900MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbl_ECS900MouseDown);
            this.lblFunzioniM.ECS900MouseUp += new System.Windows.Forms.MouseEventHandler(this.lbl_ECS900MouseUp);
            this.lblFunzioniM.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbl_MouseDown);
            this.lblFunzioniM.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lbl_MouseUp);
            // 
            // lblMMandrino
            // 
            this.lblMMandrino.BackColor = System.Drawing.Color.Black;
            this.lblMMandrino.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMMandrino.Location = new System.Drawing.Point(75, 3);
            this.lblMMandrino.Name = "lblMMandrino";
            this.lblMMandrino.Size = new System.Drawing.Size(66, 20);
            this.lblMMandrino.TabIndex = 1;
            this.lblMMandrino.ECS900MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbl_ECS900MouseDown);
            this.lblMMandrino.ECS900MouseUp += new System.Windows.Forms.MouseEventHandler(this.lbl_ECS900MouseUp);
            this.lblMMandrino.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbl_MouseDown);
            this.lblMMandrino.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lbl_MouseUp);
            // 
            // lblMGamma
            // 
            this.lblMGamma.BackColor = System.Drawing.Color.Black;
            this.lblMGamma.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMGamma.Location = new System.Drawing.Point(147, 3);
            this.lblMGamma.Name = "lblMGamma";
            this.lblMGamma.Size = new System.Drawing.Size(66, 20);
            this.lblMGamma.TabIndex = 2;
            this.lblMGamma.ECS900MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbl_ECS900MouseDown);
            this.lblMGamma.ECS900MouseUp += new System.Windows.Forms.MouseEventHandler(this.lbl_ECS900MouseUp);
            this.lblMGamma.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbl_MouseDown);
            this.lblMGamma.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lbl_MouseUp);
            // 
            // ECS900VisualizzazioniFunzioniM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.ECS900IdentificationControlString = "M_FUNCTION_SHOW";
            this.ECS900Moveable = false;
            this.ECS900PasswordLockable = false;
            this.ECS900Resizeable = false;
            this.Name = "ECS900VisualizzazioniFunzioniM";
            this.Size = new System.Drawing.Size(216, 26);
            this.Load += new System.EventHandler(this.ECS900VisualizzazioniFunzioniM_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region "Eventi"

        [Category("ECS900")]
        public event MouseEventHandler ECS900MouseUp;
        /// <summary>
        /// The null test skips raising the event when no handler is attached; invoking an empty
        /// event would throw NullReferenceException.
        /// </summary>
        protected void raise_ECS900MouseUp(object sender, MouseEventArgs e)
        { if (ECS900MouseUp != null) ECS900MouseUp(sender, e); }

        [Category("ECS900")]
        public event MouseEventHandler ECS900MouseDown;
        protected void raise_ECS900MouseDown(object sender, MouseEventArgs e)
        { if (ECS900MouseDown != null) ECS900MouseDown(sender, e); }

        #endregion

        #region "Metodi"


        /// <summary>
        /// Public refresh entry point; ECS900InfoM calls it on every 500 ms tick.
        /// </summary>
        [Category("ECS900")]
        public void Aggiorna()
        {
            AggiornamentoFunzioniM();
        }
        #endregion

        #region "Eventi"

        private void ECS900VisualizzazioniFunzioniM_Load(object sender, EventArgs e)
        {
            MyCI = new System.Globalization.CultureInfo("en-US", false);
            nfi = MyCI.NumberFormat;
            // With the "N" format and zero decimals, 1234 prints as "1,234" and 3 as "3", using
            // en-US separators on any machine locale.
            nfi.NumberDecimalDigits = 0;

            lblFunzioniM.label1.Text = "M";
            lblMMandrino.label1.Text = "M";
            lblMGamma.label1.Text = "M";
            // Fills the values immediately so the labels do not stay blank until the first
            // external Aggiorna call.
            AggiornamentoFunzioniM();
        }

        /// <summary>
        /// Legge dal CNC le funzioni M attive: generale, del mandrino e della gamma.
        /// </summary>
        private void AggiornamentoFunzioniM()
        {
            // The values are read as they stand in Module1 when this runs; nothing here polls or
            // locks them.
            lblFunzioniM.label2.Text = Module1.FunzioneMAttiva.ToString("N", nfi);
            lblMMandrino.label2.Text = Module1.FunzioneMMandrino.ToString("N", nfi);
            lblMGamma.label2.Text = Module1.FunzioneMGamma.ToString("N", nfi);
        }

        private void lbl_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void lbl_MouseUp(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// The originating label, not this control, is passed on as sender, so ECS900InfoM's
        /// forwarding hands the inner label to the base mouse-down handler.
        /// </summary>
        private void lbl_ECS900MouseDown(object sender, MouseEventArgs e)
        {
            raise_ECS900MouseDown(sender, e);
        }

        private void lbl_ECS900MouseUp(object sender, MouseEventArgs e)
        {
            raise_ECS900MouseUp(sender, e);
        }


        #endregion

    }
}
