using System;
using System.Drawing;
using System.Windows.Forms;
using QuabeLix;
using Xunit;
using static QuabeLix.Tests.Prova;

namespace QuabeLix.Tests
{
    // Difetti visti sullo schermo (Mono + Xvfb): tasti RTG fuori dal loro riquadro, conto alla rovescia
    // invisibile, intestazioni della lista allarmi
    public class VisualeBTests
    {
        [Fact]
        public void TastiRTG_BigWinDentroLaColonnaESottoIlRitornoDellaTastiera()
        {
            ECS900GraficaRealTimeConPulsanti g = new ECS900GraficaRealTimeConPulsanti();
            Form host = Mostra(new Form { Size = new Size(800, 600) }, g);
            DORDANOR900ComandiRTG c = Campo<DORDANOR900ComandiRTG>(g, "ComandiRTG");
            Assert.True(c.ClientRectangle.Contains(Campo<ECS900Pulsante>(c, "btnBigWin").Bounds));
            host.Close();

            ECS900PulsantiRTG k = new ECS900PulsantiRTG();
            k.Show();
            Premi(k, "btnUscita");
            Assert.True(Campo<ECS900Pulsante>(k, "btnUscita").Top >= Campo<ECS900Pulsante>(k, "btnBigWin").Bottom);
            k.Close();
        }

        [Fact]
        public void BloccoTouch_ContoAllaRovesciaLeggibileSulGrigioESulGiallo()
        {
            Module1.StatoCNC = 1;
            ECS900DisableTouchScreen f = new ECS900DisableTouchScreen();
            f.Show();
            ECS900Label tempo = Campo<ECS900Label>(f, "lblTempo");
            Color Sfondo = tempo.BackColor == Color.Transparent ? f.BackColor : tempo.BackColor;
            Assert.NotEqual(Sfondo.ToArgb(), tempo.label1.ForeColor.ToArgb());
            Module1.StatoCNC = 0;
            Invoca(f, "DisableTimer_Tick", f, EventArgs.Empty);
            Sfondo = tempo.BackColor == Color.Transparent ? f.BackColor : tempo.BackColor;
            Assert.NotEqual(Sfondo.ToArgb(), tempo.label1.ForeColor.ToArgb());
            f.Close();
        }

        [Fact]
        public void ListaAllarmi_IntestazioniDelleColonne()
        {
            ECS900VisualizzaListaAllarmi l = new ECS900VisualizzaListaAllarmi();
            ListView lw = Campo<ListView>(l, "lwAllarmi");
            foreach (ColumnHeader ch in lw.Columns)
                Assert.NotEqual("ColumnHeader", ch.Text);
            l.Dispose();
        }
    }
}
