/*
 * Shows short one-line notice windows, each holding one text, in a shared table of ten slots,
 * stacks them from the top of the screen, and closes them on a timer, on a mouse click or on
 * request. The public ECS900MessaggioAScomparsa overloads call CreaNuovoMessaggio, which picks a
 * slot through RestituiscePrimoIndiceLibero, reuses a form with the same text or builds a new one,
 * and records its parent. They then show the form, restack all slots with
 * ImpostaPosizioneMessaggio and start its timer. Every close path goes through ChiudiMessaggio,
 * which frees the slot and restacks the remaining messages.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace QuabeLix
{
    public partial class ECS900MessaggioTemporaneo : Form
    {
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Drives the automatic close; SetTimerMessaggio sets its interval for each message, and
        /// each tick closes this form.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Goes up when a slot gets a new form and down on each close, and is set back to zero when
        /// messages are closed in bulk.
        /// </summary>
        static short NumeroMessaggiAttivi;
        /// <summary>
        /// Ten message slots, created on the first CreaNuovoMessaggio; a null entry is a free slot.
        /// </summary>
        static ECS900MessaggioTemporaneo[] pfMem;
        /// <summary>
        /// Parallel to pfMem, with the same index: the parent recorded for each slot, used to close
        /// messages by parent.
        /// </summary>
        static Control[] ParentControl;

        public
        ECS900MessaggioTemporaneo()
        {
            // If building the controls fails, the partly built form is disposed before the
            // exception is passed on, so no window handle or timer is left behind.
            try
            {
                InitializeComponent();
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }

        private void DisposeComponents()
        {
            if (components != null)
            {
                components.Dispose();
            }
        }

        /// <summary>
        /// Releases the designer container, and so the timer, only on an explicit dispose; the
        /// finally makes sure the base form is disposed even if that throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DisposeComponents();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.YellowGreen;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("HandelGotDLig", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(1000, 64);
            this.label1.TabIndex = 0;
            this.label1.Text = "Messaggio Temporaneo";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.frmMessaggioTemporaneo_MouseDown);
            // 
            // timer1
            // 
            this.timer1.Interval = 3000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // ECS900MessaggioTemporaneo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.Yellow;
            this.ClientSize = new System.Drawing.Size(1000, 64);
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Name = "ECS900MessaggioTemporaneo";
            this.Opacity = 1D;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmMessaggioTemporaneo_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.frmMessaggioTemporaneo_MouseDown);
            this.ResumeLayout(false);

        }

        #endregion

        //'=== ECS900ChiudiMessaggiTemporaneiAttivi ===
        //'chiude tutti i messaggi attivi
        //'parametri in entrata:	FinestraPadre = Parent del messaggio
        //'parametri in uscita:	nessuno
        //'valore restituito:	nessuno
        public static void ECS900ChiudiMessaggiTemporaneiAttivi(Control FinestraPadre)
        {
            // With a null FinestraPadre every slot is closed; otherwise only slots whose recorded
            // parent is the same reference. Slots given the screen-sized placeholder parent match
            // no real window, so only a null argument closes them.
            for (Int16 index = 0; index < 10; index++)
            {
                if (pfMem != null && pfMem[index] != null)
                {
                    if (ParentControl[index] == FinestraPadre || FinestraPadre == null)
                    {
                        pfMem[index].ChiudiMessaggio();
                    }
                }
            }
            // ChiudiMessaggio already lowers the count for each form it closes, and this line
            // forces it to zero at the end.
            NumeroMessaggiAttivi = 0;
        }

        //'=== ECS900ChiudiMessaggioAScomparsa ===
        //'chiude questo messaggio temporaneo
        //'parametri in entrata:	nessuno
        //'parametri in uscita:	nessuno
        //'valore restituito:	nessuno
        public void ECS900ChiudiMessaggioAScomparsa()
        {
            ChiudiMessaggio();
        }

        //'=== ECS900ChiudiMessaggioAScomparsa ===
        //'chiude un messaggio temporaneo identificandolo tramite il TestoMessaggio
        //'parametri in entrata:	TestoMessaggio = testo da eliminare
        //'parametri in uscita:	nessuno
        //'valore restituito:	nessuno
        public static void ECS900ChiudiMessaggioAScomparsa(string TestoMessaggio)
        {
            // The lookup matches on the end of the label text, so a message whose label has a
            // prefix added in front is still found.
            ECS900MessaggioTemporaneo pf = RestituisceMessaggio(TestoMessaggio);
            if (pf != null)
            {
                pf.ChiudiMessaggio();
            }

        }

        //'=== ECS900MessaggioAScomparsa ===
        //'crea un form di 1 riga di 1000 pixel di larghezza
        //'inserisce il TestoMessaggio all'interno del form con la proprieta` centrale allineamento centrale
        //'parametri in entrata:	FinestraPadre = form in primo piano al momento dell'intervento di messaggboxts; se il chiamante e` un modulo metterlo nothing
        //'	TestoMessaggio = testo da visualizzare
        //'	BackColor = colored (sfondo) del form e della label
        //'	ForeColor = forecolor del form
        //'	TempoAttesaInSec = tempo di attesa prima di chiudersi in automatico:	10 = passa il tempo di 10 secondi e si chiude senza l'intervento dell'utente
        //'		-10000 = mostra il form ma non lo toglie finche` non viene chiuso esplicitamente
        //'		0 = non produce nessun messaggio	
        //'	
        //'valore restituito:	form appena creato o nothing se non crea il form
        public static ECS900MessaggioTemporaneo ECS900MessaggioAScomparsa(Control FinestraPadre, String TestoMessaggio, Color BackColor, Color ForeColor, Int32 TempoAttesaInSec)
        {
            // A wait of zero shows nothing; a negative wait, for example -10000, shows the message
            // but starts no timer, so it stays until closed explicitly.
            if (TempoAttesaInSec == 0) return null;

            ECS900MessaggioTemporaneo pf = CreaNuovoMessaggio(FinestraPadre, TestoMessaggio, BackColor, ForeColor);
            if (pf != null)
            {
                // A reused form that is already visible is not shown again
                if (!pf.Visible) pf.Show(FinestraPadre);
                // All slots are restacked, and the timer is restarted, even when the form was
                // reused and already on screen, so repeating a text keeps its current slot and
                // gives it a fresh timeout.
                ImpostaPosizioneMessaggio();
                if (TempoAttesaInSec > 0)
                {
                    SetTimerMessaggio(pf, TempoAttesaInSec, true);
                }
                return pf;
            }
            else return null;
        }

        public static ECS900MessaggioTemporaneo ECS900MessaggioAScomparsa(Form FinestraPadre, String TestoMessaggio, Color BackColor, Color ForeColor, Int32 TempoAttesaInSec)
        {
            if (TempoAttesaInSec == 0) return null;

            ECS900MessaggioTemporaneo pf = CreaNuovoMessaggio(FinestraPadre, TestoMessaggio, BackColor, ForeColor);
            if (pf != null)
            {
                // Unlike the Control overload, a reused form that is already visible is returned
                // as it is: no restacking and no timer restart.
                if (!pf.Visible)
                {
                    pf.SuspendLayout();
                    pf.Show(FinestraPadre);
                    ImpostaPosizioneMessaggio();
                    pf.ResumeLayout();
                    if (TempoAttesaInSec > 0)
                    {
                        SetTimerMessaggio(pf, TempoAttesaInSec, true);
                    }
                }
                return pf;
            }
            else return null;
        }

        public static ECS900MessaggioTemporaneo ECS900MessaggioAScomparsa(String TestoMessaggio, Color BackColor, Color ForeColor, Int32 TempoAttesaInSec)
        {
            if (TempoAttesaInSec == 0) return null;

            ECS900MessaggioTemporaneo pf = CreaNuovoMessaggio(null, TestoMessaggio, BackColor, ForeColor);
            if (pf != null)
            {
                // No parent is recorded, so the slot keeps any earlier parent or gets the
                // screen-sized placeholder from CreaNuovoMessaggio.
                pf.Show();
                ImpostaPosizioneMessaggio();
                if (TempoAttesaInSec > 0)
                {
                    SetTimerMessaggio(pf, TempoAttesaInSec, true);
                }
                return pf;
            }
            else return null;
        }

        private static ECS900MessaggioTemporaneo RestituisceMessaggio(string TestoMessaggio)
        {
            Int16 index;
            string TestoCorto = null;

            if (pfMem != null)
            {
                for (index = 0; index < 10; index++)
                {
                    if (pfMem[index] != null)
                    {
                        try
                        {
                            //valutiamo la coda dei messaggi già attivi e tale coda potrebbe avere la data davanti
                            TestoCorto = (pfMem[index].label1.Text.Substring(pfMem[index].label1.Text.Length - TestoMessaggio.Length));
                            if (TestoMessaggio == TestoCorto)
                            {
                                return pfMem[index];
                            }
                        }
                        catch (Exception)
                        {
                            //errore teoricamente non si deve verificare mai
                        }
                    }
                }
            }
            return null;
        }


        /// <summary>
        /// Returns the first free slot, unless an occupied slot already holds exactly the same
        /// text, which then wins. With "A" in slot 0, slot 1 free and "B" in slot 2, asking for "B"
        /// gives 2, asking for "C" gives 1, and ten full slots with no match give -1.
        /// </summary>
        private static Int16 RestituiscePrimoIndiceLibero(string TestoMessaggio)
        {
            Int16 index;
            Int16 PrimoIndiceLibero = -1;

            if (pfMem != null)
            {
                for (index = 0; index < 10; index++)
                {
                    if (pfMem[index] == null)
                    {
                        if (PrimoIndiceLibero == -1) PrimoIndiceLibero = index;
                    }
                    else if (TestoMessaggio == pfMem[index].label1.Text)
                    {
                        PrimoIndiceLibero = index;
                        break;
                    }
                }
            }
            return PrimoIndiceLibero;
        }

        private static ECS900MessaggioTemporaneo CreaNuovoMessaggio(Control FinestraPadre, string TestoMessaggio, Color BackColor, Color ForeColor)
        {
            if (pfMem == null)
            {
                pfMem = new ECS900MessaggioTemporaneo[10];
            }
            if (ParentControl == null)
            {
                ParentControl = new Control[10];
            }

            Int16 index = RestituiscePrimoIndiceLibero(TestoMessaggio);

            // An index of -1 means the table is full, and the caller gets null, so no form is
            // shown.
            if ((index >= 0) && (index <= 9))
            {
                if (pfMem[index] == null)
                {
                    pfMem[index] = new ECS900MessaggioTemporaneo();
                    // Counted only when a new form is built; reusing a slot with the same text
                    // leaves the count unchanged.
                    NumeroMessaggiAttivi = (short)(NumeroMessaggiAttivi + 1);
                }
                if (FinestraPadre != null)
                {
                    // A reused slot keeps its old parent when no new one is given.
                    ParentControl[index] = FinestraPadre;
                }

                if (ParentControl[index] == null)
                {
                    // Without a parent the slot gets a bare Control sized to screen 0. It keeps
                    // the slot's parent entry non-null, but it is never equal to a real window.
                    ParentControl[index] = new Control();
                    ParentControl[index].Left = 0;
                    ParentControl[index].Top = 0;
                    ParentControl[index].Width = CScreen.ECS900ScreenWidth(0);
                    ParentControl[index].Height = CScreen.ECS900ScreenHeight(0);

                }

                // Text and colours are applied on every call, including reuse, so a repeated
                // message takes the latest colours.
                pfMem[index].label1.Text = TestoMessaggio;
                pfMem[index].label1.ForeColor = ForeColor;
                pfMem[index].label1.BackColor = BackColor;
                pfMem[index].BackColor = BackColor;

                return (pfMem[index]);
            }
            else
            {
                return null;
            }
        }

        private static void SetTimerMessaggio(ECS900MessaggioTemporaneo pf, int TempoAttesaInSec, Boolean Abilitazione)
        {
            // Seconds become milliseconds: a wait of 10 gives an interval of 10000.
            pf.timer1.Interval = TempoAttesaInSec * 1000;
            pf.timer1.Enabled = Abilitazione;
        }

        //'=== ImpostaPosizioneMessaggio ===
        //'dispone i messaggi attivi uno sotto l'altro dall'alto dello schermo, centrati in orizzontale,
        //'nell'ordine degli slot
        //'parametri in entrata:	nessuno
        //'parametri in uscita:	nessuno
        //'valore restituito:	nessuno
        private static void ImpostaPosizioneMessaggio()
        {
            int Riga = 0;
            for (Int16 index = 0; index < 10; index++)
            {
                if (pfMem[index] != null)
                {
                    // Centres each form on screen 0: with a screen 1920 wide and a form 1000 wide,
                    // Left is 460.
                    pfMem[index].Left = (CScreen.ECS900ScreenWidth(0) - pfMem[index].Width) / 2;
                    // Riga counts only occupied slots, so gaps close up. With slots 0 and 3 in
                    // use, slot 0 goes to Top 0 and slot 3 to one form height below it.
                    pfMem[index].Top = Riga * pfMem[index].Height;
                    Riga++;
                }
            }
        }

        private void frmMessaggioTemporaneo_Load(object sender, EventArgs e)
        {
            this.Opacity = 1;
        }

        private void ChiudiMessaggio()
        {
            // Only a visible form is closed and removed from its slot, so a repeated close from
            // the timer, a click or a bulk close does nothing and does not lower the count twice.
            if (this != null && this.Visible == true)
            {
                timer1.Enabled = false;
                this.Close();
                // Freeing the slot and its parent lets RestituiscePrimoIndiceLibero hand the index
                // out again.
                for (Int16 index = 0; index < 10; index++)
                {
                    if (pfMem != null && pfMem[index] == this)
                    {
                        pfMem[index] = null;
                        ParentControl[index] = null;
                        break;
                    }
                }

                NumeroMessaggiAttivi = (short)(NumeroMessaggiAttivi - 1);
                // Restacks the remaining messages so the freed row is not left empty.
                ImpostaPosizioneMessaggio();
            }

        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            ChiudiMessaggio();
        }

        private void frmMessaggioTemporaneo_MouseDown(object sender, MouseEventArgs e)
        {
            string strAutoCloseBands = "ALL";

            // When the configuration element AutoCloseBands comes back as "ALL", a click on any
            // message closes every message; otherwise it closes only the one clicked.
            if (CWinvisConfigFile.ECS900ReadElement("AutoCloseBands", strAutoCloseBands) == strAutoCloseBands)
            {
                ECS900ChiudiMessaggiTemporaneiAttivi(null);
            }
            else
            {
                ChiudiMessaggio();
            }

        }
    }
}
