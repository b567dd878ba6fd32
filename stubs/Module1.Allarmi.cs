// Stand-in for the alarm and small-info side of the CNC controller's managed layer (Module1): it sets the alarm table that
// the native stand-in allcnc keeps (stubs/allcnc.c, built into libECSLib.so), and holds the text rows of each alarm code,
// the part-program comment, the CNC state word (statocnc), the display-environment state asked for by
// StatoFormatoAmbiente, the repeat data (RPT/DIC/INI/FIN) of the two part programs and the key data (number, type, PP
// record). Plain state that the example and the tests set and read; the real controller fills it.
using System.Collections.Generic;
using System.Runtime.InteropServices;

public static unsafe partial class Module1
{
    [DllImport("ECSLib.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "setallcnc", ExactSpelling = true)]
    private static extern void setallcnc(short n, short[] cod, short[] typ, short[] axs);

    // Imposta la tabella allarmi del CNC: codici e tipi (0..9) delle voci attive, nell'ordine (nessuna voce = nessun allarme)
    public static void ImpostaAllarmi(short[] Codici, short[] Tipi)
    {
        setallcnc((short)Codici.Length, Codici, Tipi, new short[Codici.Length]);
    }

    // Righe del testo di ogni codice di allarme
    public static Dictionary<int, string[]> TestiAllarmi = new Dictionary<int, string[]>();

    // Scrive in pBuff le righe del testo dell'allarme Codice (righe di 100 caratteri, ognuna terminata da 0, al piu' 50)
    // e restituisce il numero di righe (0 = nessun testo)
    public static short testoallarme(short Codice, short* pBuff)
    {
        string[] Righe;
        pBuff[0] = 0;
        if (!TestiAllarmi.TryGetValue(Codice, out Righe)) return 0;
        short n = 0;
        for (; n < Righe.Length && n < 50; n++)
        {
            short* pRiga = pBuff + n * 100;
            int i = 0;
            for (; i < Righe[n].Length && i < 99; i++) pRiga[i] = (short)Righe[n][i];
            pRiga[i] = 0;
        }
        return n;
    }

    // Commento del part program in esecuzione (voce di tipo 9 della tabella allarmi)
    public static string CommentoPP = "";
    public static string LeggeCommentoPP() { return CommentoPP; }

    // Parola di stato del CNC
    public static uint StatoCNC;
    public static uint statocnc() { return StatoCNC; }

    // Ultimo stato del formato ambiente richiesto al CNC (-1 = nessuno)
    public static int FormatoAmbienteRichiesto = -1;
    public static void StatoFormatoAmbiente(int Stato) { FormatoAmbienteRichiesto = Stato; }

    // Dati di ripetizione dei due part program: nome, ripetizioni (RPT), ripetizioni dichiarate (DIC), inizio (INI), fine (FIN)
    public static string[] NomePPRipetizione = { "", "" };
    public static int[] RPT = new int[2];
    public static int[] DIC = new int[2];
    public static int[] INI = new int[2];
    public static int[] FIN = new int[2];
    public static void LeggeRipetizionePP(short Indice, out string Nome, out int Rpt, out int Dic, out int Ini, out int Fin)
    {
        Nome = NomePPRipetizione[Indice];
        Rpt = RPT[Indice];
        Dic = DIC[Indice];
        Ini = INI[Indice];
        Fin = FIN[Indice];
    }

    // Dati della chiave del CNC: numero, tipo e record del part program
    public static int NumeroKeyCnc;
    public static int TipoKeyCnc;
    public static string RecordPPKeyCnc = "";
    public static void LeggeInfoKeyCnc(out int Numero, out int Tipo, out string RecordPP)
    {
        Numero = NumeroKeyCnc;
        Tipo = TipoKeyCnc;
        RecordPP = RecordPPKeyCnc;
    }
}
