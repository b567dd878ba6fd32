/*
 * Wraps a RichTextBox where the operator edits MDI lines and sends the current one to the CNC
 * through Module1.InviaRigaMDI. Mouse-up sends the line under the caret; Enter sends the line just
 * ended. InviaLinea keeps the start index and length of the last sent line and skips the send when
 * both match, so repeated clicks on the same line with the same length send it once. Aggiorna
 * shows the control only after setActive(true) and while the 0x2000 bit of GesFormVisualizzazione
 * is clear.
 */
namespace QuabeLix
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Timers;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public partial class DORDANOR900MDI : UserControl
    {
        private RichTextBox rtbMDI;
        private Container components;
        private int InizioRigaAttuale;
        private int LunghezzaStringa;
        private int IndiceCarattere;
        private int NumeroLinea;
        /// <summary>
        /// Defaults to false, so Aggiorna keeps the control hidden until setActive(true) is called.
        /// </summary>
        private bool m_bActive;
        /// <summary>
        /// Starts at 0 together with VecchiaLunghezzaStringa, so clicking the empty first line of
        /// an empty box (start 0, length 0) sends nothing.
        /// </summary>
        private int VecchioInizioRigaAttuale;
        private int VecchiaLunghezzaStringa;

        public DORDANOR900MDI()
        {
            bool bInizializzato = false;
            try
            {
                this.InitializeComponent();
                this.InizioRigaAttuale = 0;
                this.LunghezzaStringa = 0;
                this.IndiceCarattere = 0;
                this.NumeroLinea = 0;
                bInizializzato = true;
            }
            finally
            {
                if (!bInizializzato)
                {
                    base.Dispose(true);
                }
            }
        }

        [Category("DORDANOR900")]
        public void Aggiorna()
        {
            if (!this.isActive())
            {
                base.Visible = false;
                this.rtbMDI.Visible = false;
            }
            else
            {
                ushort uStatoVisualizzazione = 0;
                // If GesFormVisualizzazione throws, the state stays 0 and the control is shown.
                try
                {
                    uStatoVisualizzazione = Module1.GesFormVisualizzazione();
                }
                catch (Exception)
                {
                }
                if ((uStatoVisualizzazione & 0x2000) != 0)
                {
                    base.Visible = false;
                    this.rtbMDI.Visible = false;
                }
                else
                {
                    base.Visible = true;
                    this.rtbMDI.Visible = true;
                }
            }
        }

        /// <summary>
        /// Replaces the editor font, keeping the OCR face and changing only the point size.
        /// </summary>
        public void DORDANOR900ImpostaSizeFont(float dFontSize)
        {
            this.rtbMDI.Font = new Font("OCRATTRegular", dFontSize, FontStyle.Regular, GraphicsUnit.Point, 0);
        }

        private void InitializeComponent()
        {
            this.rtbMDI = new RichTextBox();
            base.SuspendLayout();
            this.rtbMDI.BackColor = Color.Black;
            this.rtbMDI.Dock = DockStyle.Fill;
            this.rtbMDI.ForeColor = Color.White;
            this.rtbMDI.Location = new Point(0, 0);
            this.rtbMDI.Name = "rtbMDI";
            this.rtbMDI.Size = new Size(0x1a2, 0x79);
            this.rtbMDI.TabIndex = 0x76;
            this.rtbMDI.Text = "";
            this.rtbMDI.WordWrap = false;
            this.rtbMDI.MouseUp += new MouseEventHandler(this.rtbMDI_MouseUp);
            this.rtbMDI.VisibleChanged += new EventHandler(this.rtbMDI_VisibleChanged);
            this.rtbMDI.KeyUp += new KeyEventHandler(this.rtbMDI_KeyUp);
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.rtbMDI);
            this.Name = "DORDANOR900MDI";
            this.Size = new Size(0x1a2, 0x79);
            base.Load += new EventHandler(this.DORDANOR900MDI_Load);
            base.ResumeLayout(false);
        }

        private void rtbMDI_MouseUp(object sender, MouseEventArgs e)
        {
            this.InviaLineaComandoMDI();
        }

        private void rtbMDI_KeyUp(object sender, KeyEventArgs e)
        {
            // Con Invio il cursore e' gia' sulla riga nuova: invio la riga appena chiusa, anche se
            // uguale per posizione e lunghezza a quella inviata prima
            if (e.KeyCode == Keys.Enter)
            {
                this.IndiceCarattere = this.rtbMDI.SelectionStart;
                this.NumeroLinea = this.rtbMDI.GetLineFromCharIndex(this.IndiceCarattere) - 1;
                this.VecchiaLunghezzaStringa = -1;
                this.InviaLinea();
            }
        }

        private void DORDANOR900MDI_Load(object sender, EventArgs e)
        {
            // Alla partenza applico subito lo stato attivo e la visualizzazione richiesta dal CNC
            this.Aggiorna();
        }

        /// <summary>
        /// Invia al CNC la riga su cui si trova il cursore.
        /// </summary>
        private void InviaLineaComandoMDI()
        {
            this.IndiceCarattere = this.rtbMDI.SelectionStart;
            this.NumeroLinea = this.rtbMDI.GetLineFromCharIndex(this.IndiceCarattere);
            this.InviaLinea();
        }

        /// <summary>
        /// Invia al CNC la riga NumeroLinea, solo se inizio o lunghezza sono cambiati dall'ultimo invio.
        /// </summary>
        private void InviaLinea()
        {
            string[] Linee = this.rtbMDI.Lines;
            // A line number not below Lines.Length sends an empty string with length 0.
            string Linea = (this.NumeroLinea < Linee.Length) ? Linee[this.NumeroLinea] : "";
            this.InizioRigaAttuale = this.rtbMDI.GetFirstCharIndexFromLine(this.NumeroLinea);
            this.LunghezzaStringa = Linea.Length;
            // Only start and length are compared, so an edit that keeps both, such as overtyping
            // one character, is not sent again by a click.
            if (this.InizioRigaAttuale != this.VecchioInizioRigaAttuale || this.LunghezzaStringa != this.VecchiaLunghezzaStringa)
            {
                this.VecchioInizioRigaAttuale = this.InizioRigaAttuale;
                this.VecchiaLunghezzaStringa = this.LunghezzaStringa;
                Module1.InviaRigaMDI(Linea);
            }
        }

        /// <summary>
        /// Every show or hide ends an unterminated last line with a newline, adds nothing else,
        /// scrolls to the caret and takes the focus.
        /// </summary>
        private void rtbMDI_VisibleChanged(object sender, EventArgs e)
        {
            // Only a missing trailing newline is added, so repeated show and hide never stack
            // empty lines.
            if (this.rtbMDI.Text.Length > 0 && this.rtbMDI.Text[this.rtbMDI.Text.Length - 1] != '\n')
            {
                this.rtbMDI.AppendText("\n");
            }
            this.rtbMDI.ScrollToCaret();
            this.rtbMDI.Focus();
            ECS900DebugConsole.ECS900ConsoleDebugWriteLine("Oggetto " + base.Name + " ha richiesto il Focus()");
        }

        /// <summary>
        /// MarshalAs U1 marshals the flag as a one-byte boolean for interop callers; isActive
        /// returns it the same way.
        /// </summary>
        public void setActive([MarshalAs(UnmanagedType.U1)] bool bVal)
        {
            this.m_bActive = bVal;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool isActive()
        {
            return this.m_bActive;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
