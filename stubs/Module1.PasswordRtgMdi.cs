// Stand-in for the CNC layer's password table (user name and password of each password level) and for its
// manual data input (MDI) line input. Plain state that the example and the tests set and read.
using System.Collections.Generic;

public static partial class Module1
{
    // Tabella password del CNC, indice = livello password: 1..10 operatori, 20 utilizzatore, 30 costruttore
    public static string[] NomeUtenteLivello = new string[31];
    public static string[] PasswordLivello = new string[31];
    // Stato della tabella password: cambia a ogni password scritta
    public static short StatoTabellaPassword;

    public static short LeggeStatoPassword() { return StatoTabellaPassword; }

    public static void LeggePasswordLivello(short Livello, out string NomeUtente, out string Password)
    {
        NomeUtente = NomeUtenteLivello[Livello] ?? "";
        Password = PasswordLivello[Livello] ?? "";
    }

    public static void ScrivePasswordLivello(short Livello, string Password)
    {
        PasswordLivello[Livello] = Password;
        StatoTabellaPassword++;
    }

    // Righe MDI ricevute dal CNC, nell'ordine di invio
    public static List<string> RigheMDIRicevute = new List<string>();

    public static void InviaRigaMDI(string Riga) { RigheMDIRicevute.Add(Riga); }
}
