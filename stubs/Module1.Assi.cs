// Stand-in for the CNC controller's axis data (part of Module1 of the operator panel program): configured axes, their
// names, positions, right-hand values by type, state word, limits, axes still to be set, drive diagnostic LEDs, and
// a settable failure of the selected-axis send. Plain state that the example and the tests set and read.
using System;

public static partial class Module1
{
    public const int MAX_ASSI = 32;
    public const int MAX_DRIVE = 16;

    // Assi configurati nel CNC
    public static int NumeroAssiConfigurati;
    public static string[] NomeAsse = new string[MAX_ASSI];
    // Quota (posizione) di ogni asse e numero di decimali con cui il CNC la presenta
    public static double[] QuotaAsse = new double[MAX_ASSI];
    public static short DecimaliQuote = 3;
    // Valore di destra di ogni asse, per tipo di quota (numero del tipo ECS900Def.eTipoQuota)
    public static double[,] QuotaDxAsse = new double[MAX_ASSI, 32];
    // Parola di stato e limiti di ogni asse
    public static uint[] StatoAsse = new uint[MAX_ASSI];
    public static double[] LimiteNegativoAsse = new double[MAX_ASSI];
    public static double[] LimitePositivoAsse = new double[MAX_ASSI];
    // Assi ancora da fare set (da referenziare)
    public static bool[] AsseDaFareSet = new bool[MAX_ASSI];
    // LED di diagnostica di ogni drive, un bit per LED
    public static ushort[] StatoDrive = new ushort[MAX_DRIVE];
    // Se impostata, InviaIndiceAsseSelezionato la lancia (invio dell'asse selezionato non riuscito)
    public static Exception ErroreInvioIndiceAsse;
}
