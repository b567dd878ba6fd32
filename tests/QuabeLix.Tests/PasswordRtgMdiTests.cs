/*
 * Tests the password administration form, the real-time graphics (RTG) buttons and command
 * keyboard, and the MDI line editor. All of them work through the static fields of Module1, which
 * hold the CNC state the controls read (password table, current level, mode bits, display flags)
 * and record what they send (last command, MDI lines received). Azzera resets every one of those
 * fields and the settings file before each test, because they are shared by the whole process.
 * Buttons are pressed and private handlers invoked through Prova's reflection helpers, and results
 * are checked on private fields.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using QuabeLix;
using Xunit;
using static QuabeLix.Tests.Prova;

namespace QuabeLix.Tests
{
    public class PasswordRtgMdiTests
    {
        // Stato del CNC e file delle impostazioni nuovi per ogni test
        static void Azzera()
        {
            // Each test gets a new settings file, so states saved by another test are never
            // reread.
            FileImpostazioni();
            Module1.LivelloPasswordAttuale = 0;
            // Arrays of 31 entries let levels 0 to 30 be used as indexes directly, and a null
            // entry is a level with no name or password.
            Module1.NomeUtenteLivello = new string[31];
            Module1.PasswordLivello = new string[31];
            Module1.ModoCNC = 0;
            Module1.FormVisualizzazione = 0;
            // -1 means no command received, so an assertion on the last command proves that a
            // press sent it.
            Module1.UltimoComandoRicevuto = -1;
            Module1.RigheMDIRicevute.Clear();
        }

        static bool Visibile(object o, string sPulsante)
        {
            // Looks up a named private ECS900Pulsante field on the given control and reports
            // whether it is visible.
            return Campo<ECS900Pulsante>(o, sPulsante).Visible;
        }

        // ---------------------------------------------------------------- password

        [Fact]
        public void Password_TabellaDelCNC_EModificaDiUnOperatore()
        {
            Azzera();
            // Level 30 is high enough for the form to open and read the whole password table.
            Module1.LivelloPasswordAttuale = 30;
            Module1.NomeUtenteLivello[30] = "Rossi";
            Module1.PasswordLivello[30] = "c30";
            Module1.PasswordLivello[20] = "u20";
            DORDANOR900GestioneModificaPassword f = new DORDANOR900GestioneModificaPassword();
            f.Show();

            // Names and passwords come straight from the Module1 arrays into the labels.
            Assert.Equal("Rossi", Testo(f, "lblStringaUtenteCostruttore"));
            Assert.Equal("c30", Testo(f, "lblPasswordCostruttore"));
            Assert.Equal("u20", Testo(f, "lblPasswordUtilizzatore"));
            Assert.Equal("OPERATORE", Testo(f, "lblStringaUtenteOperatore3"));
            // Operator 3 has no name and no password, so the form shows the default OPERATORE and
            // n.d.
            Assert.Equal("n.d.", Testo(f, "lblPasswordOperatore3"));
            Assert.Equal("3", Testo(f, "lblLivelloOperatore3"));
            // The refresh timer is running while the form is open at a sufficient level.
            Assert.True(Campo<System.Windows.Forms.Timer>(f, "timerAggiornamento").Enabled);

            // Clicking an operator's row opens the shared operator dialog held in pOperatori.
            Campo<ECS900Label>(f, "lblStringaUtenteOperatore3").label1_Click(null, EventArgs.Empty);
            DORDANOR900CambiaPassword d = Campo<DORDANOR900CambiaPassword>(f, "pOperatori");
            Assert.True(d.Visible);
            Campo<TextBox>(d, "txtNuovaPassword").Text = "nuova3";
            Campo<TextBox>(d, "txtConfermaPassword").Text = "nuova3";
            // With matching new and confirm fields, the password is written into level 3 and the
            // dialog hides.
            Premi(d, "btnConferma");

            Assert.False(d.Visible);
            Assert.Equal("nuova3", Module1.PasswordLivello[3]);
            // The label changes only on a timer tick, which is invoked directly here.
            Invoca(f, "timerAggiornamento_Tick", null, EventArgs.Empty);
            Assert.Equal("nuova3", Testo(f, "lblPasswordOperatore3"));
            f.Close();
        }

        [Fact]
        public void Password_SenzaLivelloIlFormNonSiApreENonLeggeIlCNC()
        {
            Azzera();
            Module1.PasswordLivello[30] = "c30";
            DORDANOR900GestioneModificaPassword f = new DORDANOR900GestioneModificaPassword();
            f.Show();
            // DoEvents lets queued messages run before Visible is checked.
            Application.DoEvents();

            // At level 0 the form hides itself, leaves the constructor password unread and keeps
            // the timer stopped.
            Assert.False(f.Visible);
            Assert.NotEqual("c30", Testo(f, "lblPasswordCostruttore"));
            Assert.False(Campo<System.Windows.Forms.Timer>(f, "timerAggiornamento").Enabled);
        }

        [Fact]
        public void Password_DialogoUnoAllaVolta_ConfermaDiversa_SecondoClickNasconde()
        {
            Azzera();
            Module1.LivelloPasswordAttuale = 30;
            DORDANOR900GestioneModificaPassword f = new DORDANOR900GestioneModificaPassword();
            f.Show();

            // costruttore aperto: il click su un operatore e' ignorato
            Campo<ECS900Label>(f, "lblStringaUtenteCostruttore").label1_Click(null, EventArgs.Empty);
            // Clicking the constructor row opens the pCostruttore dialog.
            DORDANOR900CambiaPassword c = Campo<DORDANOR900CambiaPassword>(f, "pCostruttore");
            Assert.True(c.Visible);
            Campo<ECS900Label>(f, "lblPasswordOperatore1").label1_Click(null, EventArgs.Empty);
            // While that dialog is open, a click on an operator row is ignored, and pOperatori is
            // never created.
            Assert.Null(Campo<DORDANOR900CambiaPassword>(f, "pOperatori"));

            // conferma diversa: niente scritto, il dialogo resta aperto
            Campo<TextBox>(c, "txtNuovaPassword").Text = "abc";
            Campo<TextBox>(c, "txtConfermaPassword").Text = "abd";
            // "abc" and "abd" differ, so nothing is written (level 30 stays null) and the dialog
            // stays open.
            Premi(c, "btnConferma");
            Assert.True(c.Visible);
            Assert.Null(Module1.PasswordLivello[30]);

            // secondo click sulla riga: si nasconde, e riaperto e' lo stesso dialogo, ancora usabile
            Campo<ECS900Label>(f, "lblStringaUtenteCostruttore").label1_Click(null, EventArgs.Empty);
            // A second click on the same row hides the dialog.
            Assert.False(c.Visible);
            Campo<ECS900Label>(f, "lblPasswordCostruttore").label1_Click(null, EventArgs.Empty);
            // A click on the other label of the same row shows the same dialog instance again.
            Assert.Same(c, Campo<DORDANOR900CambiaPassword>(f, "pCostruttore"));
            Assert.True(c.Visible);
            f.Close();
        }

        // ---------------------------------------------------------------- RTG

        [Fact]
        public void RTG_PulsantiSeguonoIlModo_ComandiPassatiAlCNC_PrevNext()
        {
            Azzera();
            ECS900GraficaRealTimeConPulsanti g = new ECS900GraficaRealTimeConPulsanti();
            Form host = FormCon(g);
            DORDANOR900ComandiRTG c = Campo<DORDANOR900ComandiRTG>(g, "ComandiRTG");
            ECS900GraficaRealTime r = Campo<ECS900GraficaRealTime>(g, "ecS900GraficaRealTime1");

            // The command panel is tied to its graphics control through RTGFormHandle.
            Assert.Equal(r, c.RTGFormHandle);
            // In mode 0 only the views, all and big-window buttons show, while Prev, advanced find
            // and exit stay hidden.
            Assert.True(Visibile(c, "btnViste") && Visibile(c, "btnAll") && Visibile(c, "btnBigWin"));
            Assert.False(Visibile(c, "btnPrev") || Visibile(c, "btnFindAvanzato") || Visibile(c, "btnUscita"));
            Assert.Equal("Viste", Campo<ECS900Pulsante>(c, "btnViste").TestoPulsante);

            // Bit 1024 of ModoCNC adds Prev, Next and TestoPP, but buttons only follow the mode
            // when Aggiorna is called.
            Module1.ModoCNC = 1024;
            g.Aggiorna();
            Assert.True(Visibile(c, "btnPrev") && Visibile(c, "btnNext") && Visibile(c, "btnTestoPP"));
            Premi(c, "btnNext");
            Premi(c, "btnNext");
            Premi(c, "btnPrev");
            // Next, Next, Prev gives 0+1+1−1 = 1, which assumes the search index starts at 0.
            Assert.Equal(1, r.IndiceRicercaGrafica);

            // Viste swaps in the views group: view buttons and exit show, while Viste and Prev
            // hide.
            Premi(c, "btnViste");
            Assert.True(Visibile(c, "btnVis1") && Visibile(c, "btnUscita"));
            Assert.False(Visibile(c, "btnViste") || Visibile(c, "btnPrev"));
            Premi(c, "btnXZ");
            // The XZ button sends RTGVISTA13 to the CNC.
            Assert.Equal((int)ECS900Pulsante.eComandiDaEseguire.RTGVISTA13, Module1.UltimoComandoRicevuto);
            Premi(c, "btnUscita");
            // Exit brings back the main group, still with Prev because bit 1024 is still set.
            Assert.True(Visibile(c, "btnViste") && Visibile(c, "btnPrev"));
            Assert.False(Visibile(c, "btnVis1"));

            Module1.ModoCNC = 0;
            g.Aggiorna();
            // Clearing the mode and calling Aggiorna hides Prev again.
            Assert.False(Visibile(c, "btnPrev"));
            host.Close();
        }

        [Fact]
        public void RTG_StatoGrandePiccolaEPosizioneSalvatiERiletti()
        {
            Azzera();
            ECS900GraficaRealTimeConPulsanti g = new ECS900GraficaRealTimeConPulsanti();
            Form host = Mostra(new Form { Size = new Size(1100, 1100) }, g);
            // These small bounds, set before BigWin, are the layout restored when the window
            // shrinks again.
            g.SetBounds(10, 20, 500, 300);
            Premi(Campo<DORDANOR900ComandiRTG>(g, "ComandiRTG"), "btnBigWin");
            Assert.True(g.ECS900RestituisceStatoDimensioneFinestra());
            // BigWin switches to the large state and also sends RTGBIGWIN to the CNC.
            Assert.Equal((int)ECS900Pulsante.eComandiDaEseguire.RTGBIGWIN, Module1.UltimoComandoRicevuto);
            Rectangle Grande = g.Bounds;

            ECS900GraficaRealTimeConPulsanti g2 = new ECS900GraficaRealTimeConPulsanti();
            Form host2 = Mostra(new Form { Size = new Size(1100, 1100) }, g2);
            // A second instance, with no setup, reads the saved state, so it starts large with the
            // same bounds.
            Assert.True(g2.ECS900RestituisceStatoDimensioneFinestra());
            Assert.Equal(Grande, g2.Bounds);
            Premi(Campo<DORDANOR900ComandiRTG>(g2, "ComandiRTG"), "btnBigWin");
            Assert.False(g2.ECS900RestituisceStatoDimensioneFinestra());
            // Pressing BigWin on the second instance restores the first instance's small bounds,
            // which shows that both layouts were saved.
            Assert.Equal(new Rectangle(10, 20, 500, 300), g2.Bounds);
            host.Close();
            host2.Close();
        }

        [Fact]
        public void TastieraRTG_RitornoApreEChiude_ApreGruppiEDopoUnComandoTornaAlTastoRitorno()
        {
            Azzera();
            ECS900PulsantiRTG k = new ECS900PulsantiRTG();
            k.Show();
            k.Show();
            // Even after a second Show, the keyboard stays closed: opacity 0.3 and size 75×68.
            Assert.Equal(.3, k.Opacity);
            Assert.Equal(new Size(75, 68), k.Size);

            // il tasto di ritorno apre e richiude la tastiera
            Premi(k, "btnUscita");
            // Opening raises the opacity to 0.8 and moves the exit button to the bottom, found at
            // x 35 and 10 pixels above the bottom edge.
            Assert.Equal(.8, k.Opacity);
            Assert.Same(Campo<ECS900Pulsante>(k, "btnUscita"), k.GetChildAtPoint(new Point(35, k.ClientSize.Height - 10)));
            // A second press closes the keyboard again, with the exit button back at the top.
            Premi(k, "btnUscita");
            Assert.Equal(.3, k.Opacity);
            Assert.Same(Campo<ECS900Pulsante>(k, "btnUscita"), k.GetChildAtPoint(new Point(35, 10)));
            Premi(k, "btnUscita");
            Assert.True(Visibile(k, "btnViste") && Visibile(k, "btnFind"));
            // senza il bit 1024 il tasto Find non apre il gruppo find
            Premi(k, "btnFind");
            // Without bit 1024 in ModoCNC, Find does not open the find group.
            Assert.False(Visibile(k, "btnFindGrafico"));

            Premi(k, "btnViste");
            // Viste opens the views group, including the rotation button.
            Assert.True(Visibile(k, "btnVis1") && Visibile(k, "btnRotazione90"));
            Premi(k, "btnVis1");
            Assert.Equal((int)ECS900Pulsante.eComandiDaEseguire.RTGVISTA1, Module1.UltimoComandoRicevuto);
            // Sending a view command (here RTGVISTA1) also collapses the keyboard back to its
            // closed size, opacity and exit position.
            Assert.Equal(.3, k.Opacity);
            Assert.Equal(new Size(75, 68), k.Size);
            Assert.Same(Campo<ECS900Pulsante>(k, "btnUscita"), k.GetChildAtPoint(new Point(35, 10)));

            Module1.ModoCNC = 1024;
            Premi(k, "btnUscita");
            Premi(k, "btnFind");
            // With bit 1024 set, Find opens the find group in place of the main one, so Viste is
            // hidden.
            Assert.True(Visibile(k, "btnFindGrafico") && Visibile(k, "btnTestoPP"));
            Assert.False(Visibile(k, "btnViste"));
            k.Close();
        }

        // ---------------------------------------------------------------- MDI

        [Fact]
        public void MDI_RigheAlCNC_VisibilitaEFont()
        {
            Azzera();
            DORDANOR900MDI m = new DORDANOR900MDI();
            // The editor is activated before hosting, so it is visible once Load has run.
            m.setActive(true);
            Form host = FormCon(m);
            Assert.True(m.Visible);
            RichTextBox rtb = Campo<RichTextBox>(m, "rtbMDI");
            // La riga scritta nella casella appena mostrata arriva al CNC tale e quale
            rtb.AppendText("G0 X10 Y20\n");
            // Enter on key-up sends the line just typed, without its newline.
            Invoca(m, "rtbMDI_KeyUp", rtb, new KeyEventArgs(Keys.Enter));
            Assert.Equal(new[] { "G0 X10 Y20" }, Module1.RigheMDIRicevute);
            Module1.RigheMDIRicevute.Clear();

            rtb.Text = "G0 X10\nG1 Y5\n";
            rtb.SelectionStart = rtb.TextLength;
            // The caret is on the empty line after the trailing newline, so Enter sends the line
            // above it, "G1 Y5".
            Invoca(m, "rtbMDI_KeyUp", rtb, new KeyEventArgs(Keys.Enter));
            rtb.SelectionStart = 2;
            // A left mouse-up with the caret inside the first line sends that line, "G0 X10".
            Invoca(m, "rtbMDI_MouseUp", rtb, Mouse(MouseButtons.Left));
            Assert.Equal(new[] { "G1 Y5", "G0 X10" }, Module1.RigheMDIRicevute);

            m.DORDANOR900ImpostaSizeFont(14f);
            Assert.Equal(14f, rtb.Font.Size);

            // Display flag 0x2000 hides the editor on Aggiorna, and clearing it shows the editor
            // again.
            Module1.FormVisualizzazione = 0x2000;
            m.Aggiorna();
            Assert.False(m.Visible);
            Module1.FormVisualizzazione = 0;
            m.Aggiorna();
            Assert.True(m.Visible);
            // Once deactivated, the editor is hidden on Aggiorna whatever the display flags say.
            m.setActive(false);
            m.Aggiorna();
            Assert.False(m.Visible);
            host.Close();
        }

        [Fact]
        public void MDI_ClickSullaStessaRigaNonRinvia_InvioRinviaLaRigaCorretta()
        {
            Azzera();
            DORDANOR900MDI m = new DORDANOR900MDI();
            m.setActive(true);
            Form host = FormCon(m);
            RichTextBox rtb = Campo<RichTextBox>(m, "rtbMDI");

            rtb.Text = "G0 X10\n";
            rtb.SelectionStart = 1;
            Invoca(m, "rtbMDI_MouseUp", rtb, Mouse(MouseButtons.Left));
            // A second mouse-up on the same line does not send it again, so "G0 X10" appears once.
            Invoca(m, "rtbMDI_MouseUp", rtb, Mouse(MouseButtons.Left));
            rtb.Text = "G0 X20\n";
            rtb.SelectionStart = rtb.TextLength;
            // After the line is corrected to "G0 X20", Enter sends the corrected text.
            Invoca(m, "rtbMDI_KeyUp", rtb, new KeyEventArgs(Keys.Enter));
            Assert.Equal(new[] { "G0 X10", "G0 X20" }, Module1.RigheMDIRicevute);
            host.Close();
        }

        [Fact]
        public void ComandoMDIAttivo_LoadAllineaLEtichettaCheLHostRiempie()
        {
            ECS900ComandoMDIAttivo a = new ECS900ComandoMDIAttivo();
            // ECS900Label allinea gia' a sinistra: l'allineamento atteso arriva solo da un Load completo
            a.lblComandoAttivo.label1.TextAlign = ContentAlignment.TopRight;
            // Hosting runs the full Load, which must replace the TopRight set above with
            // MiddleLeft.
            Form host = FormCon(a);
            Assert.Equal(ContentAlignment.MiddleLeft, a.lblComandoAttivo.label1.TextAlign);
            host.Close();
        }

        [Fact]
        public void TastiRTG_BigWinDentroLaColonnaESottoIlRitornoDellaTastiera()
        {
            FileImpostazioni();
            ECS900GraficaRealTimeConPulsanti g = new ECS900GraficaRealTimeConPulsanti();
            Form host = Mostra(new Form { Size = new Size(800, 600) }, g);
            DORDANOR900ComandiRTG c = Campo<DORDANOR900ComandiRTG>(g, "ComandiRTG");
            // In a host of 800×600, BigWin lies wholly inside the command column.
            Assert.True(c.ClientRectangle.Contains(Campo<ECS900Pulsante>(c, "btnBigWin").Bounds));
            host.Close();

            ECS900PulsantiRTG k = new ECS900PulsantiRTG();
            k.Show();
            Premi(k, "btnUscita");
            // With the keyboard open, the exit button sits below BigWin instead of covering it.
            Assert.True(Campo<ECS900Pulsante>(k, "btnUscita").Top >= Campo<ECS900Pulsante>(k, "btnBigWin").Bottom);
            k.Close();
        }
    }
}
