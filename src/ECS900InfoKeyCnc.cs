#region USINGS
using System;
using System.Drawing;
using System.Windows.Forms;
#endregion
namespace QuabeLix {
    public partial class ECS900InfoKeyCnc : ECS900Form {
        public ECS900InfoKeyCnc() : base() {
            InitializeComponent();
        }

        int IDMessaggi;
        public void ECS900AutoAggiorna(bool bStato) {
            // abilito o disabilito l'aggiornamento (abilito o disabilito il timer)
            tmrAggiorna.Interval = 500;
            tmrAggiorna.Enabled = bStato;
        }


        #region GESTIONE MESSAGGI
        CGestioneMessaggi Messaggi = new CGestioneMessaggi();
        #endregion
        private void ECS900InfoKeyCnc_Load(object sender, EventArgs e) {
            // The returned ID must be stored before the ReadMessage calls that use it.
            IDMessaggi = Messaggi.ECS900LoadMessages("WINVIS", "WIN_VIS");   
            lblMsgNumero.label1.Text = Messaggi.ECS900ReadMessage(IDMessaggi, 922);
            lblMsgTipo.label1.Text = Messaggi.ECS900ReadMessage(IDMessaggi, 923);
            lblMsgRecordPP.label1.Text = Messaggi.ECS900ReadMessage(IDMessaggi, 924);

            lblMsgRecordPP.label1.ForeColor = System.Drawing.Color.White;
            lblMsgTipo.label1.ForeColor = System.Drawing.Color.White;
            lblMsgNumero.label1.ForeColor = System.Drawing.Color.White;
        }

        /// <summary>
        /// All labels forward mouse-down to the base form handler.
        /// </summary>
        private void lbl_ECS900MouseDown(object sender, MouseEventArgs e) {
            ECS900Form_MouseDown(sender, e);
        }

        /// <summary>
        /// Legge dal CNC numero, tipo e record del part program e li scrive nei valori.
        /// </summary>
        public void Aggiorna() {
            int Numero, Tipo;
            string RecordPP;
            Module1.LeggeInfoKeyCnc(out Numero, out Tipo, out RecordPP);
            lblNumero.label1.Text = Numero.ToString();
            lblTipo.label1.Text = Tipo.ToString();
            lblRecordPP.label1.Text = RecordPP;
        }

        private void tmrAggiorna_Tick(object sender, EventArgs e) {
            // Aggiorna runs on the UI thread, since a Windows Forms timer raises Tick there.
            Aggiorna();
        }
    }
}
