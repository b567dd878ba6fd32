// Stand-in for CTabelle, the CNC tables of the controller's managed layer: it keeps the ACTALAT table (code of the
// active alarm shown by the alarm panel). Plain state that the example and the tests read.
public static class CTabelle
{
    // Codice dell'allarme attivo visualizzato (tabella ACTALAT), 0 = nessuno
    public static int ACTALAT;

    public static void UpdateACTALAT(int Codice) { ACTALAT = Codice; }
}
