/*
 * Tests the framework's persistent windows and panels against a fresh temporary settings file. The
 * tests cover saving and rereading position, size and flags, and design mode driven through the
 * private mouse and keyboard handlers. They also cover password levels gating a procedure, global
 * and per-axis settings keys, and a few small controls and static helpers. FileTemporaneo points
 * the shared static settings path at a new file and resets the static password level, because both
 * are process-wide and would leak from one test into the next. Private handlers are reached by
 * reflection through Evento and the Prova helpers, called in the order a user's events would
 * arrive.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using QuabeLix;
using Xunit;
using static QuabeLix.Tests.Prova;

namespace QuabeLix.Tests
{
    public class FrameworkTests
    {
        // Ogni test che usa il file delle impostazioni lo punta a un file temporaneo vuoto
        // e riporta l'operatore al livello password piu' basso.
        static string FileTemporaneo()
        {
            // FileImpostazioni with no arguments builds a new GUID-named temporary path, makes it
            // the settings path and loads it, so the caller starts from a file with no entries.
            string sFile = FileImpostazioni();
            // Level 0 is the lowest, so any password check starts out refused unless the test
            // raises the level.
            Module1.LivelloPasswordAttuale = 0;
            return sFile;
        }

        // Chiama un gestore privato o protetto della classe base, come lo chiamerebbe il suo evento.
        static void Evento(object o, string sMetodo, EventArgs e) { Invoca(o, sMetodo, o, e); }

        [Fact]
        public void FinestraEPannello_SalvanoERileggonoLeImpostazioni()
        {
            FileTemporaneo();

            // Voci non ancora nel file: la prima lettura (Load) le crea con i valori attuali
            ECS900Form f = new ECS900Form { ECS900IdentificationControlString = "FINESTRA_PROVA", ECS900Moveable = true };
            f.SetBounds(100, 50, 300, 200);
            f.Show();
            // The explicit ScriveImpostazioniFinestra call below saves these later bounds, and the
            // reread expects them rather than the ones set before Show.
            f.SetBounds(120, 60, 310, 210);
            f.ScriveImpostazioniFinestra();
            f.Close();

            ECS900UserControl p = new ECS900UserControl { ECS900IdentificationControlString = "PANNELLO_PROVA", ECS900Resizeable = true };
            Form host = FormCon(p);
            Assert.True(p.Visible);
            p.SetBounds(5, 6, 70, 80);
            // Hiding the panel before its host closes lets the test show that visibility is stored
            // too, because the recreated panel comes back hidden.
            p.Visible = false;
            host.Close();

            // Due voci nello stesso file, rilette dal disco alla nuova creazione
            CWinvisConfigFile.ECS900LoadWinvisConfigFile();
            // The new form sets only the identification string, so Moveable true and Resizeable
            // false can come only from the entry the first form saved.
            ECS900Form f2 = new ECS900Form { ECS900IdentificationControlString = "FINESTRA_PROVA" };
            f2.Show();
            Assert.Equal(new Rectangle(120, 60, 310, 210), f2.Bounds);
            Assert.True(f2.ECS900Moveable);
            Assert.False(f2.ECS900Resizeable);
            f2.Close();

            // Here too only the key is set, so the 5,6,70,80 bounds, Resizeable true and the
            // hidden state must all be read back from the file.
            ECS900UserControl p2 = new ECS900UserControl { ECS900IdentificationControlString = "PANNELLO_PROVA" };
            Form host2 = FormCon(p2);
            Assert.Equal(new Rectangle(5, 6, 70, 80), p2.Bounds);
            Assert.True(p2.ECS900Resizeable);
            Assert.False(p2.Visible);
            host2.Close();
        }

        [Fact]
        public void ModoProgettazione_SpostaRidimensionaSalvaERipristina()
        {
            FileTemporaneo();
            ECS900Form f = new ECS900Form { ECS900IdentificationControlString = "FINESTRA_MOBILE", ECS900Moveable = true, ECS900Resizeable = true };
            f.SetBounds(100, 100, 300, 200);
            f.Show();

            // A middle click on a moveable form enters design mode and shows a separate overlay
            // form, kept in the private FormTemp field, which receives the mouse from then on.
            Evento(f, "ECS900Form_MouseDown", Mouse(MouseButtons.Middle));
            Form overlay = Campo<Form>(f, "FormTemp");
            Assert.True(overlay.Visible);

            // Resizing the overlay to 350×230 resizes the form, and the drag that follows moves it
            // by (30−10, 15−10) = (20, 5), so 100,100 becomes 120,105.
            overlay.Size = new Size(350, 230);
            Evento(f, "FormTemp_MouseDown", Mouse(MouseButtons.Left, 10, 10));
            Evento(f, "FormTemp_MouseMove", Mouse(MouseButtons.Left, 30, 15));
            Evento(f, "FormTemp_MouseUp", Mouse(MouseButtons.Left, 30, 15));
            Assert.Equal(new Rectangle(120, 105, 350, 230), f.Bounds);
            // Reloading and reading Left and Width shows that the mouse-up already wrote the new
            // layout to the file.
            CWinvisConfigFile.ECS900LoadWinvisConfigFile();
            Assert.Equal("120", CWinvisConfigFile.ECS900ReadWinvisConfigFileElement("FINESTRA_MOBILE", "Left"));
            Assert.Equal("350", CWinvisConfigFile.ECS900ReadWinvisConfigFileElement("FINESTRA_MOBILE", "Width"));

            // Il clic destro passa alle impostazioni lette all'apertura, e un altro clic torna indietro
            Evento(f, "FormTemp_MouseDown", Mouse(MouseButtons.Right));
            // A right click on the overlay switches to the layout read when the form opened,
            // 100,100,300,200.
            Assert.Equal(new Rectangle(100, 100, 300, 200), f.Bounds);
            // Anche dopo il rilascio sull'overlay il ridimensionamento si salva
            CWinvisConfigFile.ECS900LoadWinvisConfigFile();
            // That switch is saved as well, so Width in the file is back to 300.
            Assert.Equal("300", CWinvisConfigFile.ECS900ReadWinvisConfigFileElement("FINESTRA_MOBILE", "Width"));
            // A second right click switches back to the layout produced by the drag.
            Evento(f, "FormTemp_MouseDown", Mouse(MouseButtons.Right));
            Assert.Equal(new Rectangle(120, 105, 350, 230), f.Bounds);

            // Alt+F12 on the form leaves design mode and hides the overlay.
            Evento(f, "ECS900Form_KeyDown", new KeyEventArgs(Keys.Alt | Keys.F12));
            Assert.False(overlay.Visible);
            f.Close();
        }

        [Fact]
        public void ModoProgettazione_PannelloFissoNonEntraColClicCentrale_MobileSegueLOverlay()
        {
            FileTemporaneo();
            // Neither Moveable nor Resizeable is set yet.
            ECS900UserControl p = new ECS900UserControl { ECS900IdentificationControlString = "PANNELLO_MOBILE" };
            Form host = Mostra(new Form { FormBorderStyle = FormBorderStyle.None }, p);
            // The bounds right after Load are the point the right click restores later.
            Rectangle letti = p.Bounds;

            // With neither flag set, a middle click does not enter design mode and no overlay is
            // ever created.
            p.ECS900UserControl_MouseDown(p, Mouse(MouseButtons.Middle));
            Assert.Null(Campo<Form>(p, "FormTemp"));

            p.ECS900Moveable = true;
            p.SetBounds(10, 20, 100, 50);
            // For a panel, Alt+F12 enters design mode just as a middle click does.
            Evento(p, "ECS900UserControl_KeyDown", new KeyEventArgs(Keys.Alt | Keys.F12));
            Form overlay = Campo<Form>(p, "FormTemp");
            Assert.True(overlay.Visible);
            Evento(p, "FormTemp_MouseDown", Mouse(MouseButtons.Left, 5, 5));
            Evento(p, "FormTemp_MouseMove", Mouse(MouseButtons.Left, 25, 5));
            Evento(p, "FormTemp_MouseUp", Mouse(MouseButtons.Left, 25, 5));
            // The drag of (25−5, 5−5) = (20, 0) moves the panel from 10,20 to 30,20.
            Assert.Equal(new Point(30, 20), p.Location);
            p.ECS900Resizeable = true;
            // Resizeable is turned on while in design mode, and the two middle clicks leave it and
            // enter it again; the overlay field still holds the same form afterwards.
            p.ECS900UserControl_MouseDown(p, Mouse(MouseButtons.Middle));
            p.ECS900UserControl_MouseDown(p, Mouse(MouseButtons.Middle));
            // Growing the overlay 10 to the left and 8 downward changes the panel at once, with no
            // mouse-up: left 30−10 = 20, width 100+10 = 110, height 50+8 = 58.
            overlay.SetBounds(overlay.Left - 10, overlay.Top, overlay.Width + 10, overlay.Height + 8);
            Assert.Equal(new Rectangle(20, 20, 110, 58), p.Bounds);
            CWinvisConfigFile.ECS900LoadWinvisConfigFile();
            Assert.Equal("110", CWinvisConfigFile.ECS900ReadWinvisConfigFileElement("PANNELLO_MOBILE", "Width"));
            // Il clic destro torna alle impostazioni lette all'apertura
            Evento(p, "FormTemp_MouseDown", Mouse(MouseButtons.Right));
            Assert.Equal(letti, p.Bounds);
            // A middle click while in design mode leaves it and hides the overlay.
            p.ECS900UserControl_MouseDown(p, Mouse(MouseButtons.Middle));
            Assert.False(overlay.Visible);
            host.Close();
        }

        [Fact]
        public void Permesso_NegatoSottoIlLivelloDellaFunzione_ConcessoDaQuelLivello()
        {
            FileTemporaneo();
            // Only Name is set here, and the level is later read under that same name, so the test
            // expects the entry to be keyed by Name when there is no identification string.
            ECS900UserControl p = new ECS900UserControl { Name = "PANNELLO_PROTETTO", ECS900PasswordLockable = true };
            Form host = FormCon(p);

            // Di default nessuno passa: la funzione entra nel file col livello del cliente
            Assert.False(p.ECS900RichiestaPermessoAvvioProcedura());
            // The first request for an unknown function is refused at level 0 and shows a
            // temporary message, which the test finds by its label text and then closes.
            string sMessaggio = "Funzionalità Protetta da Password - Accesso non consentito";
            Assert.Contains(Application.OpenForms.OfType<ECS900MessaggioTemporaneo>(),
                m => m.Visible && m.Controls.OfType<Label>().Any(l => l.Text == sMessaggio));
            ECS900MessaggioTemporaneo.ECS900ChiudiMessaggioAScomparsa(sMessaggio);
            // The refused request also added the function to the file, with the customer's level
            // as its required level.
            Assert.Equal(CUtility.ECS900GetCustomerPwdLevel(), CWinvisConfigFile.ECS900ReadWinvisConfigFileElement("PANNELLO_PROTETTO", "PermissionsLevel"));

            // With the required level lowered to 5, level 4 is refused and level 5 is granted;
            // passing the name explicitly reads the same entry.
            CWinvisConfigFile.ECS900ChangeControlElementValue("PANNELLO_PROTETTO", CWinvisConfigFile.eXmlElement.PermissionsLevel, "5");
            Module1.LivelloPasswordAttuale = 4;
            Assert.False(p.ECS900RichiestaPermessoAvvioProcedura("PANNELLO_PROTETTO"));
            Module1.LivelloPasswordAttuale = 5;
            Assert.True(p.ECS900RichiestaPermessoAvvioProcedura());

            ECS900Form f = new ECS900Form { ECS900IdentificationControlString = "FINESTRA_PROTETTA", ECS900PasswordLockable = true };
            // The form's own entry is new, so it is refused at level 5, while the named panel
            // entry, now set to 5, is granted.
            Assert.False(f.ECS900RichiestaPermessoAvvioProcedura());
            Assert.True(f.ECS900RichiestaPermessoAvvioProcedura("PANNELLO_PROTETTO"));
            // Without PasswordLockable the request is granted whatever the level.
            f.ECS900PasswordLockable = false;
            Assert.True(f.ECS900RichiestaPermessoAvvioProcedura());
            host.Close();
            // The level is static, so it is put back for the tests that follow.
            Module1.LivelloPasswordAttuale = 0;
        }

        [Fact]
        public void FileImpostazioni_ChiaviGlobaliConDefault_EAssi()
        {
            string sFile = FileTemporaneo();
            // Keys missing from the file return the default passed in.
            Assert.Equal("-1", CWinvisConfigFile.ECS900ReadElement("AlarmsBandKey", "-1"));
            Assert.Equal("ALL", CWinvisConfigFile.ECS900ReadElement("AutoCloseBands", "ALL"));

            // The file is overwritten and reloaded, so a key with a value returns it, and an empty
            // element still yields the default.
            File.WriteAllText(sFile, "<WinvisConfig><AlarmsBandKey>2</AlarmsBandKey><UseOldMDIEditor /></WinvisConfig>");
            CWinvisConfigFile.ECS900LoadWinvisConfigFile();
            Assert.Equal("2", CWinvisConfigFile.ECS900ReadElement("AlarmsBandKey", "-1"));
            Assert.Equal("NO", CWinvisConfigFile.ECS900ReadElement("UseOldMDIEditor", "NO"));

            // Axis index 3 is stored under AxisPositionDisplay03, with a two-digit suffix.
            CWinvisConfigFile.ECS900ChangeAxisElementValue(3, CWinvisConfigFile.eXmlElement.AxisIndex, "7");
            CWinvisConfigFile.ECS900LoadWinvisConfigFile();
            Assert.Equal("7", CWinvisConfigFile.ECS900ReadWinvisConfigFileElement("AxisPositionDisplay03", "AxisIndex"));
            // An empty control string addresses a top-level key instead of a control entry.
            Assert.Equal("NO", CWinvisConfigFile.ECS900ReadWinvisConfigFileElement("", "UseOldMDIEditor"));
        }

        [Fact]
        public void ControlliPiccoli_FannoCioCheDiconoIMembri()
        {
            ECS900DoppiaLabel dl = new ECS900DoppiaLabel();
            ECS900ComboBoxButton cb = new ECS900ComboBoxButton();
            Form host = FormCon(dl, cb);

            // A height of 30 pixels is expected to give the value label a 24-point font.
            dl.Height = 30;
            Assert.Equal(24f, dl.label2.Font.Size);
            int iClic = 0;
            dl.ECS900Click += (s, e) => iClic++;
            // Clic calls label2_Click, which must raise ECS900Click exactly once.
            Clic(dl);
            Assert.Equal(1, iClic);

            int iCambi = 0;
            cb.ECS900CheckedChanged += (s, e) => iCambi++;
            CheckBox box = cb.Controls.OfType<CheckBox>().Single();
            // Touching the inner checkbox checks it and turns it green.
            Tocca(box);
            Assert.True(cb.ECS900RestituisceChecked());
            Assert.Equal(Color.Green, box.BackColor);
            cb.ECS900ImpostaChecked(false);
            cb.ECS900ImpostaChecked(false);
            Assert.Equal(Color.Red, box.BackColor);
            // The count of 2 is the touch plus the first ImpostaChecked(false); setting the same
            // value again raises no change.
            Assert.Equal(2, iCambi);
            host.Close();

            // CScreen is expected to report 1024 as the width of screen 0 and 768 as the height of
            // screen 1.
            Assert.Equal(1024, CScreen.ECS900ScreenWidth(0));
            Assert.Equal(768, CScreen.ECS900ScreenHeight(1));
            CModoProgettazione.ImpostaModoProgettazione(true);
            Assert.True(CModoProgettazione.RestituisceModoProgettazione());
            CModoProgettazione.ImpostaModoProgettazione(false);
            Assert.False(CModoProgettazione.RestituisceModoProgettazione());
            // Before any value is set, a new CDimensioneRTG reports a width of 768.
            CDimensioneRTG d = new CDimensioneRTG();
            Assert.Equal(768, d.ECS900RestituisceValoreWidth());
            d.ECS900ImpostaDimensioneRTGValore(1, 2, 3, 4);
            // The setter takes top, left, width and height in that order, as the read-back array
            // shows.
            Assert.Equal(new[] { 1, 2, 3, 4 }, new[] { d.ECS900RestituisceValoreTop(), d.ECS900RestituisceValoreLeft(), d.ECS900RestituisceValoreWidth(), d.ECS900RestituisceValoreHeight() });
        }
    }
}
