using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
namespace QuabeLix
{
    /// <summary>
    /// Controllo DORDANOR900 utilizzato per visualizzare la M attiva in quel momento
    /// </summary>
    public class DORDANOR900VisualizzaFunzioneM : ECS900DoppiaLabel
    {
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Variabile nella quale viene memorizzato il numero di linea delle descrizioni delle M
        /// </summary>
        private int IDMessaggi;
        /// <summary>
        /// Componente che gestisce la descrizione delle M
        /// </summary>
        private CGestioneMessaggi Messaggi = new CGestioneMessaggi();
        private System.Globalization.CultureInfo MyCI;
        private System.Globalization.NumberFormatInfo nfi;
        private System.Int16 m_iIndiceM;
        private static ECS900UserControl pfM;

        public DORDANOR900VisualizzaFunzioneM()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                base.Dispose(true);
            }
            else
            {
                base.Dispose(false);
            }
        }

        #region Codice generato dalla finestra di Progettazione

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DORDANOR900VisualizzaFunzioneM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "DORDANOR900VisualizzaFunzioneM";
            this.Load += new System.EventHandler(this.DORDANOR900VisualizzaFunzioneM_Load);
            this.ECS900DoubleClick += new System.EventHandler(this.DORDANOR900VisualizzaFunzioneM_DORDANOR900DoubleClick);
            this.ECS900Click += new System.EventHandler(this.DORDANOR900VisualizzaFunzioneM_DORDANOR900DoubleClick);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Indice della M da visualizzare
        /// </summary>
        /// <param name="IndiceM"></param>
        [Category("DORDANOR900")]
        public void DORDANOR900ImpostaIndiceVisualizzazioneFunzioniM(System.Int16 IndiceM)
        {
            // Only stored; nothing here reads the M index.
            m_iIndiceM = IndiceM;
        }

        private void DORDANOR900VisualizzaFunzioneM_Load(object sender, System.EventArgs e)
        {
            // Carico i messaggi per i ToolTip
            IDMessaggi = Messaggi.ECS900LoadMessages("DORDANOR900", "VISFUNM");

            System.Globalization.CultureInfo info = new System.Globalization.CultureInfo("en-US", false);
            info.NumberFormat.NumberDecimalDigits = 0;
            this.label1.Text = "M";
            // Three placeholder digits for M against two for G.
            this.label2.Text = "000";
            ToolTip toolTip1 = new ToolTip();
            toolTip1.AutoPopDelay = 5000;
            toolTip1.InitialDelay = 1000;
            toolTip1.ReshowDelay = 500;
            toolTip1.ShowAlways = true;
            toolTip1.BackColor = System.Drawing.Color.Black;
            toolTip1.ForeColor = System.Drawing.Color.White;
            // Imposta il testo dei ToolTip applicati alle etichette
            toolTip1.SetToolTip(this.label1, Messaggi.ECS900ReadMessage(IDMessaggi, 2747));
            toolTip1.SetToolTip(this.label2, Messaggi.ECS900ReadMessage(IDMessaggi, 2747));
        }

        private void DORDANOR900VisualizzaFunzioneM_DORDANOR900DoubleClick(object sender, System.EventArgs e)
        {
            //Se faccio clic o doppio clic sul componente compare la lista delle diverse funzioni M possibili
            //mostrando anche la spiegazione della funzione M
            if (pfM == null || pfM.IsDisposed)
            {
                // Static panel shared by all M displays; created on first click and again once its
                // form has disposed it. Unlike the G panel it is not made movable or resizable.
                pfM = new ECS900InfoM();
                // Needs a parent and grandparent; the panel goes into the grandparent's controls.
                this.Parent.Parent.Controls.Add(pfM);
                // Nascosto dopo l'aggiunta (il Load ha gia' letto le impostazioni): il test sotto
                // lo mostra a questo primo clic
                pfM.Hide();
            }

            // Click and double click both reach this toggle, so a double click shows and hides
            // again.
            if (pfM.Visible == false)
            {
                pfM.Show();
                pfM.BringToFront();
            }
            else
            {
                pfM.Hide();
            }
        }
    }
}
