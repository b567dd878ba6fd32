// Stand-in for the CNC controller's managed layer (Module1 of the operator panel program).
// It holds a plain state that the example and the tests set and read; it computes nothing the controller computes.
// Each area of the library keeps the members it needs in its own part of this class (Module1.*.cs).
using System;

public static unsafe partial class Module1
{
    // Stato del CNC, impostato dall'host (esempio) o dai test
    public static ushort ModoCNC;
    public static short GesFormAutomaticiCNC;
    public static short CncInRun;
    public static short CncInAlt;
    public static ushort FormVisualizzazione;
    public static short TipoModRicerca;
    public static short TipoCncReale;
    public static string FileTrovato = "";
    public static ushort BitAssiHold;
    public static ushort BitAssiRetract;
    public static int UltimoIndiceAsseSelezionato = -1;
    public static bool StatisticheVisibili;
    public static int StatisticheEseguite;

    // Livello password attuale dell'operatore: parte dal livello piu' basso
    public static short LivelloPasswordAttuale = 0;

    // Ultimo comando ricevuto dai pulsanti (-1 = nessuno)
    public static int UltimoComandoRicevuto = -1;

    public static short mu = 1;
    public static int NumAssiQuote;

    public static ushort modocnc() { return ModoCNC; }
    public static short GesFormAutomatici() { return GesFormAutomaticiCNC; }
    public static short cn_inrun() { return CncInRun; }
    public static short cn_inalt() { return CncInAlt; }
    public static ushort GesFormVisualizzazione() { return FormVisualizzazione; }
    public static ushort GetTipoModRicerca() { return (ushort)TipoModRicerca; }
    public static short IsTipoCncReale() { return TipoCncReale; }

    public static int EcsFind(sbyte* FilePathName, int* OffsetName)
    {
        byte[] b = System.Text.Encoding.ASCII.GetBytes(FileTrovato);
        for (int i = 0; i < b.Length; i++) FilePathName[i] = (sbyte)b[i];
        FilePathName[b.Length] = 0;
        *OffsetName = FileTrovato.LastIndexOfAny(new char[] { '/', '\\' }) + 1;
        return FileTrovato.Length > 0 ? 0 : -1;
    }

    public static int FmtStsCnc(ushort* BitAssiHoldOut, ushort* BitAssiRetractOut)
    {
        *BitAssiHoldOut = BitAssiHold;
        *BitAssiRetractOut = BitAssiRetract;
        return 0;
    }

    public static void InviaIndiceAsseSelezionato(int IndiceAsse) { if (ErroreInvioIndiceAsse != null) throw ErroreInvioIndiceAsse; UltimoIndiceAsseSelezionato = IndiceAsse; }
    public static void StatisticsShow(int Visibile) { StatisticheVisibili = Visibile != 0; }
    public static void StatisticsRun() { StatisticheEseguite++; }

    // Comando di un pulsante consegnato al CNC: il CNC lo esegue, qui si registra soltanto
    public static void EseguiComando(int Comando) { UltimoComandoRicevuto = Comando; }
}
