using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using QuabeLix;
using Xunit;
using static QuabeLix.Tests.Prova;

namespace QuabeLix.Tests
{
    public class AlarmsTests
    {
        // Stato comune: file impostazioni temporaneo, lingua italiana, livello password minimo,
        // nessun allarme, nessuna banda aperta.
        static void Prepara(params string[] aChiaviValori)
        {
            FileImpostazioni(null, aChiaviValori);
            CGestioneMessaggi.ECS900LinguaImpostata = "ITALIANO";
            Module1.LivelloPasswordAttuale = 0;
            // Empty code and type arrays clear every active alarm; TestiAllarmi is cleared on the
            // next line because texts stay keyed by code from one test to the next.
            Module1.ImpostaAllarmi(new short[0], new short[0]);
            Module1.TestiAllarmi.Clear();
            CTabelle.ACTALAT = 0;
            // Null closes every band still open from an earlier test, so the ten-band limit and
            // the stacking positions start from an empty stack.
            ECS900MessaggioTemporaneo.ECS900ChiudiMessaggiTemporaneiAttivi(null);
        }

        // Qui il tocco chiama il gestore del pulsante direttamente
        static void Premi(ECS900Pulsante p) { Invoca(p, "btnPulsante_Click", p, EventArgs.Empty); }

        // Pannello allarmi mostrato, con il timer fermo: i cicli si danno a mano.
        static ECS900VisualizzaAllarmi Pannello()
        {
            ECS900VisualizzaAllarmi p = new ECS900VisualizzaAllarmi();
            p.Show();
            // With the timer off, Cicli is the only thing that advances the panel, so each
            // assertion sees an exact count of ticks.
            Campo<Timer>(p, "timerAllarmi").Enabled = false;
            return p;
        }

        static void Cicli(ECS900VisualizzaAllarmi p, int n)
        {
            for (int i = 0; i < n; i++) Invoca(p, "timerAllarmi_Tick", p, EventArgs.Empty);
        }

        [Fact]
        public void PannelloAllarmi_RuotaLeIntestazioniScriveACTALATESiNascondeSenzaAllarmi()
        {
            Prepara();
            // Only 501 gets text; 502 has none, so its header ends with the space after the code.
            Module1.TestiAllarmi[501] = new[] { "PRIMA RIGA", "SECONDA RIGA" };
            Module1.ImpostaAllarmi(new short[] { 501, 502 }, new short[] { 4, 5 });
            ECS900VisualizzaAllarmi p = Pannello();
            Label l = Campo<Label>(p, "lblIntestazioneAllarme");

            // The first tick shows the first entry: type 4 gives the red 'Allarme attivo' header
            // with the first text line, and its code is written to ACTALAT.
            Cicli(p, 1);
            Assert.Equal("Allarme attivo 501 PRIMA RIGA", l.Text);
            Assert.Equal(Color.Red, l.BackColor);
            Assert.Equal(Color.White, l.ForeColor);
            Assert.Equal(501, CTabelle.ACTALAT);

            // Each header holds for three ticks: ticks 2 and 3 still show 501, and tick 4 moves to
            // 502, whose type 5 gives the yellow 'Attenzione attiva' header and also goes to
            // ACTALAT.
            Cicli(p, 2);
            Assert.Equal("Allarme attivo 501 PRIMA RIGA", l.Text);
            Assert.Equal(501, CTabelle.ACTALAT);
            Cicli(p, 1);
            Assert.Equal("Attenzione attiva 502 ", l.Text);
            Assert.Equal(Color.Yellow, l.BackColor);
            Assert.Equal(502, CTabelle.ACTALAT);

            // With no alarms left, four ticks are enough to hide the panel and put ACTALAT back to
            // 0.
            Module1.ImpostaAllarmi(new short[0], new short[0]);
            Cicli(p, 4);
            Assert.False(p.Visible);
            Assert.Equal(0, CTabelle.ACTALAT);

            // A new alarm shows the panel again; type 1 gives the plain 'Allarme' header and,
            // unlike types 4 and 5, leaves ACTALAT at 0.
            Module1.ImpostaAllarmi(new short[] { 503 }, new short[] { 1 });
            Cicli(p, 1);
            Assert.True(p.Visible);
            Assert.Equal("Allarme 503 ", l.Text);
            Assert.Equal(0, CTabelle.ACTALAT);
            p.Close();
        }

        [Fact]
        public void PannelloAllarmi_ApreUnaBandaPerAllarmeNuovoOVariatoPerIlTempoDelSuoTipo()
        {
            // Band times come from the settings file in seconds: 7 for alarms gives a 7000 ms band
            // timer, and 0 for warnings opens no band.
            Prepara("AlarmsBandKey", "7", "WarningsBandKey", "0");
            Module1.ImpostaAllarmi(new short[] { 601 }, new short[] { 1 });
            ECS900VisualizzaAllarmi p = Pannello();

            Cicli(p, 1);
            // Bands are kept by list position starting at index 1, so the first entry's band is
            // element 1.
            ECS900MessaggioTemporaneo b = Campo<ECS900MessaggioTemporaneo[]>(p, "m_pBandeMessaggiVisibili")[1];
            Assert.True(b.Visible);
            Assert.Equal("Allarme 601 ", Campo<Label>(b, "label1").Text);
            Assert.Equal(Color.Red, Campo<Label>(b, "label1").BackColor);
            Assert.Equal(7000, Campo<Timer>(b, "timer1").Interval);
            Assert.True(Campo<Timer>(b, "timer1").Enabled);

            // Un'attenzione con tempo 0 non apre bande; la banda dell'allarme invariato resta.
            Module1.ImpostaAllarmi(new short[] { 601, 602 }, new short[] { 1, 2 });
            // 602 has type 2, a warning, whose band time is 0: position 2 stays without a band,
            // while 601, unchanged, keeps the band it already had.
            Cicli(p, 2);
            Assert.True(b.Visible);
            Assert.Null(Campo<ECS900MessaggioTemporaneo[]>(p, "m_pBandeMessaggiVisibili")[2]);

            // Voce variata: la vecchia banda si chiude, se ne apre una nuova.
            Module1.ImpostaAllarmi(new short[] { 603 }, new short[] { 3 });
            // 603 takes position 1 in place of 601, so the old band is hidden and a fresh band
            // fills that slot.
            Cicli(p, 1);
            Assert.False(b.Visible);
            ECS900MessaggioTemporaneo b2 = Campo<ECS900MessaggioTemporaneo[]>(p, "m_pBandeMessaggiVisibili")[1];
            Assert.True(b2.Visible);
            Assert.Equal("Allarme 603 ", Campo<Label>(b2, "label1").Text);

            Module1.ImpostaAllarmi(new short[0], new short[0]);
            // Clearing the alarms closes the remaining band at once, before its timer runs out.
            Cicli(p, 1);
            Assert.False(b2.Visible);

            // Una voce che cambia posizione (ne sparisce una davanti, ne arriva una davanti) tiene la sua
            // ora e la sua banda, qui gia' chiusa al suo tempo; una voce oltre quelle lette prima e' nuova.
            Module1.ImpostaAllarmi(new short[] { 501, 502 }, new short[] { 1, 3 });
            Cicli(p, 1);
            ECS900MessaggioTemporaneo[] bande = Campo<ECS900MessaggioTemporaneo[]>(p, "m_pBandeMessaggiVisibili");
            // Ticking both band timers closes the bands as if their time had run out; the stored
            // time of entry 2 is then set to a known value so that its carry-over can be checked.
            Invoca(bande[1], "timer1_Tick", p, EventArgs.Empty);
            Invoca(bande[2], "timer1_Tick", p, EventArgs.Empty);
            Campo<string[]>(p, "OldOraAllarmi")[2] = "08:00:00";
            // 502 moves from position 2 to 1: it is matched by code, keeps its time 08:00:00 and
            // opens no new band, so slot 1 stays closed.
            Module1.ImpostaAllarmi(new short[] { 502 }, new short[] { 3 });
            Cicli(p, 1);
            Assert.False(bande[1].Visible);
            Assert.Equal("08:00:00", Campo<string[]>(p, "OraAllarmi")[1]);
            // 600 arrives in front and opens a band in slot 1, while 502 moves to position 2 with
            // its time and closed band. Entry 3 lies beyond the single entry read before, so it
            // counts as new and gets a fresh time.
            Module1.ImpostaAllarmi(new short[] { 600, 502, 0 }, new short[] { 1, 3, 0 });
            Cicli(p, 1);
            Assert.False(bande[2].Visible);
            Assert.True(bande[1].Visible);
            Assert.Equal("08:00:00", Campo<string[]>(p, "OraAllarmi")[2]);
            Assert.NotEqual("", Campo<string[]>(p, "OraAllarmi")[3]);
            p.Close();
        }

        [Fact]
        public void PannelloAllarmi_IlClicApreLaListaOIlDettaglioELaRigaApreIlSuoDettaglio()
        {
            Prepara("AlarmsBandKey", "0");
            Module1.TestiAllarmi[701] = new[] { "TESTO 701" };
            Module1.ImpostaAllarmi(new short[] { 701, 702 }, new short[] { 1, 3 });
            ECS900VisualizzaAllarmi p = Pannello();
            Cicli(p, 1);

            // With two alarms a click on the header opens the list, one row per entry: sub-item 2
            // holds the code and sub-item 3 the header text with the first text line.
            Invoca(p, "lblIntestazioneAllarme_Click", p, EventArgs.Empty);
            ECS900VisualizzaListaAllarmi lista = Campo<ECS900VisualizzaListaAllarmi>(p, "pfLista");
            Assert.True(lista.Visible);
            ListView lw = Campo<ListView>(lista, "lwAllarmi");
            Assert.Equal(2, lw.Items.Count);
            Assert.Equal("702", lw.Items[1].SubItems[2].Text);
            Assert.Equal("Allarme 701 TESTO 701", lw.Items[0].SubItems[3].Text);

            Rectangle r = lw.GetItemRect(1);
            // A click in the middle of row 1 opens that entry's detail and hides the list. The
            // detail text is the header, a colon and a newline, then one line per text line, so
            // 702, which has no text, ends right after the newline.
            Invoca(lista, "lwAllarmi_MouseClick", lw, Mouse(MouseButtons.Left, r.X + 5, r.Y + r.Height / 2));
            ECS900FormVisualizzaAllarmi det = Campo<ECS900FormVisualizzaAllarmi>(p, "pfDettaglio");
            Assert.True(det.Visible);
            Assert.False(lista.Visible);
            Assert.Equal("Allarme 702 :\n", Campo<Label>(det, "lblTestoAllarme").Text);

            det.Hide();
            Module1.ImpostaAllarmi(new short[] { 701 }, new short[] { 1 });
            Cicli(p, 1);
            // With a single alarm the header click goes straight to the detail, here with 701's
            // one text line.
            Invoca(p, "lblIntestazioneAllarme_Click", p, EventArgs.Empty);
            Assert.True(det.Visible);
            Assert.Equal("Allarme 701 :\nTESTO 701\n", Campo<Label>(det, "lblTestoAllarme").Text);

            // A lista aperta sparisce la prima di due voci di colori diversi: la lista resta con la voce
            // spostata, che apre il suo dettaglio nei suoi colori.
            det.Hide();
            // 205 (type 2) and 330 (type 6) have different colours, and the list is opened while
            // both are active.
            Module1.ImpostaAllarmi(new short[] { 205, 330 }, new short[] { 2, 6 });
            Cicli(p, 1);
            Invoca(p, "lblIntestazioneAllarme_Click", p, EventArgs.Empty);
            Module1.ImpostaAllarmi(new short[] { 330 }, new short[] { 6 });
            Cicli(p, 1);
            // After 205 disappears, the open list is rebuilt with only 330, now in row 0. Clicking
            // it shows the cyan background of type 6, not the colours of the entry that held that
            // row before.
            Assert.Equal("330", Assert.Single(lw.Items.Cast<ListViewItem>()).SubItems[2].Text);
            r = lw.GetItemRect(0);
            Invoca(lista, "lwAllarmi_MouseClick", lw, Mouse(MouseButtons.Left, r.X + 5, r.Y + r.Height / 2));
            Assert.Equal(Color.Cyan, Campo<Label>(det, "lblTestoAllarme").BackColor);
            p.Close();
        }

        [Fact]
        public void DettaglioAllarme_LeFrecceScorronoLeVociEntroIlNumero()
        {
            ECS900FormVisualizzaAllarmi det = new ECS900FormVisualizzaAllarmi();
            Color[] c = { Color.Black, Color.Red, Color.Yellow };
            // Texts and colours are indexed from 1, with element 0 unused; 2 is the number of
            // entries and 1 the entry shown first. With more than one entry the arrows are
            // visible.
            det.ECS900ImpostaTestoAllarme(new[] { "", "PRIMO", "SECONDO" }, c, c, 2, 1);
            det.Show();
            Label t = Campo<Label>(det, "lblTestoAllarme");
            ECS900Pulsante next = Campo<ECS900Pulsante>(det, "btnNext");
            ECS900Pulsante prev = Campo<ECS900Pulsante>(det, "btnPrevious");
            Assert.True(next.Visible);

            // Next stops at the last entry: two presses from entry 1 leave entry 2, shown with the
            // colour at index 2. Previous likewise stops at entry 1.
            Premi(next);
            Premi(next);
            Assert.Equal("SECONDO", t.Text);
            Assert.Equal(Color.Yellow, t.BackColor);
            Premi(prev);
            Premi(prev);
            Assert.Equal("PRIMO", t.Text);

            // With a single entry both arrows are hidden.
            det.ECS900ImpostaTestoAllarme(new[] { "", "SOLO" }, c, c, 1, 1);
            Assert.False(next.Visible);
            Assert.False(prev.Visible);
            det.Close();
        }

        [Fact]
        public void TestoAllarme_MostraIlTestoDelCodiceDietroIlPermessoEdEsce()
        {
            Prepara();
            Module1.TestiAllarmi[812] = new[] { "RIGA UNO", "RIGA DUE" };
            Form host = FormCon();
            ECS900VisualizzaTestoAllarme f = new ECS900VisualizzaTestoAllarme();
            // Level 0 is refused the window and level 20 is granted it.
            Assert.False(f.ECS900RichiestaPermessoAvvioProcedura());
            Module1.LivelloPasswordAttuale = 20;
            Assert.True(f.ECS900RichiestaPermessoAvvioProcedura());

            f.ECS900SetParent(host);
            f.Show();
            TextBox tb = Campo<TextBox>(f, "tbErrorCode");
            Label rtb = Campo<Label>(f, "rtb");
            tb.Text = "812";
            // Return in the code box looks the code up: the text is 'Allarme', the code, a colon
            // and a newline, then each text line followed by a newline.
            Invoca(f, "tbErrorCode_KeyDown", tb, new KeyEventArgs(Keys.Return));
            Assert.Equal("Allarme 812:\nRIGA UNO\nRIGA DUE\n", rtb.Text);

            // Codice non numerico: nessun testo
            tb.Text = "A12";
            // A code that does not parse as a number clears the text instead of showing an entry.
            Premi(Campo<ECS900Pulsante>(f, "btnOK"));
            Assert.Equal("", rtb.Text);

            Premi(Campo<ECS900Pulsante>(f, "btnExit"));
            Assert.False(f.Visible);
            f.Close();
            host.Close();

            // Finestra a se stante, senza padre: Exit la nasconde
            ECS900VisualizzaTestoAllarme g = new ECS900VisualizzaTestoAllarme();
            g.Show();
            Premi(Campo<ECS900Pulsante>(g, "btnExit"));
            Assert.False(g.Visible);
            g.Close();
        }

        [Fact]
        public void BandeMessaggi_UnaSottoLAltraChiuseAlTempoOAlClic()
        {
            Prepara("AutoCloseBands", "ONE");
            // The last argument is the band time in seconds: 3 gives a 3000 ms timer, and -1
            // leaves the timer off, so the band stays until it is clicked or closed. Bands stack
            // from the top, each one band height below the last, centred on a 1024-pixel width.
            ECS900MessaggioTemporaneo a = ECS900MessaggioTemporaneo.ECS900MessaggioAScomparsa("PRIMO", Color.Red, Color.White, 3);
            ECS900MessaggioTemporaneo b = ECS900MessaggioTemporaneo.ECS900MessaggioAScomparsa("SECONDO", Color.Cyan, Color.Black, -1);
            ECS900MessaggioTemporaneo c = ECS900MessaggioTemporaneo.ECS900MessaggioAScomparsa("TERZO", Color.Cyan, Color.Black, -1);
            Assert.Equal(0, a.Top);
            Assert.Equal(a.Height, b.Top);
            Assert.Equal(2 * a.Height, c.Top);
            Assert.Equal((1024 - a.Width) / 2, a.Left);
            Assert.Equal(3000, Campo<Timer>(a, "timer1").Interval);
            Assert.True(Campo<Timer>(a, "timer1").Enabled);
            Assert.False(Campo<Timer>(b, "timer1").Enabled);

            // Scaduto il tempo la banda si chiude e le altre salgono
            Invoca(a, "timer1_Tick", a, EventArgs.Empty);
            Assert.False(a.Visible);
            Assert.Equal(0, b.Top);

            // Con AutoCloseBands diverso da ALL il clic chiude solo quella banda
            Invoca(b, "frmMessaggioTemporaneo_MouseDown", b, Mouse(MouseButtons.Left, 5, 5));
            Assert.False(b.Visible);
            Assert.True(c.Visible);
            Assert.Equal(0, c.Top);

            // Con ALL il clic le chiude tutte
            ECS900MessaggioTemporaneo d = ECS900MessaggioTemporaneo.ECS900MessaggioAScomparsa("QUARTO", Color.Cyan, Color.Black, -1);
            // The ALL setting is written and the file reloaded before the click, so the click
            // reads it; d, opened after the other bands, is closed too.
            CWinvisConfigFile.ECS900AddElementToWinvisConfigFile("AutoCloseBands", "ALL");
            CWinvisConfigFile.ECS900LoadWinvisConfigFile();
            // The press comes from the band's label rather than from the form, and the same
            // handler still closes the bands.
            Invoca(c, "frmMessaggioTemporaneo_MouseDown", Campo<Label>(c, "label1"), Mouse(MouseButtons.Left, 5, 5));
            Assert.False(c.Visible);
            Assert.False(d.Visible);
        }

        [Fact]
        public void BandeMessaggi_DieciAlPiuStessoTestoRiusaLaBandaTempoZeroNessuna()
        {
            Prepara();
            // A time of 0 opens nothing and returns null.
            Assert.Null(ECS900MessaggioTemporaneo.ECS900MessaggioAScomparsa("ZERO", Color.Red, Color.White, 0));
            ECS900MessaggioTemporaneo primo = ECS900MessaggioTemporaneo.ECS900MessaggioAScomparsa("M0", Color.Red, Color.White, -1);
            for (int i = 1; i < 10; i++)
                Assert.NotNull(ECS900MessaggioTemporaneo.ECS900MessaggioAScomparsa("M" + i, Color.Red, Color.White, -1));
            // Ten bands, M0 to M9, fill every slot, so an eleventh text gets null.
            Assert.Null(ECS900MessaggioTemporaneo.ECS900MessaggioAScomparsa("M10", Color.Red, Color.White, -1));
            // Asking again for text M0 returns its existing band instead of a new one, and M9
            // keeps the tenth slot, nine band heights down.
            Assert.Same(primo, ECS900MessaggioTemporaneo.ECS900MessaggioAScomparsa("M0", Color.Yellow, Color.Black, -1));
            Assert.Equal(9 * primo.Height, ECS900MessaggioTemporaneo.ECS900MessaggioAScomparsa("M9", Color.Red, Color.White, -1).Top);
            ECS900MessaggioTemporaneo.ECS900ChiudiMessaggiTemporaneiAttivi(null);
            Assert.False(primo.Visible);
        }

        // Apre la finestra modale e, appena mostrata, annota se l'icona si vede e preme il pulsante indicato.
        static bool m_bIconaVisibile;
        /// <summary>
        /// The callback runs once the modal box is open: it records whether the icon box is visible
        /// and presses the named button, and that press ends Show with the button's result.
        /// </summary>
        static DialogResult Rispondi(Func<DialogResult> Mostra, string sPulsante)
        {
            using (QuandoAperta<ECS900MsgBox>(box =>
            {
                m_bIconaVisibile = Campo<PictureBox>(box, "pbIcona").Visible;
                Premi(Campo<ECS900Pulsante>(box, sPulsante));
            }))
                return Mostra();
        }

        [Fact]
        public void MsgBox_RestituisceIlPulsantePremutoConOgniIconaEDaUnoATrePulsanti()
        {
            Assert.Equal(DialogResult.OK, Rispondi(() => ECS900MsgBox.Show("Testo"), "btn0"));
            // The box is one static instance, read here after the first Show, and the later
            // assertions on title, text and icon read it again after further calls.
            ECS900MsgBox box = (ECS900MsgBox)typeof(ECS900MsgBox).GetField("m_pMsgBox", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            Assert.False(m_bIconaVisibile);
            Assert.Equal("Testo", Campo<Label>(box, "Testo").Text);

            // Results as asserted per layout: YesNo btn1 gives Yes, OKCancel btn1 gives OK,
            // YesNoCancel btn2 gives Cancel, AbortRetryIgnore btn0 gives Abort and RetryCancel
            // btn0 gives Retry. An icon argument makes the icon box visible with an image, and a
            // call without one leaves it hidden.
            Assert.Equal(DialogResult.Yes, Rispondi(() => ECS900MsgBox.Show("Sicuro?", "Domanda", MessageBoxButtons.YesNo, MessageBoxIcon.Question), "btn1"));
            Assert.True(m_bIconaVisibile);
            Assert.NotNull(Campo<PictureBox>(box, "pbIcona").Image);
            Assert.Equal("Domanda", box.Titolo.Text);
            // Chiusa dalla casella di chiusura dopo quel Si', restituisce Cancel
            using (QuandoAperta<ECS900MsgBox>(b => b.Close()))
                Assert.Equal(DialogResult.Cancel, ECS900MsgBox.Show("Sicuro?", "Domanda", MessageBoxButtons.YesNo));
            Assert.Equal(DialogResult.OK, Rispondi(() => ECS900MsgBox.Show("t", "c", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk), "btn1"));
            Assert.Equal(DialogResult.Cancel, Rispondi(() => ECS900MsgBox.Show("t", "c", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation), "btn2"));
            Assert.Equal(DialogResult.Abort, Rispondi(() => ECS900MsgBox.Show("t", "c", MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Hand), "btn0"));
            Assert.Equal(DialogResult.Retry, Rispondi(() => ECS900MsgBox.Show("t", "c", MessageBoxButtons.RetryCancel), "btn0"));
            Assert.False(m_bIconaVisibile);
            Assert.Equal(DialogResult.OK, Rispondi(() => ECS900MsgBox.Show("t", "c"), "btn0"));
        }

        [Fact]
        public void RipetizionePP_MostraIDatiDeiDueProgrammiDietroIlPermesso()
        {
            Prepara();
            // Data for two programs: index 0 and index 1 of each array belong to the same program.
            Module1.NomePPRipetizione = new[] { "P1.PP", "P2.PP" };
            Module1.RPT = new[] { 3, 0 };
            Module1.DIC = new[] { 5, 1 };
            Module1.INI = new[] { 10, 20 };
            Module1.FIN = new[] { 90, 80 };
            ECS900VisualizzaRPT f = new ECS900VisualizzaRPT();
            Assert.False(f.ECS900RichiestaPermessoAvvioProcedura());
            Module1.LivelloPasswordAttuale = 20;
            Assert.True(f.ECS900RichiestaPermessoAvvioProcedura());

            f.Show();
            // One tick copies both programs' names and counters into the labels suffixed 0 and 1.
            Invoca(f, "tmrAggiornamento_Tick", f, EventArgs.Empty);
            Assert.Equal("P1.PP", Testo(f, "lblPPName0"));
            Assert.Equal("3", Testo(f, "lblRPTValue0"));
            Assert.Equal("90", Testo(f, "lblFINValue0"));
            Assert.Equal("P2.PP", Testo(f, "lblPPName1"));
            Assert.Equal("1", Testo(f, "lblDICValue1"));
            Assert.Equal("20", Testo(f, "lblINIValue1"));
            f.Close();
        }

        [Fact]
        public void BloccoTouch_CopreLoSchermoContaQuindiciSecondiPoiChiedeLoStato4()
        {
            // Bit 0 of StatoCNC is set; FormatoAmbienteRichiesto starts at -1 so the test can see
            // when the lock screen writes 4.
            Module1.StatoCNC = 1;
            Module1.FormatoAmbienteRichiesto = -1;
            ECS900DisableTouchScreen f = new ECS900DisableTouchScreen();
            f.Show();
            // The lock covers the whole 1024x768 screen and starts its count at 15 seconds.
            Assert.Equal(new Rectangle(0, 0, 1024, 768), f.Bounds);
            ECS900Label tempo = Campo<ECS900Label>(f, "lblTempo");
            Assert.Equal("15\"", tempo.label1.Text);
            Assert.True(f.ECS900RestituisceAttivitaInCorso());

            // Bit 0 dello stato alzato: resta grigio; azzerato: diventa giallo
            Invoca(f, "DisableTimer_Tick", f, EventArgs.Empty);
            Assert.Equal("14\"", tempo.label1.Text);
            Assert.Equal(Color.Gray, f.BackColor);
            Module1.StatoCNC = 0;
            Invoca(f, "DisableTimer_Tick", f, EventArgs.Empty);
            Assert.Equal(Color.Yellow, f.BackColor);
            Assert.True(Campo<Timer>(f, "DisableTimer").Enabled);
            Assert.Equal(-1, Module1.FormatoAmbienteRichiesto);

            // Count: tick 1 gives 14, tick 2 gives 13, and thirteen more reach 0. The screen then
            // hides, reports no activity in progress and requests state 4.
            for (int i = 0; i < 13; i++) Invoca(f, "DisableTimer_Tick", f, EventArgs.Empty);
            Assert.False(f.ECS900RestituisceAttivitaInCorso());
            Assert.False(f.Visible);
            Assert.Equal(4, Module1.FormatoAmbienteRichiesto);
        }

        [Fact]
        public void InfoKeyCnc_MostraNumeroTipoERecordESiAggiornaDaSola()
        {
            Prepara();
            Module1.NumeroKeyCnc = 12;
            Module1.TipoKeyCnc = 3;
            Module1.RecordPPKeyCnc = "N10 G1 X5";
            ECS900InfoKeyCnc f = new ECS900InfoKeyCnc();
            f.Show();
            Assert.Equal("Numero", Testo(f, "lblMsgNumero"));

            // Automatic refresh uses a 500 ms timer; one tick copies number, type and part-program
            // record into labels, and turning it off stops the timer.
            f.ECS900AutoAggiorna(true);
            Timer t = Campo<Timer>(f, "tmrAggiorna");
            Assert.True(t.Enabled);
            Assert.Equal(500, t.Interval);
            Invoca(f, "tmrAggiorna_Tick", f, EventArgs.Empty);
            Assert.Equal("12", Testo(f, "lblNumero"));
            Assert.Equal("3", Testo(f, "lblTipo"));
            Assert.Equal("N10 G1 X5", Testo(f, "lblRecordPP"));
            f.ECS900AutoAggiorna(false);
            Assert.False(t.Enabled);
            f.Close();
        }

        [Fact]
        public void BloccoTouch_ContoAllaRovesciaLeggibileSulGrigioESulGiallo()
        {
            Module1.StatoCNC = 1;
            ECS900DisableTouchScreen f = new ECS900DisableTouchScreen();
            f.Show();
            ECS900Label tempo = Campo<ECS900Label>(f, "lblTempo");
            // A transparent label shows the form behind it, so the effective background is the
            // form's colour; the countdown colour must differ from it both on grey and after the
            // switch to yellow.
            Color Sfondo = tempo.BackColor == Color.Transparent ? f.BackColor : tempo.BackColor;
            Assert.NotEqual(Sfondo.ToArgb(), tempo.label1.ForeColor.ToArgb());
            Module1.StatoCNC = 0;
            Invoca(f, "DisableTimer_Tick", f, EventArgs.Empty);
            Sfondo = tempo.BackColor == Color.Transparent ? f.BackColor : tempo.BackColor;
            Assert.NotEqual(Sfondo.ToArgb(), tempo.label1.ForeColor.ToArgb());
            f.Close();
        }
    }
}
