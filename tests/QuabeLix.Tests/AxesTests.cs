using System;
using System.Drawing;
using System.Windows.Forms;
using QuabeLix;
using Xunit;
using static QuabeLix.Tests.Prova;

namespace QuabeLix.Tests
{
    public class AxesTests
    {
        // Assi del CNC stand-in, tutti con quota 0, e file di configurazione nuovo
        static void AssiCnc(params string[] nomi)
        {
            // Every one of the MAX_ASSI slots is reset, not only the named ones, so values left by
            // an earlier test beyond the new count cannot show; slots past the names get a null
            // name.
            Module1.NumeroAssiConfigurati = nomi.Length;
            for (int i = 0; i < Module1.MAX_ASSI; i++)
            {
                Module1.NomeAsse[i] = i < nomi.Length ? nomi[i] : null;
                Module1.QuotaAsse[i] = 0;
                Module1.StatoAsse[i] = 0;
                Module1.LimiteNegativoAsse[i] = 0;
                Module1.LimitePositivoAsse[i] = 0;
                Module1.AsseDaFareSet[i] = false;
            }
            Array.Clear(Module1.QuotaDxAsse, 0, Module1.QuotaDxAsse.Length);
            Array.Clear(Module1.StatoDrive, 0, Module1.StatoDrive.Length);
            Module1.DecimaliQuote = 3;
            Module1.NumAssiQuote = 0;
            // Clears any error the index send would throw and the last index sent, so a test reads
            // -1 until a row is touched.
            Module1.ErroreInvioIndiceAsse = null;
            Module1.UltimoIndiceAsseSelezionato = -1;
            Module1.LivelloPasswordAttuale = 0;
            Module1.ModoCNC = 0;
            Module1.CncInRun = 0;
            Module1.CncInAlt = 0;
            Module1.GesFormAutomaticiCNC = 0;
            // A fresh settings file drops any order or visibility saved by the preset test.
            FileImpostazioni();
        }

        static ECS900QuotaAsse2[] Righe(ECS900VisualizzatoreQuoteAssiConfigurati2 v)
        {
            return Campo<ECS900QuotaAsse2[]>(v, "m_aQuotaAsse");
        }

        static string Testo(ECS900QuotaAsse2 riga, string etichetta)
        {
            return Campo<Label>(riga, etichetta).Text;
        }

        static int RigheVisibili(ECS900VisualizzatoreQuoteAssiConfigurati2 v)
        {
            int n = 0;
            foreach (ECS900QuotaAsse2 r in Righe(v))
                if (r != null && r.Visible) n++;
            return n;
        }

        static ECS900VisualizzatoreQuoteAssiConfigurati2 Visualizzatore()
        {
            ECS900VisualizzatoreQuoteAssiConfigurati2 v = new ECS900VisualizzatoreQuoteAssiConfigurati2();
            // The 416-pixel height fixes how many rows fit, which the scrolling test counts on.
            v.Size = new Size(530, 416);
            return v;
        }

        [Fact]
        public void Visualizzatore_UnaRigaPerAsseConNomeEQuotaLettiDalCNC()
        {
            AssiCnc("X", "Y", "Z");
            Module1.QuotaAsse[1] = -12.5;
            ECS900VisualizzatoreQuoteAssiConfigurati2 v = Visualizzatore();
            using (Form f = FormCon(v))
            {
                // With DecimaliQuote 3 values are shown with three decimals: -12.5 becomes
                // '-12.500'.
                v.AggiornaVisualizzazione();
                Assert.Equal(3, RigheVisibili(v));
                ECS900QuotaAsse2 y = Righe(v)[1];
                Assert.Equal("Y", Testo(y, "lblNomeAsseQuotePiccole"));
                Assert.Equal("-12.500", Testo(y, "lblValoreQuotaSx"));

                // Il ciclo dell'host rilegge le quote
                Module1.QuotaAsse[1] = 7.25;
                v.AggiornaVisualizzazione();
                Assert.Equal("7.250", Testo(y, "lblValoreQuotaSx"));
            }
        }

        [Fact]
        public void Visualizzatore_ToccoSullaQuotaAlternaRigheCompatteEGrandi()
        {
            AssiCnc("X", "Y");
            Module1.QuotaAsse[0] = 3;
            ECS900VisualizzatoreQuoteAssiConfigurati2 v = Visualizzatore();
            using (Form f = FormCon(v))
            {
                ECS900QuotaAsse2 x = Righe(v)[0];
                // Compact rows are 31 pixels high; a touch on the value switches to a 62-pixel row
                // showing the large panel, and a touch on the large value switches back.
                Assert.Equal(31, x.Height);
                Assert.True(Campo<TableLayoutPanel>(x, "pnlQuotePiccole").Visible);

                Tocca(Campo<Label>(x, "lblValoreQuotaSx"));
                v.AggiornaVisualizzazione();
                Assert.Equal(62, x.Height);
                Assert.True(Campo<TableLayoutPanel>(x, "pnlQuoteGrandi").Visible);
                Assert.False(Campo<TableLayoutPanel>(x, "pnlQuotePiccole").Visible);
                Assert.Equal("3.000", Testo(x, "lblQuotaAsse"));

                Tocca(Campo<Label>(x, "lblQuotaAsse"));
                Assert.Equal(31, x.Height);
                // Col tipo di quota destra di partenza la riga torna con nome e quote
                Assert.True(Campo<TableLayoutPanel>(x, "pnlQuotePiccole").Visible);
            }
        }

        static void Scegli(ECS900VisualizzatoreQuoteAssiConfigurati2 v, int voce)
        {
            ECS900ListView lista = Campo<ECS900ListView>(v, "plista");
            lista.lwLista.SelectedItems.Clear();
            lista.lwLista.Items[voce].Selected = true;
            Invoca(lista.lwLista, "OnMouseClick", Mouse(MouseButtons.Left, 5, 5));
        }

        [Fact]
        public void Visualizzatore_IlTipoSceltoNellaListaCambiaLaQuotaDestraDiOgniRiga()
        {
            AssiCnc("X", "Y");
            // The right-hand value is read from QuotaDxAsse by axis and value type; the starting
            // type is the axis order number, so Y shows 2.000.
            Module1.QuotaDxAsse[0, (int)ECS900Def.eTipoQuota.eNumeroOrdineAsse] = 1;
            Module1.QuotaDxAsse[1, (int)ECS900Def.eTipoQuota.eNumeroOrdineAsse] = 2;
            Module1.QuotaDxAsse[0, (int)ECS900Def.eTipoQuota.eErroreDelloStandard] = 0.01;
            Module1.QuotaDxAsse[1, (int)ECS900Def.eTipoQuota.eErroreDelloStandard] = -0.02;
            ECS900VisualizzatoreQuoteAssiConfigurati2 v = Visualizzatore();
            using (Form f = FormCon(v))
            {
                v.AggiornaVisualizzazione();
                Assert.Equal("2.000", Testo(Righe(v)[1], "lblValoreQuotaDx"));

                // Touching a right-hand value opens a list of ten value types, with item 1 being
                // the standard error.
                Tocca(Campo<Label>(Righe(v)[0], "lblValoreQuotaDx"));
                ECS900ListView lista = Campo<ECS900ListView>(v, "plista");
                Assert.True(lista.Visible);
                Assert.Equal(10, lista.lwLista.Items.Count);
                Assert.Equal("Errore dello standard", lista.lwLista.Items[1].Text);

                // Choosing item 1 changes every row, not only the touched one: 0.01 and -0.02 show
                // as 0.010 and -0.020.
                Scegli(v, 1);
                v.AggiornaVisualizzazione();
                Assert.Equal("0.010", Testo(Righe(v)[0], "lblValoreQuotaDx"));
                Assert.Equal("-0.020", Testo(Righe(v)[1], "lblValoreQuotaDx"));
                // La lista si chiude con la scelta: il tocco sulla quota torna ad alternare le righe
                Assert.False(lista.Visible);
                Tocca(Campo<Label>(Righe(v)[0], "lblValoreQuotaSx"));
                Assert.Equal(62, Righe(v)[0].Height);
            }
        }

        [Fact]
        public void Visualizzatore_StatoELimitiDellAssePrendonoIlPostoDelleQuote()
        {
            AssiCnc("X");
            // 0x21 is shown in the status view as '0x' followed by eight hex digits.
            Module1.StatoAsse[0] = 0x21;
            Module1.LimiteNegativoAsse[0] = -10;
            Module1.LimitePositivoAsse[0] = 250.5;
            ECS900VisualizzatoreQuoteAssiConfigurati2 v = Visualizzatore();
            using (Form f = FormCon(v))
            {
                ECS900QuotaAsse2 x = Righe(v)[0];
                Tocca(Campo<Label>(x, "lblValoreQuotaDx"));
                // Item 4 replaces the values with the axis status view and item 5 with the limits
                // view, and each choice hides the other view.
                Scegli(v, 4);
                v.AggiornaVisualizzazione();
                TableLayoutPanel pnlStato = Campo<TableLayoutPanel>(x, "pnlStato");
                Assert.True(pnlStato.Visible);
                Assert.Equal("0x00000021", Campo<Label>(Campo<ECS900VisualizzaStatoAsse>(x, "StatoAsse"), "lblStato").Text);
                // Le righe rifatte da un ridimensionamento tengono nascoste le quote piccole
                v.Height += 20;
                // After the resize the rows are rebuilt, and they must keep the chosen view
                // instead of going back to compact values.
                Assert.True(pnlStato.Visible);
                Assert.False(Campo<TableLayoutPanel>(x, "pnlQuotePiccole").Visible);

                // Il tocco sulla vista dello stato riapre la lista
                Tocca(pnlStato);
                Scegli(v, 5);
                v.AggiornaVisualizzazione();
                Assert.True(Campo<TableLayoutPanel>(x, "pnlLimiti").Visible);
                Assert.False(pnlStato.Visible);
                // Limits are written as negative, slash, positive, each with three decimals.
                Assert.Equal("-10.000 / 250.500", Campo<Label>(Campo<ECS900VisualizzaLimitiAsse>(x, "LimitiAsse"), "lblLimiti").Text);
            }
        }

        [Fact]
        public void Visualizzatore_IPulsantiDiScorrimentoMostranoGliAssiCheNonStanno()
        {
            AssiCnc("X", "Y", "Z", "A", "B", "C", "U", "V");
            ECS900VisualizzatoreQuoteAssiConfigurati2 v = Visualizzatore();
            // Large rows: 416 pixels less 15 leave 401, and 401 / 62 fits 6 rows for the 8 axes,
            // so the first row can start at most at axis 2.
            v.QuotePiccole = false;
            using (Form f = FormCon(v))
            {
                v.AggiornaVisualizzazione();
                // Righe grandi: (416 - 15) / 62 = 6 righe per 8 assi
                Assert.Equal(6, RigheVisibili(v));
                Assert.Equal("X", Testo(Righe(v)[0], "lblNomeAsse"));

                // Three presses down: X to Y, Y to Z, and the third is held at Z, because Z to V
                // already fills the six rows. One press up then goes back to Y.
                Campo<Button>(v, "btnScorrimentoAssiGiu").PerformClick();
                Campo<Button>(v, "btnScorrimentoAssiGiu").PerformClick();
                Campo<Button>(v, "btnScorrimentoAssiGiu").PerformClick();
                Assert.Equal("Z", Testo(Righe(v)[0], "lblNomeAsse"));
                Assert.Equal("V", Testo(Righe(v)[5], "lblNomeAsse"));

                Campo<Button>(v, "btnScorrimentoAssiSu").PerformClick();
                Assert.Equal("Y", Testo(Righe(v)[0], "lblNomeAsse"));
            }
        }

        [Fact]
        public void QuotaAsse_ToccoSulNomeInviaLIndiceAlCNC_UnErroreSiMostraNelMessaggio()
        {
            AssiCnc("X", "Y", "Z");
            ECS900VisualizzatoreQuoteAssiConfigurati2 v = Visualizzatore();
            using (Form f = FormCon(v))
            {
                v.AggiornaVisualizzazione();
                // Touching the name in row 2 sends index 2 to the CNC.
                Tocca(Campo<Label>(Righe(v)[2], "lblNomeAsseQuotePiccole"));
                Assert.Equal(2, Module1.UltimoIndiceAsseSelezionato);

                // When the send throws, a message box titled 'Errore' shows 'Selezione asse non
                // riuscita, asse', the index, a newline and the exception message.
                Module1.ErroreInvioIndiceAsse = new InvalidOperationException("asse bloccato");
                string titolo = null, testo = null;
                using (QuandoAperta<ECS900MsgBox>(box =>
                {
                    titolo = Campo<Label>(box, "Titolo").Text;
                    testo = Campo<Label>(box, "Testo").Text;
                    box.Close();
                }))
                    Tocca(Campo<Label>(Righe(v)[1], "lblNomeAsseQuotePiccole"));
                Assert.Equal("Errore", titolo);
                Assert.Equal("Selezione asse non riuscita, asse 1\nasse bloccato", testo);
                Module1.ErroreInvioIndiceAsse = null;
            }
        }

        [Fact]
        public void Preset_UnaCasellaEUnOrdinePerAsse_OkRiordinaIlVisualizzatoreEloSalva()
        {
            AssiCnc("X", "Y", "Z", "A");
            ECS900VisualizzatoreQuoteAssiConfigurati2 v = Visualizzatore();
            using (Form f = FormCon(v))
            {
                v.ECS900SetParent(f);
                // A double click on the scroll image opens the preset with one check box and one
                // order label per configured axis; order labels are 1-based, so Z at index 2 shows
                // 3.
                Invoca(Campo<PictureBox>(v, "pbVscrollAssi"), "OnDoubleClick", EventArgs.Empty);
                ECS900PresetVisualizzazioneAssi pf = Campo<ECS900PresetVisualizzazioneAssi>(v, "pf");
                Assert.True(pf.Visible);
                Assert.Equal(4, pf.m_cbStatoVisualizzazioneAsse.Length);
                Assert.Equal("Z", pf.m_cbStatoVisualizzazioneAsse[2].Text);
                Assert.True(pf.m_cbStatoVisualizzazioneAsse[2].Checked);
                Assert.Equal("3", pf.m_lbOrdineVisualizzazioneAsse[2].Text);

                bool? esito = null;
                // The event passes true on confirm and false on exit.
                pf.ECS900AssiRiconfigurati += b => esito = b;
                // X nascosto (rosso), Y e Z scambiati
                pf.m_cbStatoVisualizzazioneAsse[0].Checked = false;
                // An unchecked axis is marked red.
                Assert.Equal(Color.Red, pf.m_cbStatoVisualizzazioneAsse[0].BackColor);
                pf.m_lbOrdineVisualizzazioneAsse[1].Text = "3";
                pf.m_lbOrdineVisualizzazioneAsse[2].Text = "2";
                // Confirm hides X and swaps Y and Z, so the viewer shows Z, Y and A in that order.
                Premi(pf, "btnConferma");

                Assert.True(esito);
                Assert.False(pf.Visible);
                v.AggiornaVisualizzazione();
                Assert.Equal(3, RigheVisibili(v));
                Assert.Equal("Z", Testo(Righe(v)[0], "lblNomeAsseQuotePiccole"));
                Assert.Equal("Y", Testo(Righe(v)[1], "lblNomeAsseQuotePiccole"));
                Assert.Equal("A", Testo(Righe(v)[2], "lblNomeAsseQuotePiccole"));
            }

            // La scelta resta nel file: un nuovo visualizzatore la ritrova
            CWinvisConfigFile.ECS900LoadWinvisConfigFile();
            // After the settings file is reloaded, a new viewer starts from the saved order and
            // the hidden axis.
            ECS900VisualizzatoreQuoteAssiConfigurati2 v2 = Visualizzatore();
            using (Form f = FormCon(v2))
            {
                v2.AggiornaVisualizzazione();
                Assert.Equal(3, RigheVisibili(v2));
                Assert.Equal("Z", Testo(Righe(v2)[0], "lblNomeAsseQuotePiccole"));
            }
        }

        [Fact]
        public void Preset_ExitNonCambiaNulla()
        {
            AssiCnc("X", "Y");
            ECS900VisualizzatoreQuoteAssiConfigurati2 v = Visualizzatore();
            using (Form f = FormCon(v))
            {
                v.ECS900SetParent(f);
                Invoca(Campo<PictureBox>(v, "pbVscrollAssi"), "OnDoubleClick", EventArgs.Empty);
                ECS900PresetVisualizzazioneAssi pf = Campo<ECS900PresetVisualizzazioneAssi>(v, "pf");
                bool? esito = null;
                pf.ECS900AssiRiconfigurati += b => esito = b;
                pf.m_cbStatoVisualizzazioneAsse[0].Checked = false;
                // Exit raises the event with false and leaves both axes shown in their first
                // order, even with X unchecked.
                Premi(pf, "btnAnnulla");

                Assert.False(esito);
                Assert.False(pf.Visible);
                v.AggiornaVisualizzazione();
                Assert.Equal(2, RigheVisibili(v));
                Assert.Equal("X", Testo(Righe(v)[0], "lblNomeAsseQuotePiccole"));
            }
        }

        static Panel[] Leds(ECS900DiagnosticaDriveAsse d)
        {
            return Campo<Panel[]>(d, "aLeds");
        }

        [Fact]
        public void Diagnostica_UnPannelloPerDrive_PagineEAggiornamento()
        {
            AssiCnc("X");
            // Bits 0 and 2 are set: LEDs 0 and 2 are lime and LED 1 is dim grey.
            Module1.StatoDrive[0] = 0x0005;
            ECS900DiagnosticaAssiConfigurati d = new ECS900DiagnosticaAssiConfigurati();
            using (Form f = FormCon(d))
            {
                ECS900DiagnosticaDriveAsse[] drive = Campo<ECS900DiagnosticaDriveAsse[]>(d, "aDiagnosticaAsse");
                // Sixteen drive panels exist; the first page shows drives 0 to 9, and the second
                // page hides drive 0 and shows drive 15.
                Assert.Equal(16, drive.Length);
                Assert.Equal(Color.Lime, Leds(drive[0])[0].BackColor);
                Assert.Equal(Color.DimGray, Leds(drive[0])[1].BackColor);
                Assert.Equal(Color.Lime, Leds(drive[0])[2].BackColor);
                Assert.True(drive[9].Visible);
                Assert.False(drive[10].Visible);

                Premi(d, "btnVisualizzazione2");
                Assert.False(drive[0].Visible);
                Assert.True(drive[15].Visible);
                Premi(d, "btnVisualizzazione1");
                Assert.True(drive[0].Visible);
                Assert.False(drive[15].Visible);

                // Refresh-all rereads the drive words: 0x8000 lights LED 15 of drive 15.
                Module1.StatoDrive[15] = 0x8000;
                Premi(d, "btnRefreshAll");
                Assert.Equal(Color.Lime, Leds(drive[15])[15].BackColor);
            }
        }

        [Fact]
        public void Diagnostica_AggiornaDaSolaAllIntervalloDellaBarra()
        {
            AssiCnc("X");
            ECS900DiagnosticaAssiConfigurati d = new ECS900DiagnosticaAssiConfigurati();
            using (Form f = FormCon(d))
            {
                Timer timer = Campo<Timer>(d, "tmrAggiornamento");
                TrackBar barra = Campo<TrackBar>(d, "tbRefreshTime");
                // Fin dall'inizio l'intervallo e' quello che la barra mostra
                Assert.True(timer.Enabled);
                // The timer interval is the bar value times 1000 ms, and the label shows the
                // seconds as two digits: 4 gives 4000 ms and '04s'.
                Assert.Equal(barra.Value * 1000, timer.Interval);
                Assert.Equal("Aggiornamento 01s", Campo<ECS900Label>(d, "lblRefreshTime").label1.Text);
                barra.Value = 4;
                Assert.Equal(4000, timer.Interval);
                Assert.Equal("Aggiornamento 04s", Campo<ECS900Label>(d, "lblRefreshTime").label1.Text);

                barra.Value = 1;
                Module1.StatoDrive[3] = 0x0002;
                ECS900DiagnosticaDriveAsse drive3 = Campo<ECS900DiagnosticaDriveAsse[]>(d, "aDiagnosticaAsse")[3];
                // No handler is called here, so only the running 1 s timer can light LED 1 of
                // drive 3 before the wait condition holds.
                Attendi(() => Leds(drive3)[1].BackColor == Color.Lime);
                Assert.Equal(Color.Lime, Leds(drive3)[1].BackColor);
            }
        }

        [Fact]
        public void ListaAssiDaFareSet_CompareNelModo0x10_AnnullaEConfermaLaNascondono()
        {
            AssiCnc("X", "Y", "Z");
            Module1.AsseDaFareSet[1] = true;
            Module1.AsseDaFareSet[2] = true;
            DORDANOR900ListaAssiDaFareSet l = new DORDANOR900ListaAssiDaFareSet();
            using (Form f = FormCon(l))
            {
                ListBox lista = Campo<ListBox>(l, "lbAssiDaSettare");
                // In mode 0 the list stays hidden even with axes to set; mode 0x10 shows it with
                // the names of the axes whose AsseDaFareSet is true, in axis order.
                l.Aggiorna();
                Assert.False(l.Visible);

                Module1.ModoCNC = 0x10;
                l.Aggiorna();
                Assert.True(l.Visible);
                Assert.Equal(new object[] { "Y", "Z" }, new System.Collections.ArrayList(lista.Items).ToArray());

                // After Annulla, a refresh with the same axes keeps the list hidden; one more axis
                // to set shows it again.
                Premi(l, "btnAnnulla");
                Assert.False(l.Visible);
                l.Aggiorna();
                Assert.False(l.Visible);
                // Un asse in piu' da fare set la riapre
                Module1.AsseDaFareSet[0] = true;
                l.Aggiorna();
                Assert.True(l.Visible);

                // At level 30 confirm sends the index of the selected axis (Z is 2) and hides the
                // list.
                Module1.LivelloPasswordAttuale = 30;
                lista.SelectedItem = "Z";
                Premi(l, "btnConfermaSelezione");
                Assert.Equal(2, Module1.UltimoIndiceAsseSelezionato);
                Assert.False(l.Visible);
                Module1.LivelloPasswordAttuale = 0;
            }
        }

        [Fact]
        public void ListaAssiDaFareSet_ConfermaProtettaDaPassword_NascostaInMarciaOAllarme()
        {
            AssiCnc("X");
            Module1.AsseDaFareSet[0] = true;
            Module1.ModoCNC = 0x10;
            DORDANOR900ListaAssiDaFareSet l = new DORDANOR900ListaAssiDaFareSet();
            using (Form f = FormCon(l))
            {
                l.Aggiorna();
                Assert.True(l.Visible);
                Campo<ListBox>(l, "lbAssiDaSettare").SelectedIndex = 0;
                // At level 0 confirm sends nothing, so the index stays -1 and the list stays open.
                Premi(l, "btnConfermaSelezione");
                Assert.Equal(-1, Module1.UltimoIndiceAsseSelezionato);
                Assert.True(l.Visible);

                // In marcia si nasconde e, finita la marcia, resta come l'operatore l'ha lasciata
                Module1.CncInRun = 1;
                l.Aggiorna();
                Assert.False(l.Visible);
                Module1.CncInRun = 0;
                l.Aggiorna();
                Assert.False(l.Visible);
                // Un allarme azzera lo stato: finito l'allarme la lista ricompare
                Module1.CncInAlt = 1;
                l.Aggiorna();
                Assert.False(l.Visible);
                Module1.CncInAlt = 0;
                l.Aggiorna();
                Assert.True(l.Visible);
            }
        }

        [Fact]
        public void ListaAssiDaFareSet_SfondoSfumatoDaArancioANero()
        {
            AssiCnc("X");
            DORDANOR900ListaAssiDaFareSet l = new DORDANOR900ListaAssiDaFareSet();
            using (Bitmap b = new Bitmap(l.Width, l.Height))
            using (Graphics g = Graphics.FromImage(b))
            {
                // OnPaint draws onto a bitmap of the control's size; pixels at the top, middle and
                // bottom of the centre column check the orange-to-black gradient.
                Invoca(l, "OnPaint", new PaintEventArgs(g, new Rectangle(0, 0, l.Width, l.Height)));
                Color alto = b.GetPixel(l.Width / 2, 1);
                Color basso = b.GetPixel(l.Width / 2, l.Height - 2);
                Color mezzo = b.GetPixel(l.Width / 2, l.Height / 2);
                Assert.True(alto.R > 200 && alto.G > 100);
                Assert.True(basso.R < 20 && basso.G < 20);
                Assert.True(mezzo.R > 80 && mezzo.R < 180);
            }
        }

        [Fact]
        public void QuotaAsseGrande_MostraLAsseConICaratteriAdattatiAllaGrandezza()
        {
            AssiCnc("X", "Z");
            Module1.QuotaAsse[1] = 150.5;
            ECS900QuotaAsseGrande q = new ECS900QuotaAsseGrande();
            q.Size = new Size(600, 200);
            using (Form f = FormCon(q))
            {
                q.IndiceAsse = 1;
                q.Aggiorna();
                Label nome = Campo<Label>(q, "label1");
                Label quota = Campo<Label>(q, "label2");
                Assert.Equal("Z", nome.Text);
                Assert.Equal("150.500", quota.Text);
                // Both labels take the size min(width × 0.11, height × 0.8) of the value label,
                // compared to one decimal place.
                float atteso = Math.Min(quota.Width * 0.11f, quota.Height * 0.8f);
                Assert.Equal(atteso, quota.Font.Size, 1);
                Assert.Equal(atteso, nome.Font.Size, 1);

                Font vecchio = quota.Font;
                // A 40×20 size gives exactly 6 points; the replaced font is disposed, so GetHeight
                // on it throws ArgumentException.
                q.Size = new Size(40, 20);
                Application.DoEvents();
                Assert.Equal(6f, quota.Font.Size);
                // Il carattere sostituito e' liberato
                Assert.Throws<ArgumentException>(() => vecchio.GetHeight());
            }
        }
    }
}
