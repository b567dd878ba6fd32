using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace QuabeLix
{
    /// <summary>
    /// Controllo DORDANOR900 utilizzato per visualizzare la G attiva in quel momento
    /// </summary>
    public class DORDANOR900VisualizzaFunzioneG : ECS900DoppiaLabel
    {
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Variabile in cui viene registrato il numero di linee nel file XML delle descrizioni
        /// </summary>
        private int IDMessaggi;
        /// <summary>
        /// Routine di gestione dei messaggi da mostrare
        /// </summary>
        private CGestioneMessaggi Messaggi = new CGestioneMessaggi();
        private System.Globalization.CultureInfo MyCI;
        private System.Globalization.NumberFormatInfo nfi;
        private static ECS900UserControl pfG;
        private System.Int16 m_iIndiceG;
        /// <summary>
        /// Costruttore di classe
        /// </summary>
        public DORDANOR900VisualizzaFunzioneG()
        {
            InitializeComponent();
            // Default index until the setter is called; the index is only stored here and the
            // labels are not updated from it.
            m_iIndiceG = 3;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                // Base disposal runs in both branches, with the flag passed through.
                base.Dispose(true);
            }
            else
            {
                base.Dispose(false);
            }
        }

        #region Codice generato dalla finestra progettazione componenti

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DORDANOR900VisualizzaFunzioneG
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "DORDANOR900VisualizzaFunzioneG";
            this.Load += new System.EventHandler(this.DORDANOR900VisualizzaFunzioneG_Load);
            this.ECS900DoubleClick += new System.EventHandler(this.DORDANOR900VisualizzaFunzioneG_DORDANOR900DoubleClick);
            this.ECS900Click += new System.EventHandler(this.DORDANOR900VisualizzaFunzioneG_DORDANOR900DoubleClick);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// Indice della G attiva da visualizzare
        /// </summary>
        /// <param name="IndiceG"></param>
        [Category("DORDANOR900")]
        public void DORDANOR900ImpostaIndiceVisualizzazioneFunzioniG(System.Int16 IndiceG)
        {
            m_iIndiceG = IndiceG;
        }

        private void DORDANOR900VisualizzaFunzioneG_Load(object sender, System.EventArgs e)
        {
            // Carico i messaggi per i ToolTip
            IDMessaggi = Messaggi.ECS900LoadMessages("DORDANOR900", "VISFUNG");

            // The culture is built and then dropped; it does not affect the label text set below.
            System.Globalization.CultureInfo info = new System.Globalization.CultureInfo("en-US", false);
            info.NumberFormat.NumberDecimalDigits = 0;
            this.label1.Text = "G";
            this.label2.Text = "00";
            ToolTip toolTip1 = new ToolTip();
            toolTip1.AutoPopDelay = 5000;
            toolTip1.InitialDelay = 1000;
            toolTip1.ReshowDelay = 500;
            toolTip1.ShowAlways = true;
            toolTip1.BackColor = System.Drawing.Color.Black;
            toolTip1.ForeColor = System.Drawing.Color.White;
            // Imposta il testo dei ToolTip applicati alle etichette
            toolTip1.SetToolTip(this.label1, Messaggi.ECS900ReadMessage(IDMessaggi, 2748));
            toolTip1.SetToolTip(this.label2, Messaggi.ECS900ReadMessage(IDMessaggi, 2748));
        }

        private void DORDANOR900VisualizzaFunzioneG_DORDANOR900DoubleClick(object sender, System.EventArgs e)
        {
            //Quando faccio doppio clic sull'oggetto compare la finestra INFO contenente
            //la descrizione dettagliata della G attiva
            if (pfG == null || pfG.IsDisposed)
            {
                // The info panel is static, so one instance is shared by every G display; it is
                // created on first click and reused until the form holding it disposes it.
                pfG = new ECS900InfoG();
                // Rispetto alla versione corrente del parallelo lo aggiungo come figlio
                // del parent del parent cioè di FormMdi così da poterlo muovere ma con un'icona in meno
                // su MenuVisualizzazioneStandard
                this.Parent.Parent.Controls.Add(pfG);
                // Nascosto dopo l'aggiunta (il Load ha gia' letto le impostazioni): il test sotto
                // lo mostra a questo primo clic
                pfG.Hide();
                pfG.ECS900Moveable = true;
                pfG.ECS900Resizeable = true;
            }

            // The same handler serves click and double click, so a double click toggles twice and
            // leaves the panel as it was.
            if (pfG.Visible == false)
            {
                pfG.Show();
                pfG.BringToFront();
                ECS900DebugConsole.ECS900ConsoleDebugWriteLine("Oggetto " + this.Name + " ha richiesto il BringToFront()");
            }
            else
            {
                pfG.Hide();
            }
        }
    }
}
