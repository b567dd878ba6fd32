/*
 * Exercises the file dialogs and part-program displays through their real WinForms controls. Each
 * test creates files in its own temporary folder, shows a form or hosts a control, reaches its
 * private controls by their string names through the Prova helpers, and checks what the form hands
 * back to the caller. Shared static settings in Module1 and ECS900GestioneIOFile are assigned
 * inside each test before the form is built. The constructor and Dispose bracket every test by
 * redirecting and then restoring the settings file and the password level. Checks that depend on
 * timers or background work poll with Attendi before asserting.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using QuabeLix;
using Xunit;
using static QuabeLix.Tests.Prova;

namespace QuabeLix.Tests
{
    public class FilesTests : IDisposable
    {
        // Cartella temporanea del test, con i file che il test crea
        readonly string dir = CartellaNuova();

        /// <summary>
        /// Field initializers run before the constructor body, so this captures the settings path
        /// in force before the test redirects it, letting Dispose put it back.
        /// </summary>
        readonly string impostazioni = CWinvisConfigFile.ECS900PercorsoWinvisConfigFile;

        public FilesTests()
        {
            // Points the settings file at WinvisConfig.xml inside the temporary folder, which
            // Dispose deletes.
            FileImpostazioni(Path.Combine(dir, "WinvisConfig.xml"));
            // Level 0 means no password; the tests that need the password-protected click raise it
            // to 20 themselves.
            Module1.LivelloPasswordAttuale = 0;
        }

        public void Dispose()
        {
            // The password level and settings path are restored before the recursive delete
            // removes the folder and everything Crea wrote into it.
            Module1.LivelloPasswordAttuale = 0;
            FileImpostazioni(impostazioni);
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Creates any subfolders named in the relative path before writing, and returns the full
        /// path. For example, Crea("locale/pp/a.pp") creates dir/locale/pp and then writes an empty
        /// a.pp inside it.
        /// </summary>
        string Crea(string nome, string testo = "")
        {
            string p = Path.Combine(dir, nome);
            Directory.CreateDirectory(Path.GetDirectoryName(p));
            File.WriteAllText(p, testo);
            return p;
        }

        /// <summary>
        /// The "*.pp" filter must hide b.txt. button1 confirms the choice, hiding the form and
        /// returning the file name and its folder separately.
        /// </summary>
        [Fact]
        public void OpenFile_ElencaIFiltratiERestituisceLaScelta()
        {
            Crea("a.pp"); Crea("b.txt");
            using (ECS900OpenFile f = new ECS900OpenFile())
            {
                f.ImpostaPathIniziale(dir);
                f.ImpostaFiltro("*.pp");
                f.Show();
                ListBox lista = Campo<ListBox>(f, "lbListaFiles");
                Assert.Equal(new[] { "a.pp" }, lista.Items.Cast<string>());
                lista.SelectedIndex = 0;
                Campo<Button>(f, "button1").PerformClick();
                Assert.False(f.Visible);
                Assert.Equal("a.pp", f.RestituisceNomeFile());
                Assert.Equal(dir, f.RestituiscePath());
            }
        }

        /// <summary>
        /// After a confirmed choice, reopening and pressing button2 must clear the returned name
        /// rather than keep "a.pp". A starting folder that does not exist must give an empty list.
        /// </summary>
        [Fact]
        public void OpenFile_AnnullaDopoOkNonRestituisceLaSceltaPrecedente_CartellaAssenteListaVuota()
        {
            Crea("a.pp");
            using (ECS900OpenFile f = new ECS900OpenFile())
            {
                f.ImpostaPathIniziale(dir);
                f.Show();
                Campo<ListBox>(f, "lbListaFiles").SelectedIndex = 0;
                Campo<Button>(f, "button1").PerformClick();
                f.Show();
                Campo<Button>(f, "button2").PerformClick();
                Assert.Equal("", f.RestituisceNomeFile());
                f.ImpostaPathIniziale(Path.Combine(dir, "manca"));
                f.Show();
                Assert.Empty(Campo<ListBox>(f, "lbListaFiles").Items);
            }
        }

        /// <summary>
        /// The form copies Module1's times into its labels on a timer. Changing 125 to 126 after
        /// the first check proves the labels keep refreshing rather than being filled only once.
        /// </summary>
        [Fact]
        public void TempiPP_IlTimerMostraITempiDelCNC()
        {
            Module1.TempoEsecuzionePP = 125;
            Module1.TempoStimatoPP = 600;
            using (ECS900VisualizzazioneTempiPartProgram f = new ECS900VisualizzazioneTempiPartProgram())
            {
                f.Show();
                Label esecuzione = Campo<Label>(f, "lblValoreTempoEsecuzione");
                Attendi(() => esecuzione.Text == "125");
                Assert.Equal("125", esecuzione.Text);
                Assert.Equal("600", Campo<Label>(f, "lblValoreTempoStimato").Text);
                Module1.TempoEsecuzionePP = 126;
                Attendi(() => esecuzione.Text == "126");
                Assert.Equal("126", esecuzione.Text);
            }
        }

        [Fact]
        public void ProgressBar_VisibileMentreIlLavoroGiraNascostaAllaFine()
        {
            // BackgroundWorker captures the current SynchronizationContext when RunWorkerAsync is
            // called. With the WinForms context installed, RunWorkerCompleted is posted back to
            // this thread, so the handler that hides the bar does not touch the form from a pool
            // thread.
            System.Threading.SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            using (ECS900ProgressBar p = new ECS900ProgressBar())
            using (System.ComponentModel.BackgroundWorker lavoro = new System.ComponentModel.BackgroundWorker())
            {
                lavoro.DoWork += (s, e) => System.Threading.Thread.Sleep(500);
                // This handler is the caller's side of the contract: stop the bar's timer and hide
                // it once the work ends.
                lavoro.RunWorkerCompleted += (s, e) => { p.ECS900AvviaTimer(false); p.ECS900AttivaDisattiva(false); };
                p.ECS900ImpostaBGWFPointer(lavoro);
                p.ECS900ImpostaValoreIniziale(0);
                p.ECS900AttivaDisattiva(true);
                p.ECS900AvviaTimer(true);
                lavoro.RunWorkerAsync();
                // Visibility is checked right after starting, well inside the 500 ms the work
                // sleeps.
                Assert.True(p.Visible);
                ProgressBar barra = Campo<ProgressBar>(p, "pBarAltExe");
                // The value can only rise through the bar's own timer, because the work never
                // reports progress.
                Attendi(() => barra.Value > 0);
                Assert.True(barra.Value > 0);
                Attendi(() => !p.Visible);
                Assert.False(p.Visible);
            }
        }

        /// <summary>
        /// The roots are static fields, so they are set before the form is built. vecchio.pp is a
        /// file, not a folder, so the USB destination list holds only the root.
        /// </summary>
        [Fact]
        public void GestioneIOFile_CartellaEFileScelti_ConsegnatiAlChiamante_PulsantiDiNuovoAttivi()
        {
            string locale = Path.Combine(dir, "locale"), usb = Path.Combine(dir, "usb");
            Crea("locale/pp/a.pp"); Crea("locale/pp/b.pp"); Crea("usb/vecchio.pp");
            ECS900GestioneIOFile.ECS900RadiceMemoriaLocale = locale;
            ECS900GestioneIOFile.ECS900RadiceMemoriaUSB = usb;
            using (ECS900GestioneIOFile f = new ECS900GestioneIOFile())
            {
                f.Show();
                Premi(f, "btnSourceLocal");
                ComboBox cartelle = Campo<ComboBox>(f, "tbSourcePath");
                // The folder list holds the root itself followed by each subfolder.
                Assert.Equal(new[] { locale, Path.Combine(locale, "pp") }, cartelle.Items.Cast<string>());
                cartelle.SelectedIndex = 1;
                ComboBox files = Campo<ComboBox>(f, "tbSourceFileName");
                // The file list comes from the selected folder in no guaranteed order, so it is
                // sorted before comparing.
                Assert.Equal(new[] { "a.pp", "b.pp" }, files.Items.Cast<string>().OrderBy(x => x));
                files.SelectedItem = "b.pp";
                Premi(f, "btnDestinationUSB");
                Assert.Equal(new[] { usb }, Campo<ComboBox>(f, "tbDestinationPath").Items.Cast<string>());
                Campo<ComboBox>(f, "tbDestinationPath").SelectedIndex = 0;
                Campo<ComboBox>(f, "tbDestinationFileName").Text = "nuovo.pp";
                Premi(f, "btnOk");
                Assert.False(f.Visible);
                Assert.Equal(Path.Combine(locale, "pp"), f.ECS900GetSourcePath());
                Assert.Equal("b.pp", f.ECS900GetSourceFileName());
                Assert.Equal(usb, f.ECS900GetDestinationPath());
                Assert.Equal("nuovo.pp", f.ECS900GetDestinationFileName());
                // After Ok, the source buttons are left disabled until the form is activated
                // again.
                Assert.False(Campo<ECS900Pulsante>(f, "btnSourceLocal").Enabled);
                // Mostrata di nuovo, la finestra diventa attiva (sotto Xvfb senza window manager l'attivazione va data)
                f.Show();
                Invoca(f, "OnActivated", EventArgs.Empty);
                Assert.True(Campo<ECS900Pulsante>(f, "btnSourceLocal").Enabled);
                Assert.True(Campo<ECS900Pulsante>(f, "btnDestinationPrinter").Enabled);
            }
        }

        /// <summary>
        /// The printer destination sets the destination path straight to the printer path without
        /// any folder choice. A missing network root must yield an empty list, not an error.
        /// </summary>
        [Fact]
        public void GestioneIOFile_StampanteDestinazione_ExitCancellaIlNome_MemoriaAssenteListaVuota()
        {
            ECS900GestioneIOFile.ECS900PathStampante = "/dev/lp0";
            ECS900GestioneIOFile.ECS900RadiceMemoriaRete = Path.Combine(dir, "manca");
            using (ECS900GestioneIOFile f = new ECS900GestioneIOFile())
            {
                f.Show();
                // La lista dei nomi sorgente sta nell'unica colonna, accanto alle cartelle
                Assert.True(Campo<ComboBox>(f, "tbSourcePath").Width > 0);
                Premi(f, "btnDestinationPrinter");
                Assert.Equal("/dev/lp0", f.ECS900GetDestinationPath());
                Premi(f, "btnSourceNet");
                Assert.Empty(Campo<ComboBox>(f, "tbSourcePath").Items);
                Campo<ComboBox>(f, "tbDestinationFileName").Text = "a.pp";
                Premi(f, "btnCancel");
                // Cancel clears the destination name typed just before it.
                Assert.Equal("", f.ECS900GetDestinationFileName());
            }
        }

        /// <summary>
        /// Here one ListBox serves first for folders and then for files. Choosing a folder replaces
        /// its items with the full paths of that folder's files.
        /// </summary>
        [Fact]
        public void GestioneIOFilePlus_CartellaPoiFileScelti_ConsegnatiAlChiamante()
        {
            string locale = Path.Combine(dir, "locale");
            string a = Crea("locale/pp/a.pp");
            ECS900GestioneIOFile.ECS900RadiceMemoriaLocale = locale;
            ECS900GestioneIOFile.ECS900PathStampante = "/dev/lp0";
            using (ECS900GestioneIOFilePlus f = new ECS900GestioneIOFilePlus())
            {
                f.Show();
                Premi(f, "btnSourceLocal");
                ListBox lista = Campo<ListBox>(f, "tbSourcePath");
                Assert.Equal(new[] { locale, Path.Combine(locale, "pp") }, lista.Items.Cast<string>());
                lista.SelectedIndex = 1;
                // After picking the pp folder, the same list now holds only a's full path.
                Assert.Equal(new[] { a }, lista.Items.Cast<string>());
                // Index 0 now selects the file, so the source file name returned is a full path,
                // unlike the combo-box dialog.
                lista.SelectedIndex = 0;
                Premi(f, "btnDestinationPrinter");
                Premi(f, "btnOk");
                Assert.Equal(a, f.ECS900GetSourceFileName());
                Assert.Equal("/dev/lp0", f.ECS900GetDestinationPath());
                f.Show();
                // Cancel after an earlier Ok clears both the source path and the destination name.
                Premi(f, "btnCancel");
                Assert.Equal("", f.ECS900GetSourcePath());
                Assert.Equal("", f.ECS900GetDestinationFileName());
            }
        }

        [Fact]
        public void VisualizzazionePP_EvidenziaLaLineaInEsecuzione_WR_Sottoprogramma()
        {
            // With CRLF endings the main program's lines start at character offsets 0, 11 (9 chars
            // + 2), 23 and 34. The sub-program's second line starts at 11.
            string pp = Crea("main.pp", "N10 G0 X0\r\nN20 G1 X10\r\nN30 L=SUB\r\nN40 M30\r\n");
            string sub = Crea("sub.pp", "S10 G1 Y5\r\nS20 M29\r\n");
            Module1.PPInEsecuzione = new[] { pp, "", "", "" };
            // Slot 0 is the main program and slot 1 the sub-program. Offset 11 marks N20 in the
            // main program, and later S20 in the sub-program.
            Module1.OffsetBloccoInterpolato = new int[] { 11, 11, 0, 0 };
            // Interpreted offset 34 marks the start of N40.
            Module1.OffsetBloccoInterpretato = new int[] { 34, 0, 0, 0 };
            ECS900VisualizzazionePartProgram v = new ECS900VisualizzazionePartProgram();
            // Un aggiornamento prima che il visualizzatore sia mostrato (il caricamento fallisce: la casella
            // di testo non ha ancora il suo buffer) non fa perdere il caricamento successivo
            try { v.Aggiorna(); } catch (ArgumentNullException) { }
            // FormCon hosts the control in a shown form, which gives the text box what the earlier
            // update lacked.
            using (Form f = FormCon(v))
            {
                ECS900VisualizzaPPInEsecuzione3 mostra = Campo<ECS900VisualizzaPPInEsecuzione3>(v, "MostraPP");
                RichTextBox testo = Campo<RichTextBox>(Campo<ECS900TextBoxAvanzata>(mostra, "rtbPP"), "Testo");
                v.Aggiorna();
                Assert.StartsWith("N10 G0 X0", testo.Text);
                Assert.Equal("N20 G1 X10", testo.SelectedText.Trim());
                // 11 + 12 = 23, the start of N30, so the highlight must move one line down.
                Module1.OffsetBloccoInterpolato[0] = 23;
                v.Aggiorna();
                Assert.Equal("N30 L=SUB", testo.SelectedText.Trim());
                // The view switches to the interpreted offset (34, so N40) and retitles the panel.
                // btnInterpolate switches back to offset 23.
                Premi(v, "btnInterpretate");
                Assert.Equal("N40 M30", testo.SelectedText.Trim());
                Assert.Equal("Linea Interpretata", Campo<Label>(mostra, "lblTitolo").Text);
                Premi(v, "btnInterpolate");
                Assert.Equal("N30 L=SUB", testo.SelectedText.Trim());
                // A non-empty slot 1 makes the display open a nested sub-program panel whose
                // highlight uses slot 1's offset.
                Module1.PPInEsecuzione[1] = sub;
                v.Aggiorna();
                ECS900VisualizzaPPInEsecuzione3 s = Campo<ECS900VisualizzaPPInEsecuzione3>(mostra, "pSottoPP");
                Assert.Equal(sub, s.ECS900RestituisceNomeSubPP());
                Assert.Equal("S20 M29", Campo<RichTextBox>(Campo<ECS900TextBoxAvanzata>(s, "rtbPP"), "Testo").SelectedText.Trim());
                // Emptying slot 1 must remove that panel, leaving its field null.
                Module1.PPInEsecuzione[1] = "";
                v.Aggiorna();
                Assert.Null(Campo<ECS900VisualizzaPPInEsecuzione3>(mostra, "pSottoPP"));
            }
        }

        /// <summary>
        /// The picker is expected to open in a.pp's folder, which is why b.pp is selectable and the
        /// result lies under dir/pp.
        /// </summary>
        [Fact]
        public void NomePP_MostraIlSelezionato_IlClicConPasswordSelezionaIlProgrammaScelto()
        {
            string a = Crea("pp/a.pp"); Crea("pp/b.pp"); Crea("pp/note.txt");
            Module1.PPSelezionato = a;
            ECS900VisualizzaNomePartProgramSelezionato n = new ECS900VisualizzaNomePartProgramSelezionato();
            using (Form f = FormCon(n))
            {
                Label nome = Campo<Label>(n, "lblNomePP");
                n.Aggiorna();
                Assert.Equal("a.pp", nome.Text);
                // L'operatore sceglie b.pp nella finestra modale e preme Ok
                Module1.LivelloPasswordAttuale = 20;
                // The click opens the picker modally, which blocks. QuandoAperta supplies the
                // operator's actions, here selecting b.pp and pressing Ok.
                using (QuandoAperta<ECS900OpenFile>(scelta =>
                {
                    Campo<ListBox>(scelta, "lbListaFiles").SelectedItem = "b.pp";
                    Campo<Button>(scelta, "button1").PerformClick();
                }))
                    Invoca(nome, "OnMouseClick", Mouse(MouseButtons.Left, 5, 5));
                // The picker's folder and name are joined into the full path stored in Module1,
                // while the label shows only the name.
                Assert.Equal(Path.Combine(dir, "pp", "b.pp"), Module1.PPSelezionato);
                Assert.Equal("b.pp", nome.Text);
            }
        }

        /// <summary>
        /// Trace output is captured in a StringWriter to check what is logged when the running
        /// program is closed.
        /// </summary>
        [Fact]
        public void VisualizzazionePP_SenzaProgrammaNienteTraccia_AllaFineTracciaColNomeDelChiuso()
        {
            string pp = Crea("main.pp", "N10 G0 X0\r\n");
            Module1.PPInEsecuzione = new[] { "", "", "", "" };
            Module1.OffsetBloccoInterpolato = new int[4];
            StringWriter traccia = new StringWriter();
            System.Diagnostics.TextWriterTraceListener ascolto = new System.Diagnostics.TextWriterTraceListener(traccia);
            System.Diagnostics.Trace.Listeners.Add(ascolto);
            ECS900VisualizzazionePartProgram v = new ECS900VisualizzazionePartProgram();
            using (Form f = FormCon(v))
            {
                RichTextBox testo = Campo<RichTextBox>(Campo<ECS900TextBoxAvanzata>(Campo<ECS900VisualizzaPPInEsecuzione3>(v, "MostraPP"), "rtbPP"), "Testo");
                // With all slots empty, the first update shows nothing and must not log a close.
                v.Aggiorna();
                Assert.Equal("", testo.Text);
                Module1.PPInEsecuzione[0] = pp;
                v.Aggiorna();
                Assert.Contains("N10 G0 X0", testo.Text);
                Module1.PPInEsecuzione[0] = "";
                v.Aggiorna();
                Assert.Equal("", testo.Text);
            }
            // The listener is removed before reading so later tests' trace output does not join
            // this text. Flush pushes any buffered writes into the StringWriter.
            System.Diagnostics.Trace.Listeners.Remove(ascolto);
            ascolto.Flush();
            string righe = traccia.ToString();
            // Exactly one close line, naming main.pp, must appear, written when slot 0 went from
            // the program back to empty.
            Assert.Single(righe.Split('\n').Where(r => r.Contains("Si chiude il PP")));
            Assert.Contains("Si chiude il PP " + pp, righe);
        }

        /// <summary>
        /// Without a password the click must not even create the picker, so its fODPP field stays
        /// null. With the password, cancelling leaves PPSelezionato unchanged.
        /// </summary>
        [Fact]
        public void NomePP_SenzaPasswordNessunaScelta_AnnullaNonCambia_InfoMostrataSecondoIlTipo()
        {
            string a = Crea("pp/a.pp");
            Module1.PPSelezionato = a;
            Module1.NumeroSottoPPInEsecuzione = 3;
            ECS900VisualizzaNomePartProgramSelezionato n = new ECS900VisualizzaNomePartProgramSelezionato();
            using (Form f = FormCon(n))
            {
                Label nome = Campo<Label>(n, "lblNomePP");
                Invoca(nome, "OnMouseClick", Mouse(MouseButtons.Left, 5, 5));
                Assert.Null(Campo<ECS900OpenFile>(n, "fODPP"));
                Module1.LivelloPasswordAttuale = 20;
                using (QuandoAperta<ECS900OpenFile>(scelta => Campo<Button>(scelta, "button2").PerformClick()))
                    Invoca(nome, "OnMouseClick", Mouse(MouseButtons.Left, 5, 5));
                Assert.Equal(a, Module1.PPSelezionato);
                // Each info mode changes what the label shows for the same program: its folder,
                // its full path, the running sub-program number (3), or its name. An empty
                // selection shows "---".
                n.TipoInfoPP = ECS900VisualizzaNomePartProgramSelezionato.eTipoInfoPP.MOSTRAPATHPP;
                n.Aggiorna();
                Assert.Equal(Path.Combine(dir, "pp"), nome.Text);
                n.TipoInfoPP = ECS900VisualizzaNomePartProgramSelezionato.eTipoInfoPP.MOSTRAPERCORSOCOMPLETO;
                n.Aggiorna();
                Assert.Equal(a, nome.Text);
                n.TipoInfoPP = ECS900VisualizzaNomePartProgramSelezionato.eTipoInfoPP.MOSTRA_SOTTOPROGRAMMA_N_IN_ESECUZIONE;
                n.Aggiorna();
                Assert.Equal("3", nome.Text);
                n.TipoInfoPP = ECS900VisualizzaNomePartProgramSelezionato.eTipoInfoPP.MOSTRANOMEPP;
                Module1.PPSelezionato = "";
                n.Aggiorna();
                Assert.Equal("---", nome.Text);
            }
        }
    }
}
