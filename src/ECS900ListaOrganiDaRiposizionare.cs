/*
 * Shows the organs to reposition, as read from the CNC, in a list that fills the window above an
 * OK button. CompilaListaOrganiDaRiposizionare empties and refills lbOrgani. OK or an operator
 * close only hide the form, so the same instance and its last list survive until the next refill.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace QuabeLix
{
    /// <summary>
    /// Finestra con l'elenco degli organi (assi o dispositivi) da riposizionare, letto dal CNC.
    /// La apre ECS900InfoCNC.Aggiorna; l'operatore la nasconde con OK o chiudendola, senza distruggerla.
    /// </summary>
    public class ECS900ListaOrganiDaRiposizionare : ECS900Form
    {
        private ListBox lbOrgani;
        private ECS900Pulsante btnOk;
        private System.ComponentModel.IContainer components = null;

        public ECS900ListaOrganiDaRiposizionare()
        {
            InitializeComponent();
        }

        /// <summary>
        /// lbOrgani is added before btnOk, so layout docks btnOk to the bottom first and lbOrgani
        /// fills the space left above it.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbOrgani = new System.Windows.Forms.ListBox();
            this.btnOk = new ECS900Pulsante();
            this.SuspendLayout();
            // 
            // lbOrgani
            // 
            this.lbOrgani.BackColor = System.Drawing.Color.Black;
            this.lbOrgani.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lbOrgani.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbOrgani.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lbOrgani.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lbOrgani.Name = "lbOrgani";
            this.lbOrgani.TabIndex = 0;
            // 
            // btnOk
            // 
            this.btnOk.ComandoDaEseguire = ECS900Pulsante.eComandiDaEseguire.FREE_CUSTOM_USE;
            this.btnOk.DimensionePulsante = ECS900Pulsante.eDimensione.MEDIO;
            this.btnOk.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(244, 33);
            this.btnOk.TabIndex = 1;
            this.btnOk.TestoPulsante = "OK";
            this.btnOk.ECS900Click += new System.EventHandler(this.btnOk_ECS900Click);
            // 
            // ECS900ListaOrganiDaRiposizionare
            // 
            this.ClientSize = new System.Drawing.Size(244, 247);
            this.Controls.Add(this.lbOrgani);
            this.Controls.Add(this.btnOk);
            this.Name = "ECS900ListaOrganiDaRiposizionare";
            this.Text = "ORGANI DA RIPOSIZIONARE";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ECS900ListaOrganiDaRiposizionare_FormClosing);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Riempie l'elenco con gli organi da riposizionare letti dal CNC e ne restituisce il numero.
        /// </summary>
        public short CompilaListaOrganiDaRiposizionare()
        {
            string[] Organi = Module1.LeggeOrganiDaRiposizionare();
            lbOrgani.Items.Clear();
            foreach (string Organo in Organi)
            {
                lbOrgani.Items.Add(Organo);
            }
            // An empty array leaves the list empty and returns 0.
            return (short)Organi.Length;
        }

        private void btnOk_ECS900Click(object sender, EventArgs e)
        {
            this.Hide();
        }

        private void ECS900ListaOrganiDaRiposizionare_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Chiusa dall'operatore (Alt+F4) si nasconde soltanto: ECS900InfoCNC la riapre
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // Cancelling keeps the window and its list alive; closes for other reasons, such
                // as shutdown, go ahead.
                e.Cancel = true;
                this.Hide();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
