// The visual check: the library's controls on one form, fed by the CNC stand-in (stubs/).
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using QuabeLix;

static class Program
{
    /// <summary>
    /// Sets position and size, adds c to padre's Controls and returns the same c, so each caller
    /// can cast back to the concrete type in one expression. For example, the selector at x 1010
    /// with width 260 ends at 1270, inside the 1280-wide client area.
    /// </summary>
    static Control Metti(Control padre, Control c, int x, int y, int w, int h)
    {
        c.Location = new Point(x, y);
        c.Size = new Size(w, h);
        padre.Controls.Add(c);
        return c;
    }

    /// <summary>
    /// Windows Forms needs the UI thread in a single-threaded apartment for dialogs, the clipboard
    /// and drag and drop.
    /// </summary>
    [STAThread]
    static void Main()
    {
        // Stato del CNC (stand-in)
        Module1.ModoCNC = 0x308 | 1024;
        // Every Module1 value is set before any control is built and before the timer starts, so
        // the first refresh already finds data to show.
        Module1.SottoModoJog = 5; Module1.ValoreStepJog = 0.01; Module1.ValoreStepVolantino = 0.1;
        Module1.StatoCNC = 0x3;
        Module1.CorrettoreAttivo = 2; Module1.FunzioniGAttive = new short[] { 1, 17, 40, 90, 94 };
        Module1.FunzioneMAttiva = 3; Module1.FunzioneMMandrino = 3; Module1.FunzioneMGamma = 41;
        string pp = Path.Combine(Path.GetTempPath(), "esempio.pp");
        File.WriteAllText(pp, "N10 G0 X0 Y0\r\nN20 G1 X100 F500\r\nN30 G1 Y50\r\nN40 M30\r\n");
        Module1.PPSelezionato = pp; Module1.PPInEsecuzione[0] = pp;
        // 14 and 32 are where the N20 and N30 lines begin in the text written above: the first
        // line plus CRLF is 14 characters and the second is 18, so 14 + 18 = 32.
        Module1.OffsetBloccoInterpolato[0] = 14; Module1.OffsetBloccoInterpretato[0] = 32;
        Module1.NumeroAssiConfigurati = 4;
        string[] nomi = { "X", "Y", "Z", "A" };
        // Four axes, matching NumeroAssiConfigurati: names X to A, positions 10.5 * i (0, 10.5,
        // 21, 31.5) and order number i + 1 in the eNumeroOrdineAsse column.
        for (int i = 0; i < 4; i++)
        {
            Module1.NomeAsse[i] = nomi[i];
            Module1.QuotaAsse[i] = 10.5 * i;
            Module1.QuotaDxAsse[i, (int)ECS900Def.eTipoQuota.eNumeroOrdineAsse] = i + 1;
        }
        // The text of alarm 501 is stored before ImpostaAllarmi receives that number.
        Module1.TestiAllarmi[501] = new[] { "Asse X fuori limite", "Controllare il finecorsa" };
        Module1.ImpostaAllarmi(new short[] { 501 }, new short[] { 4 });

        Form f = new Form { Text = "QuabeLix", ClientSize = new Size(1280, 800), BackColor = Color.Black, ForeColor = Color.White };
        ECS900SelettoreAmbienti selettore = (ECS900SelettoreAmbienti)Metti(f, new ECS900SelettoreAmbienti(), 1010, 0, 260, 160);
        selettore.ECS900MostraPulsanteMenuConfigurabile();
        ECS900VisualizzaModoCNCAttivo modo = (ECS900VisualizzaModoCNCAttivo)Metti(f, new ECS900VisualizzaModoCNCAttivo(), 0, 0, 622, 106);
        ECS900VisualizzaStatiCNC stati = (ECS900VisualizzaStatiCNC)Metti(f, new ECS900VisualizzaStatiCNC(), 630, 0, 380, 70);
        ECS900UtensileMontato t = (ECS900UtensileMontato)Metti(f, new ECS900UtensileMontato(), 0, 110, 120, 40);
        ECS900CorrettoreAttivo d = (ECS900CorrettoreAttivo)Metti(f, new ECS900CorrettoreAttivo(), 130, 110, 120, 40);
        ECS900OrigineAttiva o = (ECS900OrigineAttiva)Metti(f, new ECS900OrigineAttiva(), 260, 110, 120, 40);
        // The positions of the G and M controls are relative to this panel, not to the form.
        Panel pGM = (Panel)Metti(f, new Panel(), 390, 110, 300, 40);
        Metti(pGM, new DORDANOR900VisualizzaFunzioneG(), 0, 0, 140, 40);
        Metti(pGM, new DORDANOR900VisualizzaFunzioneM(), 150, 0, 150, 40);
        ECS900Override ov = (ECS900Override)Metti(f, new ECS900Override(), 700, 110, 200, 40);
        ECS900Speed sp = (ECS900Speed)Metti(f, new ECS900Speed { StringaIniziale = "SPEED" }, 700, 160, 300, 40);
        ECS900VisualizzaNomePartProgramSelezionato nome = (ECS900VisualizzaNomePartProgramSelezionato)Metti(f, new ECS900VisualizzaNomePartProgramSelezionato(), 0, 160, 640, 40);
        ECS900VisualizzazionePartProgram viewer = (ECS900VisualizzazionePartProgram)Metti(f, new ECS900VisualizzazionePartProgram(), 0, 210, 640, 200);
        ECS900GraficaRealTimeConPulsanti rtg = (ECS900GraficaRealTimeConPulsanti)Metti(f, new ECS900GraficaRealTimeConPulsanti(), 0, 420, 640, 300);
        ECS900VisualizzatoreQuoteAssiConfigurati2 quote = (ECS900VisualizzatoreQuoteAssiConfigurati2)Metti(f, new ECS900VisualizzatoreQuoteAssiConfigurati2(), 650, 210, 360, 200);
        quote.ECS900SetParent(f);
        DORDANOR900MDI mdi = new DORDANOR900MDI();
        mdi.setActive(true);
        Metti(f, mdi, 650, 600, 360, 120);

        // A Windows Forms timer raises Tick on the UI thread, so the handler updates controls
        // directly every 500 ms. t, o, ov and sp are not refreshed; their labels are set once on
        // Shown.
        Timer timer = new Timer { Interval = 500 };
        timer.Tick += (s, e) => { modo.Aggiorna(); stati.Aggiorna(); d.Aggiorna(); nome.Aggiorna(); viewer.Aggiorna(); rtg.Aggiorna(); mdi.Aggiorna(); quote.AggiornaVisualizzazione(); };
        // The alarm window is shown owned by f only after f is on screen, so its position can be
        // taken from f's final Left and Top; the timer starts last.
        f.Shown += (s, e) =>
        {
            ECS900VisualizzaAllarmi allarmi = new ECS900VisualizzaAllarmi();
            allarmi.Show(f);
            allarmi.Location = new Point(f.Left + 1100, f.Top + 680);
            t.label2.Text = "12"; o.label2.Text = "54"; ov.label2.Text = "100"; sp.label2.Text = "1200";
            timer.Start();
        };
        // Application.Run blocks here, running the message loop until f is closed.
        Application.Run(f);
    }
}
