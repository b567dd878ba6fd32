// Stand-in for the mode and status side of the CNC controller's managed layer (Module1): jog sub-mode word, jog and
// handwheel step values, the mode soft keys the panel sends (last key and whether pressed), and the machine units
// still to be repositioned. Plain state that the example and the tests set and read; the real controller fills it
// and acts on the keys.
public static partial class Module1
{
    // Sottomodo jog: bit 0 rapido (altrimenti lavoro), bit 1 step (altrimenti velocita'), bit 2 volantino attivo
    public static ushort SottoModoJog;
    public static double ValoreStepJog;
    public static double ValoreStepVolantino;

    // Ultimo tasto di modo inviato dal pannello (-1 = nessuno) e suo stato (1 premuto, 0 rilasciato)
    public static short UltimoTastoModo = -1;
    public static short StatoTastoModo;

    // Organi (assi o dispositivi) da riposizionare
    public static string[] OrganiDaRiposizionare = new string[0];

    public static ushort sottomodojog() { return SottoModoJog; }
    public static double LeggeValoreStepJog() { return ValoreStepJog; }
    public static double LeggeValoreStepVolantino() { return ValoreStepVolantino; }
    public static void InviaTastoModo(short Tasto, short Stato) { UltimoTastoModo = Tasto; StatoTastoModo = Stato; }
    public static string[] LeggeOrganiDaRiposizionare() { return OrganiDaRiposizionare; }
}
