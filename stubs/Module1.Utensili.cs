// Stand-in for the CNC controller's managed layer (Module1): the tool, origin and G/M function data
// read by the tool, origin and function displays. Plain state set by the example and the tests.
public static partial class Module1
{
    // Utensile montato: correttore D, lunghezze, raggio, quadrante e tipo (0 = senza seconda
    // lunghezza e quadrante)
    public static int CorrettoreAttivo;
    public static double LunghezzaUtensile;
    public static double SecondaLunghezzaUtensile;
    public static double RaggioUtensile;
    public static short QuadranteUtensile;
    public static short TipoUtensileAttuale;

    // Tabella delle origini: una riga per origine, colonne X Y Z A
    public static double[,] TabellaOrigini = new double[0, 4];

    // Funzioni G attive (una per gruppo modale) e funzioni M attive
    public static short[] FunzioniGAttive = new short[5];
    public static short FunzioneMAttiva;
    public static short FunzioneMMandrino;
    public static short FunzioneMGamma;
}
