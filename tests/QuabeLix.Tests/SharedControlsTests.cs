/*
 * Checks the shared building-block controls. For ECS900Pulsante it covers text and font sizing per
 * size class, click and CNC command dispatch, password blocking, and relaying of mouse events from
 * its inner button. It also checks event relaying from ECS900Label, filling and selection notices
 * in ECS900ListView, and the language selector with the CGestioneMessaggi message tables. Controls
 * sit in a shown form so their Load runs, and the protected On... methods of their inner controls
 * are invoked by reflection to stand for the user. Tests that change the static current language
 * restore ITALIANO in a finally block, because other tests read that shared value.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using QuabeLix;
using Xunit;
using static QuabeLix.Tests.Prova;

namespace QuabeLix.Tests
{
    public class SharedControlsTests
    {
        [Fact]
        public void Pulsante_MostraIlTestoInOgniClasseDiDimensione()
        {
            ECS900Pulsante p = new ECS900Pulsante();
            using (Form f = FormCon(p))
            {
                // The first child control is the inner Button that shows the text and takes the
                // clicks.
                Button faccia = (Button)p.Controls[0];
                var grandezze = new List<float>();
                foreach (ECS900Pulsante.eDimensione d in new[] { ECS900Pulsante.eDimensione.PICCOLO, ECS900Pulsante.eDimensione.MEDIO, ECS900Pulsante.eDimensione.NORMALE })
                {
                    // The size class is set before the text each time, and the font size is
                    // recorded per class.
                    p.DimensionePulsante = d;
                    p.TestoPulsante = "Conferma";
                    Assert.Equal("Conferma", faccia.Text);
                    Assert.True(faccia.Visible);
                    grandezze.Add(faccia.Font.SizeInPoints);
                }
                // Classi piu' grandi, caratteri piu' grandi
                Assert.True(grandezze[0] < grandezze[1] && grandezze[1] < grandezze[2]);
                // Un pulsante a icona non ha testo; il testo cambia anche a pulsante visibile
                p.TestoPulsante = null;
                // A null text shows as an empty string on the button.
                Assert.Equal("", faccia.Text);
            }
        }

        [Fact]
        public void Pulsante_PremutoLanciaECS900ClickEConsegnaIlComandoAlCNC()
        {
            ECS900Pulsante p = new ECS900Pulsante();
            using (Form f = FormCon(p))
            {
                Button faccia = (Button)p.Controls[0];
                int clicks = 0;
                object mittente = null;
                p.ECS900Click += (s, e) => { clicks++; mittente = s; };

                // Resetting to -1 makes the following assertion prove that this click delivered
                // the command.
                Module1.UltimoComandoRicevuto = -1;
                p.ComandoDaEseguire = ECS900Pulsante.eComandiDaEseguire.RTGZOOMTUTTO;
                faccia.PerformClick();
                Assert.Equal(1, clicks);
                // ECS900Click carries the ECS900Pulsante itself as sender, not the inner button.
                Assert.Same(p, mittente);
                Assert.Equal((int)ECS900Pulsante.eComandiDaEseguire.RTGZOOMTUTTO, Module1.UltimoComandoRicevuto);

                // FREE_CUSTOM_USE: il click va solo a chi ospita il pulsante
                Module1.UltimoComandoRicevuto = -1;
                // With FREE_CUSTOM_USE the click is still raised, but no command reaches the CNC.
                p.ComandoDaEseguire = ECS900Pulsante.eComandiDaEseguire.FREE_CUSTOM_USE;
                faccia.PerformClick();
                Assert.Equal(2, clicks);
                Assert.Equal(-1, Module1.UltimoComandoRicevuto);

                // Protetto da password, sotto il livello richiesto: nessun click, nessun comando
                FileImpostazioni();
                Module1.LivelloPasswordAttuale = 0;
                p.ECS900IdentificationControlString = "DEBUG_PLC";
                p.ECS900PasswordLockable = true;
                p.ComandoDaEseguire = ECS900Pulsante.eComandiDaEseguire.PLC_LOGICA_PLC;
                faccia.PerformClick();
                // The refusal opens a temporary message, which is closed here so no visible form
                // is left behind.
                ECS900MessaggioTemporaneo.ECS900ChiudiMessaggiTemporaneiAttivi(null);
                Assert.Equal(2, clicks);
                Assert.Equal(-1, Module1.UltimoComandoRicevuto);
            }
        }

        [Fact]
        public void Pulsante_RilanciaMouseDownEMouseUpConPulsanteEPosizione()
        {
            ECS900Pulsante p = new ECS900Pulsante();
            using (Form f = FormCon(p))
            {
                MouseEventArgs giu = null, su = null;
                p.ECS900MouseDown += (s, e) => giu = e;
                p.ECS900MouseUp += (s, e) => su = e;
                // Mouse-down and mouse-up on the inner button are relayed with their button and
                // position unchanged.
                Invoca(p.Controls[0], "OnMouseDown", Mouse(MouseButtons.Middle, 5, 7));
                Invoca(p.Controls[0], "OnMouseUp", Mouse(MouseButtons.Left, 6, 8));
                Assert.Equal(MouseButtons.Middle, giu.Button);
                Assert.Equal(new Point(5, 7), giu.Location);
                Assert.Equal(new Point(6, 8), su.Location);
            }
        }

        [Fact]
        public void Label_RilanciaClickEMouseDownDellaLabelInterna()
        {
            ECS900Label l = new ECS900Label();
            using (Form f = FormCon(l))
            {
                int clicks = 0;
                MouseEventArgs giu = null;
                l.ECS900Click += (s, e) => clicks++;
                l.ECS900MouseDown += (s, e) => giu = e;
                l.label1.Text = "AUTO";
                // A click on the inner label raises ECS900Click, and its mouse-down is relayed
                // with the location 3,4.
                Tocca(l.label1);
                Invoca(l.label1, "OnMouseDown", Mouse(MouseButtons.Left, 3, 4));
                Assert.Equal(1, clicks);
                Assert.Equal(new Point(3, 4), giu.Location);
            }
        }

        [Fact]
        public void ListView_SiRiempieESegnalaLaRigaSelezionata()
        {
            ECS900ListView lista = new ECS900ListView();
            using (Form f = FormCon(lista))
            {
                lista.lwLista.View = View.List;
                // A 1×10 array with counts 1 and 10 is expected to yield ten items, item 4 reading
                // "Tipo 4".
                string[,] voci = new string[1, 10];
                for (int i = 0; i < 10; i++) voci[0, i] = "Tipo " + i;
                lista.ECS900CompilaLista(new[] { "1", "2" }, voci, 1, 10);
                Assert.Equal(10, lista.lwLista.Items.Count);
                Assert.Equal("Tipo 4", lista.lwLista.Items[4].Text);

                int scelta = -1;
                lista.ECS900lwLista_MouseClick += () => scelta = lista.lwLista.SelectedIndices[0];
                // Selecting row 4 and then clicking makes the handler read index 4.
                lista.lwLista.Items[4].Selected = true;
                Invoca(lista.lwLista, "OnMouseClick", Mouse(MouseButtons.Left, 10, 10));
                Assert.Equal(4, scelta);
            }
        }

        [Fact]
        public void ListView_ClickSenzaRigaSelezionataNonAvvisa()
        {
            ECS900ListView lista = new ECS900ListView();
            using (Form f = FormCon(lista))
            {
                lista.ECS900CompilaLista(new[] { "1" }, new string[,] { { "a", "b" } }, 1, 2);
                int avvisi = 0;
                // The handler reads SelectedIndices[0], which throws on an empty selection, so a
                // wrongly raised notice would also fail the test.
                lista.ECS900lwLista_MouseClick += () => { avvisi++; int i = lista.lwLista.SelectedIndices[0]; };
                // Nothing is selected, so the click must not raise the notice.
                Invoca(lista.lwLista, "OnMouseClick", Mouse(MouseButtons.Left, 200, 190));
                Assert.Equal(0, avvisi);
            }
        }

        [Fact]
        public void SelettoreLingue_ElencaLeLingueEImpostaQuellaCliccata()
        {
            try
            {
                CGestioneMessaggi.ECS900LinguaImpostata = "ITALIANO";
                DORDANOR900LanguagesListSelector sel = new DORDANOR900LanguagesListSelector();
                using (Form f = FormCon(sel))
                {
                    ListView lista = Campo<ListView>(sel, "lbLanguages");
                    // Two languages are listed, with the current one first.
                    Assert.Equal(2, lista.Items.Count);
                    Assert.Equal("ITALIANO", lista.Items[0].Text);
                    Assert.Equal("ENGLISH", lista.Items[1].Text);

                    CGestioneMessaggi m = new CGestioneMessaggi();
                    // Loading INFOORIGINI returns a table ID, and message 2801 reads "Origini" in
                    // Italian.
                    int idPrima = m.ECS900LoadMessages("ECS900", "INFOORIGINI");
                    Assert.Equal("Origini", m.ECS900ReadMessage(idPrima, 2801));

                    // Selecting English and clicking the list makes ENGLISH the current language.
                    lista.Items[1].Selected = true;
                    Tocca(lista);
                    Assert.Equal("ENGLISH", CGestioneMessaggi.ECS900LinguaImpostata);

                    // Il prossimo caricamento legge la nuova lingua; i testi gia' caricati restano
                    int id = m.ECS900LoadMessages("ECS900", "INFOORIGINI");
                    // A new load reads the English text, while the ID loaded earlier keeps its
                    // Italian text.
                    Assert.Equal("Origins", m.ECS900ReadMessage(id, 2801));
                    Assert.Equal("Origini", m.ECS900ReadMessage(idPrima, 2801));
                }
            }
            finally
            {
                // The current language is static, so it is restored even when an assertion fails.
                CGestioneMessaggi.ECS900LinguaImpostata = "ITALIANO";
            }
        }

        [Fact]
        public void Messaggi_OgniLinguaHaITestiLetti_IDMaiCaricatoENumeroMancante()
        {
            try
            {
                // The same checks run once for every configured language.
                foreach (string lingua in CGestioneMessaggi.ECS900LingueConfigurate)
                {
                    CGestioneMessaggi.ECS900LinguaImpostata = lingua;
                    CGestioneMessaggi m = new CGestioneMessaggi();
                    int id = m.ECS900LoadMessages("ECS900", "VISALLARMI");
                    // Numeri letti dal codice: titolo 922, intestazioni allarmi, pulsanti RTG, conferma/annulla
                    foreach (int n in new[] { 922, 2716, 2758, 2832, 2840, 2915, 2950, 2966, 2968, 2999, 3000 })
                        Assert.NotEqual("", m.ECS900ReadMessage(id, n));
                    // Chi legge senza caricare (ID 0) riceve i testi della lingua impostata
                    Assert.Equal(m.ECS900ReadMessage(id, 2999), new CGestioneMessaggi().ECS900ReadMessage(0, 2999));
                    // Number 1 has no text, and reading it returns an empty string.
                    Assert.Equal("", m.ECS900ReadMessage(id, 1));
                }
            }
            finally
            {
                // Restores the shared language for the other tests.
                CGestioneMessaggi.ECS900LinguaImpostata = "ITALIANO";
            }
        }
    }
}
