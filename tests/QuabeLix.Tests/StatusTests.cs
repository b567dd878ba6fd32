/*
 * Tests the status controls of the CNC screen: the environment selector, the configurable menu,
 * the CNC info icon with its list of parts to reposition, the mode, state and statistics displays,
 * and the override, speed and RTS labels. Each test puts values into static Module1 fields and
 * drives a control through its handlers, its Aggiorna method or its timer tick. It then checks the
 * labels, visibility or command that result. Commands and mode keys also come back through
 * Module1, so the constructor resets those shared fields before each test. Dispose removes that
 * test's settings folder.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using QuabeLix;
using Xunit;
using static QuabeLix.Tests.Prova;

namespace QuabeLix.Tests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so the constructor and Dispose run around every
    /// single test. Each test therefore gets its own settings folder and freshly reset Module1
    /// fields.
    /// </summary>
    public class StatusTests : IDisposable
    {
        /// <summary>
        /// Made once per instance; the settings file WinvisConfig.xml is placed inside it, and
        /// Dispose deletes the folder with everything in it.
        /// </summary>
        readonly string dir = CartellaNuova();

        public StatusTests()
        {
            // Points the settings at a file in this test's folder before any control is built, so
            // settings written by one test are not read by another.
            FileImpostazioni(Path.Combine(dir, "WinvisConfig.xml"));
            // These Module1 fields are static and outlive each test, so a command, key or mode
            // left by an earlier test could satisfy a later assertion. The value -1 marks that no
            // command or key has arrived, and the protected-button test checks for exactly that
            // value.
            Module1.LivelloPasswordAttuale = 0;
            Module1.UltimoComandoRicevuto = -1;
            Module1.ModoCNC = 0;
            Module1.SottoModoJog = 0;
            Module1.ValoreStepJog = 0;
            Module1.ValoreStepVolantino = 0;
            Module1.UltimoTastoModo = -1;
            Module1.StatoTastoModo = 0;
            Module1.FormVisualizzazione = 0;
            Module1.GesFormAutomaticiCNC = 0;
            // An empty array means there are no parts to reposition when the info control first
            // updates.
            Module1.OrganiDaRiposizionare = new string[0];
            Module1.StatoCNC = 0;
        }

        public void Dispose() { Directory.Delete(dir, true); }

        /// <summary>
        /// Left button, one click, at (5, 5), wheel delta 0. It is the argument for every mouse
        /// handler invoked in this file.
        /// </summary>
        static readonly MouseEventArgs Mouse = new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0);

        // Pressione di un pulsante: click sulla faccia, poi rilascio (qui i gestori si chiamano direttamente)
        static void Premi(ECS900Pulsante b)
        {
            // The click comes first and the release second, each with the button as sender. The
            // menu tests check the delivered command and the hidden menu only after both have run.
            Invoca(b, "btnPulsante_Click", b, EventArgs.Empty);
            Invoca(b, "btnPulsante_MouseUp", b, Mouse);
        }

        // ---------------------------------------------------------------- selettore ambienti

        [Fact]
        public void SelettoreAmbienti_PulsantiLancianoILoroEventiEMostranoIlFormRegistrato()
        {
            // Each of the six buttons must raise its own event once, in pressing order. Pressing
            // Mu must also show the form registered with ECS900ImpostaHandleFormatoMU.
            ECS900SelettoreAmbienti s = new ECS900SelettoreAmbienti();
            List<string> ricevuti = new List<string>();
            s.EcsMuClick += (o, e) => ricevuti.Add("Mu");
            s.EcsPrgClick += (o, e) => ricevuti.Add("Prg");
            s.EcsPlcClick += (o, e) => ricevuti.Add("Plc");
            s.EcsCfgClick += (o, e) => ricevuti.Add("Cfg");
            s.EcsHelpClick += (o, e) => ricevuti.Add("Help");
            s.EcsOrologioClick += (o, e) => ricevuti.Add("Orologio");
            using (Form f = FormCon(s))
            using (Form mu = new Form())
            {
                s.ECS900ImpostaHandleFormatoMU(mu);
                foreach (string b in new[] { "btnAmbienteMu", "btnAmbientePrg", "btnAmbientePlc", "btnAmbienteCfg", "btnAmbienteHelp", "btnOrologio" })
                    Premi(Campo<ECS900Pulsante>(s, b));
                Assert.Equal(new[] { "Mu", "Prg", "Plc", "Cfg", "Help", "Orologio" }, ricevuti);
                Assert.True(mu.Visible);
            }
        }

        [Fact]
        public void SelettoreAmbienti_OrologioMostraLOra()
        {
            ECS900SelettoreAmbienti s = new ECS900SelettoreAmbienti();
            using (Form f = FormCon(s))
            {
                string testo = Campo<ECS900Pulsante>(s, "btnOrologio").TestoPulsante;
                // Only the first eight characters are parsed, as an hh:mm:ss time. A gap of under
                // 5 seconds from the current time of day allows for the delay between the control
                // writing the text and this check.
                TimeSpan ora = TimeSpan.Parse(testo.Substring(0, 8));
                Assert.True(Math.Abs((DateTime.Now.TimeOfDay - ora).TotalSeconds) < 5, testo);
            }
        }

        [Fact]
        public void SelettoreAmbienti_PulsanteMenuNascostoFinoARichiesta_AprelIlMenuConfigurabile()
        {
            ECS900SelettoreAmbienti s = new ECS900SelettoreAmbienti();
            bool evento = false;
            s.EcsMenuConfigurabileClick += (o, e) => evento = true;
            using (Form f = FormCon(s))
            {
                ECS900Pulsante btnMenu = Campo<ECS900Pulsante>(s, "btnMenu");
                // The menu button stays hidden until ECS900MostraPulsanteMenuConfigurabile is
                // called, while Help is visible from the start.
                Assert.False(btnMenu.Visible);
                Assert.True(Campo<ECS900Pulsante>(s, "btnAmbienteHelp").Visible);
                s.ECS900MostraPulsanteMenuConfigurabile();
                Assert.True(btnMenu.Visible);
                Premi(btnMenu);
                // The menu that the button opens is held in the selector's pMenuConf field; the
                // test closes it explicitly at the end.
                ECS900MenuConfigurabile menu = Campo<ECS900MenuConfigurabile>(s, "pMenuConf");
                Assert.True(menu.Visible);
                Assert.True(evento);
                menu.Close();
            }
        }

        // ---------------------------------------------------------------- menu configurabile

        [Fact]
        public void MenuConfigurabile_Mostra21Pulsanti_IlPremutoConsegnaIlComandoESiNasconde()
        {
            // The menu is built with its parent form and an empty string, and the parent is shown
            // before the menu.
            using (Form padre = new Form())
            using (ECS900MenuConfigurabile m = new ECS900MenuConfigurabile(padre, ""))
            {
                padre.Show();
                m.Show();
                FlowLayoutPanel flp = Campo<FlowLayoutPanel>(m, "flpMenuContainer");
                // Exactly 21 visible 67 x 67 buttons are expected. The next check requires each
                // button's bounds to lie fully inside the container's client area.
                Assert.Equal(21, flp.Controls.OfType<ECS900Pulsante>().Count(b => b.Visible && b.Size == new Size(67, 67)));
                Assert.True(flp.Controls.OfType<ECS900Pulsante>().All(b => flp.ClientRectangle.Contains(b.Bounds))); // nessuno tagliato
                Premi(Campo<ECS900Pulsante>(m, "btnInfoProgram"));
                // A plain menu command lands in UltimoComandoRicevuto and hides the menu at once,
                // unlike the CAMTORNI choice in the next test.
                Assert.Equal((int)ECS900Pulsante.eComandiDaEseguire.PRG_INFOPROGRAM, Module1.UltimoComandoRicevuto);
                Assert.False(m.Visible);
            }
        }

        [Fact]
        public void MenuConfigurabile_SceltaCamtorniConsegnataENascostaAlTick()
        {
            using (Form padre = new Form())
            using (ECS900MenuConfigurabile m = new ECS900MenuConfigurabile(padre, ""))
            {
                m.Show();
                // A tick with no choice made leaves the menu open.
                Invoca(m, "tmrAggiornamento_Tick", m, EventArgs.Empty);
                Assert.True(m.Visible);
                Premi(Campo<ECS900Pulsante>(m, "btnSimulazioneCT"));
                Assert.Equal((int)ECS900Pulsante.eComandiDaEseguire.CAMTORNI_SIMULAZIONE, Module1.UltimoComandoRicevuto);
                // After the CAMTORNI simulation press the command is already delivered, but the
                // menu stays open until this next tick hides it.
                Invoca(m, "tmrAggiornamento_Tick", m, EventArgs.Empty);
                Assert.False(m.Visible);
            }
        }

        [Fact]
        public void MenuConfigurabile_PulsanteProtettoRifiutaSottoIlSuoLivello()
        {
            using (Form padre = new Form())
            using (ECS900MenuConfigurabile m = new ECS900MenuConfigurabile(padre, ""))
            {
                m.Show();
                ECS900Pulsante testAssi = Campo<ECS900Pulsante>(m, "btnTestAssi");
                // At password level 0 the protected Test Assi button delivers nothing, so the
                // command stays at the -1 set by the constructor. Once the level is raised to the
                // customer password level, the same press goes through.
                Premi(testAssi);
                Assert.Equal(-1, Module1.UltimoComandoRicevuto);
                Module1.LivelloPasswordAttuale = Convert.ToInt16(CUtility.ECS900GetCustomerPwdLevel());
                Premi(testAssi);
                Assert.Equal((int)ECS900Pulsante.eComandiDaEseguire.CFG_TESTASSI, Module1.UltimoComandoRicevuto);
            }
        }

        // ---------------------------------------------------------------- info CNC

        [Fact]
        public void InfoCNC_SiCostruisceConIconaEIlSuoTimerApreLaListaDegliOrganiDaRiposizionare()
        {
            Module1.OrganiDaRiposizionare = new string[0];
            ECS900InfoCNC i = new ECS900InfoCNC();
            using (Form f = FormCon(i))
            {
                // The icon image must be 69 x 71.
                Assert.Equal(new Size(69, 71), Campo<PictureBox>(i, "pictureBox1").Image.Size);
                i.ECS900VisualizzaListaOrganiDaRiposizionare(true);
                // With the list enabled but no parts to reposition, an update leaves the list
                // hidden.
                i.Aggiorna();
                ECS900ListaOrganiDaRiposizionare lista = Campo<ECS900ListaOrganiDaRiposizionare>(i, "pfRip");
                Assert.False(lista.Visible);
                Module1.OrganiDaRiposizionare = new[] { "X", "MAGAZZINO" };
                // The list appears without another explicit Aggiorna once parts are listed, so the
                // test polls for visibility instead of asserting at once. The list box then holds
                // the names in the same order.
                Attendi(() => lista.Visible);
                Assert.True(lista.Visible);
                Assert.Equal(new[] { "X", "MAGAZZINO" }, Campo<ListBox>(lista, "lbOrgani").Items.Cast<string>());
                i.ECS900VisualizzaListaOrganiDaRiposizionare(false);
            }
        }

        [Fact]
        public void InfoCNC_RiapreSoloConMenoOrganiOConRichiestaDelCnc()
        {
            ECS900InfoCNC i = new ECS900InfoCNC();
            using (Form f = FormCon(i))
            {
                i.ECS900VisualizzaListaOrganiDaRiposizionare(true);
                ECS900ListaOrganiDaRiposizionare lista = Campo<ECS900ListaOrganiDaRiposizionare>(i, "pfRip");
                Module1.OrganiDaRiposizionare = new[] { "X", "Y" };
                // Two parts open the list. OK hides it, and a later update with the same two parts
                // keeps it closed.
                i.Aggiorna();
                Premi(Campo<ECS900Pulsante>(lista, "btnOk"));
                Assert.False(lista.Visible);
                i.Aggiorna();
                Assert.False(lista.Visible);
                // A CNC request value of 150 reopens the list even though the parts have not
                // changed.
                Module1.GesFormAutomaticiCNC = 150;
                i.Aggiorna();
                Assert.True(lista.Visible);
                // Chiusa dall'operatore si nasconde e si riapre
                lista.Close();
                // Closing by the operator only hides the list, because the same instance shows
                // again. It reopens here because the count drops from two parts to one.
                Module1.GesFormAutomaticiCNC = 0;
                Module1.OrganiDaRiposizionare = new[] { "Y" };
                i.Aggiorna();
                Assert.True(lista.Visible);
                i.ECS900VisualizzaListaOrganiDaRiposizionare(false);
            }
        }

        // ---------------------------------------------------------------- modo CNC, stati, statistiche

        [Fact]
        public void ModoCNCAttivo_MostraModoSottomodiStepEVolantinoDalCnc()
        {
            ECS900VisualizzaModoCNCAttivo v = new ECS900VisualizzaModoCNCAttivo();
            using (Form f = FormCon(v))
            {
                // Sets the mode word, the jog sub-mode and the two step sizes. Steps are shown
                // with three decimals, so 0.01 becomes "0.010" and 0.1 becomes "0.100".
                Module1.ModoCNC = 0x308;
                Module1.SottoModoJog = 5;
                Module1.ValoreStepJog = 0.01;
                Module1.ValoreStepVolantino = 0.1;
                v.Aggiorna();
                Assert.Equal("JOG", v.lblModo.label1.Text);
                Assert.Equal("CNT.EXE", v.lblSottoModi.label1.Text);
                Assert.Equal("0.010", Testo(v, "lblValoreStep"));
                Assert.Equal("0.100", Testo(v, "lblValoreStepVolantino"));
                // Checked by reference: each picture box must show the very bitmap held in the
                // control's field.
                Assert.Same(Campo<Bitmap>(v, "pRapido"), Campo<PictureBox>(v, "pbRapidoLavoro").BackgroundImage);
                Assert.Same(Campo<Bitmap>(v, "pVelocita"), Campo<PictureBox>(v, "pbStepVelocita").BackgroundImage);
                Assert.Same(Campo<Bitmap>(v, "pVol"), Campo<PictureBox>(v, "pbVolantino").BackgroundImage);
            }
        }

        [Fact]
        public void ModoCNCAttivo_TocchiInvianoIlTastoAlCnc_RtgRestaLocale()
        {
            ECS900VisualizzaModoCNCAttivo v = new ECS900VisualizzaModoCNCAttivo();
            using (Form f = FormCon(v))
            {
                // A press on the handwheel picture sends key 5 with state 1. The release sets the
                // state back to 0 but leaves the key at 5. The mode label then sends key 1.
                Invoca(v, "pbVolantino_MouseDown", v, Mouse);
                Assert.Equal(5, Module1.UltimoTastoModo);
                Assert.Equal(1, Module1.StatoTastoModo);
                Invoca(v, "pbVolantino_MouseUp", v, Mouse);
                Assert.Equal(0, Module1.StatoTastoModo);
                Invoca(v, "lblModo_ECS900MouseDown", v, Mouse);
                Assert.Equal(1, Module1.UltimoTastoModo);
                // RTG is handled locally. After its click and release the last key is still 1,
                // while the RTG state reads active and the label shows "RTG".
                Invoca(v, "lblRTG_ECS900Click", v, EventArgs.Empty);
                Invoca(v, "lblRTG_ECS900MouseUp", v, Mouse);
                Assert.Equal(1, Module1.UltimoTastoModo);
                Assert.True(v.RestitusceStatoRTGAttiva());
                Assert.Equal("RTG", Testo(v, "lblRTG"));
            }
        }

        [Fact]
        public void ModoCNCAttivo_NascostoDalBit40DelCnc()
        {
            ECS900VisualizzaModoCNCAttivo v = new ECS900VisualizzaModoCNCAttivo();
            using (Form f = FormCon(v))
            {
                // 0x40 sets bit 6 of the display word, and an update then hides the control;
                // clearing the bit shows it again.
                Module1.FormVisualizzazione = 0x40;
                v.Aggiorna();
                Assert.False(v.Visible);
                Module1.FormVisualizzazione = 0;
                v.Aggiorna();
                Assert.True(v.Visible);
            }
        }

        [Fact]
        public void StatiCNC_MostraGliStatiAccesiDellaParolaDiStato()
        {
            ECS900VisualizzaStatiCNC v = new ECS900VisualizzaStatiCNC();
            using (Form f = FormCon(v))
            {
                // 0x2002 has bits 1 and 13 set, and label lblN stands for bit N-1. So lbl2 reads
                // "BIT 1" in lime and lbl14 (bit 13) is lime, while lbl1 (bit 0, clear) stays dim
                // gray.
                Module1.StatoCNC = 0x2002;
                v.Aggiorna();
                Assert.Equal("BIT 1", Testo(v, "lbl2"));
                Assert.Equal(Color.Lime, Campo<ECS900Label>(v, "lbl2").label1.ForeColor);
                Assert.Equal(Color.Lime, Campo<ECS900Label>(v, "lbl14").label1.ForeColor);
                Assert.Equal(Color.DimGray, Campo<ECS900Label>(v, "lbl1").label1.ForeColor);
            }
        }

        [Fact]
        public void Statistiche_AggiornaMostraEFaGirareLeStatisticheDelCnc()
        {
            ECS900VisualizzaStatistiche v = new ECS900VisualizzaStatistiche();
            using (Form f = FormCon(v))
            {
                // The constructor does not reset this counter, so the test compares against the
                // value read just before the update. One Aggiorna must add exactly one.
                int prima = Module1.StatisticheEseguite;
                v.Aggiorna();
                Assert.True(Module1.StatisticheVisibili);
                Assert.Equal(prima + 1, Module1.StatisticheEseguite);
            }
        }

        // ---------------------------------------------------------------- override, speed, RTS

        [Fact]
        public void OverrideSpeedRts_MostranoIValoriCheIlLoroCodiceScrive()
        {
            ECS900Override o = new ECS900Override();
            // The properties are set before the controls are placed on the form. The secondary
            // spindle type gives the "S2%" label, and the speed label shows StringaIniziale
            // unchanged.
            o.TipoOverride = ECS900Override.eTipoOverride.SPEED_SECONDARY_SPINDLE;
            ECS900Speed s = new ECS900Speed();
            s.StringaIniziale = "S1";
            ECS900RTSAttivo r = new ECS900RTSAttivo();
            using (Form f = FormCon(o, s, r))
            {
                Assert.Equal("S2%", o.label1.Text);
                Assert.Equal("100", o.label2.Text);
                Assert.Equal("S1", s.label1.Text);
                Assert.Equal("RTSON", Testo(r, "label1"));
            }
        }
    }
}
