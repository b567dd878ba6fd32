/*
 * Tests the tool, origin and G/M function cells of the status bar and the panels they open.
 * Clicking a cell opens its panel as a child of the host form, where Figlio finds it by type. A
 * panel's buttons deliver a command into UltimoComandoRicevuto, some of them also close the panel,
 * and a further click on the cell toggles it. Panels refresh from the Module1 tool, origin and
 * function fields through their timer tick, which the tests call directly after setting those
 * fields. There is no per-test setup here, so each test begins with Azzera.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using QuabeLix;
using Xunit;
using static QuabeLix.Tests.Prova;

namespace QuabeLix.Tests
{
    public class ToolsOriginsTests
    {
        // File delle impostazioni nuovo e stato utensili/origini/funzioni del CNC azzerato
        static void Azzera()
        {
            FileImpostazioni();
            // These Module1 fields are static and would carry one test's tool, origin and function
            // values into the next; -1 marks that no command has been delivered.
            Module1.LivelloPasswordAttuale = 0;
            Module1.UltimoComandoRicevuto = -1;
            Module1.CorrettoreAttivo = 0;
            Module1.LunghezzaUtensile = Module1.SecondaLunghezzaUtensile = Module1.RaggioUtensile = 0;
            Module1.QuadranteUtensile = Module1.TipoUtensileAttuale = 0;
            // An empty table with four columns per origin, the same width as the 2 x 4 table in
            // the list test. FunzioniGAttive gets five slots, one per G cell.
            Module1.TabellaOrigini = new double[0, 4];
            Module1.FunzioniGAttive = new short[5];
            Module1.FunzioneMAttiva = Module1.FunzioneMMandrino = Module1.FunzioneMGamma = 0;
        }

        // Qui il form ospite e' piu' grande (900 x 500)
        static Form FormCon(Control c) { return Mostra(new Form { Width = 900, Height = 500 }, c); }

        /// <summary>
        /// Single throws unless exactly one child of type T exists, so a second panel of the same
        /// type opened on the form fails the test.
        /// </summary>
        static T Figlio<T>(Control c) where T : Control { return c.Controls.OfType<T>().Single(); }

        [Fact]
        public void UtensileMontato_ApreLaBarraUtensiliIcuiPulsantiConsegnanoIlComandoEChiudonoLaBarra()
        {
            Azzera();
            ECS900UtensileMontato t = new ECS900UtensileMontato();
            using (Form f = FormCon(t))
            {
                // The first click opens the tool bar as a child of the host form.
                Clic(t);
                ECS900InfoTools barra = Figlio<ECS900InfoTools>(f);
                Assert.True(barra.Visible);

                // The offset button delivers its command and hides the bar. Later clicks on the
                // cell show it and hide it again.
                Premi(barra, "btnModificaOffset");
                Assert.Equal((int)ECS900Pulsante.eComandiDaEseguire.TOOLMODIF_OFFSET_MCODE, Module1.UltimoComandoRicevuto);
                Assert.False(barra.Visible);

                Clic(t);
                Assert.True(barra.Visible);
                Clic(t);
                Assert.False(barra.Visible);
            }
        }

        [Fact]
        public void InfoTools_IlPrimoPulsanteApreIDatiDellUtensileMontatoLettiDalCNC()
        {
            Azzera();
            Module1.CorrettoreAttivo = 7;
            Module1.LunghezzaUtensile = 120.5;
            Module1.SecondaLunghezzaUtensile = 33.25;
            Module1.RaggioUtensile = 4;
            Module1.QuadranteUtensile = 3;
            // Type 1 selects the lathe layout: the lathe view button is shown and the milling one
            // hidden.
            Module1.TipoUtensileAttuale = 1;
            ECS900InfoTools barra = new ECS900InfoTools();
            using (Form f = FormCon(barra))
            {
                // Utensile da tornio: pulsanti da tornio
                ECS900Pulsante btnTornio = Campo<ECS900Pulsante>(barra, "btnVisualizzaUtensileAttualeLathe");
                Assert.True(btnTornio.Visible);
                Assert.False(Campo<ECS900Pulsante>(barra, "btnVisualizzaUtensileAttuale").Visible);
                // Il rilascio su un pulsante esce come ECS900MouseUp della barra
                MouseEventArgs rilascio = null;
                barra.ECS900MouseUp += (s, e) => rilascio = e;
                // The release is raised on the button's first inner control, and the bar must pass
                // it on as its own ECS900MouseUp.
                Invoca(Campo<ECS900Pulsante>(barra, "btnModificaUtensile").Controls[0], "OnMouseUp", Mouse(MouseButtons.Left));
                Assert.NotNull(rilascio);
                Premi(btnTornio);
                Assert.False(barra.Visible);
                Assert.Equal((int)ECS900Pulsante.eComandiDaEseguire.TOOLINFO_UTENSILE_ATTIVO_LATHE, Module1.UltimoComandoRicevuto);

                ECS900InfoToolMontato dati = Figlio<ECS900InfoToolMontato>(f);
                Assert.True(dati.Visible);
                // The tick reads the CNC values. Lengths and radius get three decimals, so 120.5
                // becomes "120.500" and 4 becomes "4.000", while the corrector and quadrant stay
                // plain integers. For a lathe tool, column 1 of the table has a positive width.
                Invoca(dati, "timer1_Tick", null, EventArgs.Empty);
                Assert.Equal("7", Campo<ECS900CorrettoreAttivo>(dati, "CorrettoreAttivo").label2.Text);
                Assert.Equal("120.500", Campo<ECS900LunghezzaUtensileMontato>(dati, "lblLunghezzaUtensile").label2.Text);
                Assert.Equal("33.250", Campo<ECS900LunghezzaUtensileMontato>(dati, "lblSecondaLunghezzaUtensile").label2.Text);
                Assert.Equal("4.000", Campo<ECS900RaggioUtensileMontato>(dati, "lblRaggioUtensile").label2.Text);
                Assert.Equal("3", Campo<ECS900QuadranteUtensileMontato>(dati, "lblQuadrante").label2.Text);
                TableLayoutPanel tabella = Campo<TableLayoutPanel>(dati, "tableLayoutPanel1");
                Assert.True(tabella.ColumnStyles[1].Width > 0);

                // Utensile da fresa: la colonna di seconda lunghezza e quadrante si chiude, e la
                // barra torna ai pulsanti da fresa
                Module1.TipoUtensileAttuale = 0;
                // With type 0 the tick shrinks column 1 to zero width.
                Invoca(dati, "timer1_Tick", null, EventArgs.Empty);
                Assert.Equal(0f, tabella.ColumnStyles[1].Width);
                // The lathe press hid the bar, so it is shown again. Its own tick then switches to
                // the milling buttons, with Preset shown and the L1O preset hidden.
                barra.Show();
                Invoca(barra, "timer1_Tick", null, EventArgs.Empty);
                Assert.False(btnTornio.Visible);
                Assert.True(Campo<ECS900Pulsante>(barra, "btnVisualizzaUtensileAttuale").Visible);
                Assert.True(Campo<ECS900Pulsante>(barra, "btnPreset").Visible);
                Assert.False(Campo<ECS900Pulsante>(barra, "btnPresetL1O").Visible);

                // Secondo clic: il pannello dei dati si chiude
                Premi(barra, "btnVisualizzaUtensileAttuale");
                Assert.False(dati.Visible);
            }
        }

        [Fact]
        public void CorrettoreAttivo_AggiornaMostraIlCorrettoreDelCNC()
        {
            Azzera();
            ECS900CorrettoreAttivo d = new ECS900CorrettoreAttivo();
            using (Form f = FormCon(d))
            {
                // "D" is the fixed prefix label.
                Assert.Equal("D", d.label1.Text);
                // Correttore 0 al primo aggiornamento: non resta il "1" di Load
                d.Aggiorna();
                Assert.Equal("0", d.label2.Text);
                // Each update writes CorrettoreAttivo into the value label as a plain integer.
                Module1.CorrettoreAttivo = 12;
                d.Aggiorna();
                Assert.Equal("12", d.label2.Text);
            }
        }

        [Fact]
        public void OrigineAttiva_IlPrimoClicApreLaBarraOriginiIcuiPulsantiConsegnanoIlComando()
        {
            Azzera();
            ECS900OrigineAttiva o = new ECS900OrigineAttiva();
            using (Form f = FormCon(o))
            {
                // "O" is the fixed prefix, and the bar opened by the click carries the title
                // "Origini".
                Assert.Equal("O", o.label1.Text);
                Clic(o);
                ECS900InfoOrigini barra = Figlio<ECS900InfoOrigini>(f);
                Assert.True(barra.Visible);
                Assert.Equal("Origini", barra.Text);

                // L'origine attiva consegna il comando e lascia la barra aperta
                Premi(barra, "btnMostraOrigineAttuale");
                Assert.Equal((int)ECS900Pulsante.eComandiDaEseguire.ORIGVIEW_ACTIVE_MCODE, Module1.UltimoComandoRicevuto);
                Assert.True(barra.Visible);
                // Modifica: consegna e chiude
                Premi(barra, "btnModificaOrigini");
                Assert.Equal((int)ECS900Pulsante.eComandiDaEseguire.ORIGMODIFY_MCODE, Module1.UltimoComandoRicevuto);
                Assert.False(barra.Visible);

                // After the modify press hid the bar, clicks on the cell toggle it again.
                Clic(o);
                Assert.True(barra.Visible);
                Clic(o);
                Assert.False(barra.Visible);
            }
        }

        [Fact]
        public void OrigineAttiva_IlPrimoClicMostraLaBarraAncheSeNascostaAllUltimoUso()
        {
            Azzera();
            // Primo uso: la barra si apre e si chiude, e le impostazioni la ricordano nascosta
            ECS900OrigineAttiva o1 = new ECS900OrigineAttiva();
            using (Form f1 = FormCon(o1))
            {
                Clic(o1);
                Clic(o1);
            }
            // Reloads the file after the first form's disposal, so the read sees the hidden state
            // saved by the open and close above.
            CWinvisConfigFile.ECS900LoadWinvisConfigFile();
            Assert.Equal("False", CWinvisConfigFile.ECS900ReadWinvisConfigFileElement("ORIGINS_INFO_BUTTONS", "Visible"));

            ECS900OrigineAttiva o2 = new ECS900OrigineAttiva();
            using (Form f2 = FormCon(o2))
            {
                // A new cell's first click still shows the bar, even though the saved state is
                // hidden.
                Clic(o2);
                Assert.True(Figlio<ECS900InfoOrigini>(f2).Visible);
            }
        }

        [Fact]
        public void ListaOrigini_MostraLeOriginiDelCNCEExitLaChiude()
        {
            Azzera();
            // Two origins of four values each.
            Module1.TabellaOrigini = new double[,] { { 1, 2, 3, 4 }, { -10.5, 0, 250.125, 90 } };
            DORDANOR900VisualizzaListaOrigini l = new DORDANOR900VisualizzaListaOrigini();
            using (Form f = FormCon(l))
            {
                ListView lista = Campo<ECS900ListView>(l, "m_lOrigini").lwLista;
                // Two origins give three items: item 0 and then one per origin. Each origin item
                // holds the origin index counted from 0, then its four values with three decimals,
                // separated by two spaces; for example, -10.5 becomes "-10.500".
                Assert.Equal(3, lista.Items.Count);
                Assert.Equal("0  1.000  2.000  3.000  4.000", lista.Items[1].Text);
                Assert.Equal("1  -10.500  0.000  250.125  90.000", lista.Items[2].Text);
                // Comparing top edges shows that each origin sits on its own row.
                Assert.True(lista.Items[1].Bounds.Top > lista.Items[0].Bounds.Top); // una riga per origine

                // The exit button hides the list without delivering any command.
                Premi(l, "dordaNor900Pulsante2");
                Assert.False(l.Visible);
                Assert.Equal(-1, Module1.UltimoComandoRicevuto);
            }
        }

        [Fact]
        public void FunzioniGEM_LaCellaApreIlPannelloConLeFunzioniAttiveDelCNC()
        {
            Azzera();
            // Five active G codes, then the active, spindle and gamma M functions.
            Module1.FunzioniGAttive = new short[] { 1, 17, 40, 71, 90 };
            Module1.FunzioneMAttiva = 8;
            Module1.FunzioneMMandrino = 3;
            Module1.FunzioneMGamma = 41;
            Panel pannello = new Panel { Dock = DockStyle.Fill };
            DORDANOR900VisualizzaFunzioneG g = new DORDANOR900VisualizzaFunzioneG();
            DORDANOR900VisualizzaFunzioneM m = new DORDANOR900VisualizzaFunzioneM();
            // Places the M cell 60 pixels down in the shared panel, below the G cell at the top.
            m.Top = 60;
            pannello.Controls.Add(g);
            pannello.Controls.Add(m);
            using (Form f = FormCon(pannello))
            {
                // I pannelli sono statici: si parte senza
                typeof(DORDANOR900VisualizzaFunzioneG).GetField("pfG", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
                typeof(DORDANOR900VisualizzaFunzioneM).GetField("pfM", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);

                Clic(g);
                ECS900InfoG infoG = Figlio<ECS900InfoG>(f);
                Assert.True(infoG.Visible);
                // The tick fills one cell per G code in the order of FunzioniGAttive, each
                // labelled "G". The cells sit inside the first control of the panel's first
                // control.
                Invoca(infoG, "timer1_Tick", null, EventArgs.Empty);
                Control stripG = infoG.Controls[0];
                var celleG = stripG.Controls[0].Controls.OfType<ECS900DoppiaLabel>().ToList();
                Assert.Equal(new[] { "1", "17", "40", "71", "90" }, celleG.Select(c => c.label2.Text));
                Assert.All(celleG, c => Assert.Equal("G", c.label1.Text));

                Clic(m);
                ECS900InfoM infoM = Figlio<ECS900InfoM>(f);
                Assert.True(infoM.Visible);
                // Changing the active M function just before the tick shows that the tick rereads
                // Module1. The cells come out as active, spindle and gamma: 9, 3 and 41.
                Module1.FunzioneMAttiva = 9;
                Invoca(infoM, "timer1_Tick", null, EventArgs.Empty);
                var celleM = infoM.Controls[0].Controls[0].Controls.OfType<ECS900DoppiaLabel>().Select(c => c.label2.Text);
                Assert.Equal(new[] { "9", "3", "41" }, celleM);

                // A second click on each cell hides its panel.
                Clic(m);
                Assert.False(infoM.Visible);
                Clic(g);
                Assert.False(infoG.Visible);
            }

            // Chiuso quel form, la cella su un altro form apre un pannello nuovo
            DORDANOR900VisualizzaFunzioneM m2 = new DORDANOR900VisualizzaFunzioneM();
            Panel pannello2 = new Panel();
            pannello2.Controls.Add(m2);
            using (Form f2 = FormCon(pannello2))
            {
                // The new panel opens as a child of the second form, where Figlio finds it.
                Clic(m2);
                Assert.True(Figlio<ECS900InfoM>(f2).Visible);
            }
        }
    }
}
