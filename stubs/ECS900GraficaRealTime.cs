// Stand-in for the RTG renderer (the native real-time tool-path drawing window that the RTG buttons drive):
// a plain black control holding the state the library writes. It draws nothing.
using System.Windows.Forms;

public class ECS900GraficaRealTime : UserControl
{
    // Modo CNC gia' considerato dalla grafica: 0 la fa rivalutare al prossimo aggiornamento
    public ushort oldModoCNC;
    // Posizione nella ricerca grafica: Prev e Next la spostano di un passo
    public int IndiceRicercaGrafica;

    public void ECS900PassoRicercaGrafica(int Passo) { IndiceRicercaGrafica += Passo; }
}
