// Stand-in for the part-program data of the CNC controller's managed layer (Module1): the selected program, the program
// and subprograms in execution with the byte offsets of their interpolated and interpreted blocks, the execution times.
// Plain state that the example and the tests set and read; the real controller fills it.
public static partial class Module1
{
    // Percorso completo del part program selezionato ("" = nessuno)
    public static string PPSelezionato = "";
    // Numero del sottoprogramma in esecuzione
    public static short NumeroSottoPPInEsecuzione;
    // Percorso del programma in esecuzione per livello: 0 = programma principale, 1.. = sottoprogrammi ("" = nessuno)
    public static string[] PPInEsecuzione = { "", "", "", "" };
    // Offset (byte) nel file del blocco interpolato e del blocco interpretato, per livello
    public static int[] OffsetBloccoInterpolato = new int[4];
    public static int[] OffsetBloccoInterpretato = new int[4];
    // Tempo di esecuzione e tempo stimato del part program (secondi)
    public static int TempoEsecuzionePP;
    public static int TempoStimatoPP;

    public static string LeggePPSelezionato() { return PPSelezionato; }
    public static void SelezionaPP(string PathPP) { PPSelezionato = PathPP; }
    public static short LeggeNumeroSottoPPInEsecuzione() { return NumeroSottoPPInEsecuzione; }
    public static string LeggePPInEsecuzione(short Livello) { return Livello < PPInEsecuzione.Length ? PPInEsecuzione[Livello] : ""; }
    public static int LeggeOffsetBloccoInterpolato(short Livello) { return OffsetBloccoInterpolato[Livello]; }
    public static int LeggeOffsetBloccoInterpretato(short Livello) { return OffsetBloccoInterpretato[Livello]; }
    public static int LeggeTempoEsecuzionePP() { return TempoEsecuzionePP; }
    public static int LeggeTempoStimatoPP() { return TempoStimatoPP; }
}
