using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using QuabeLix;

namespace QuabeLix.Tests
{
    // Aiuti comuni dei test: riflessione sui membri privati, form ospite, tocchi dell'operatore, file temporanei
    static class Prova
    {
        const BindingFlags Membri = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly;

        // Chiama un metodo privato o protetto (gestori, OnClick, ...) cercandolo anche nelle classi base
        public static object Invoca(object o, string sMetodo, params object[] aArgomenti)
        {
            MethodInfo m = null;
            for (Type t = o.GetType(); m == null && t != null; t = t.BaseType)
                m = t.GetMethod(sMetodo, Membri);
            if (m == null) throw new MissingMethodException(sMetodo);
            return m.Invoke(o, aArgomenti);
        }

        // Legge un campo privato, cercandolo anche nelle classi base
        public static T Campo<T>(object o, string sCampo)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(sCampo, Membri | BindingFlags.Static);
                if (f != null) return (T)f.GetValue(o);
            }
            throw new MissingFieldException(sCampo);
        }

        // Form mostrato che ospita i controlli (perche' i loro Load partano)
        public static Form FormCon(params Control[] c) { return Mostra(new Form(), c); }

        public static Form Mostra(Form f, params Control[] c)
        {
            f.Controls.AddRange(c);
            f.Show();
            return f;
        }

        // Tocco su un ECS900Pulsante: click sulla sua faccia (solo se visibile e abilitato)
        public static void Premi(ECS900Pulsante p) { ((Button)p.Controls[0]).PerformClick(); }

        public static void Premi(object host, string sPulsante) { Premi(Campo<ECS900Pulsante>(host, sPulsante)); }

        // Tocco su un controllo qualsiasi (etichetta, pannello, casella)
        public static void Tocca(Control c) { Invoca(c, "OnClick", EventArgs.Empty); }

        // Un clic dell'operatore su una doppia label (ECS900Click dalla label del valore)
        public static void Clic(ECS900DoppiaLabel l) { l.label2_Click(l.label2, EventArgs.Empty); }

        public static string Testo(object o, string sLabel) { return Campo<ECS900Label>(o, sLabel).label1.Text; }

        public static MouseEventArgs Mouse(MouseButtons b, int x = 0, int y = 0) { return new MouseEventArgs(b, 1, x, y, 0); }

        // Fa girare i messaggi (timer, lavori in background) finche' la condizione e' vera o scade il tempo
        public static void Attendi(Func<bool> condizione)
        {
            DateTime fine = DateTime.Now.AddSeconds(5);
            while (!condizione() && DateTime.Now < fine)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        // Appena una finestra T e' visibile (anche modale) vi esegue l'azione dell'operatore, una volta
        public static Timer QuandoAperta<T>(Action<T> azione) where T : Form
        {
            Timer t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                T f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible);
                if (f == null) return;
                t.Stop();
                azione(f);
            };
            t.Start();
            return t;
        }

        // Punta il file delle impostazioni a sFile (di default un file temporaneo nuovo), vi scrive le voci
        // date a coppie chiave/valore e lo carica; restituisce il percorso
        public static string FileImpostazioni(string sFile = null, params string[] aChiaviValori)
        {
            sFile = sFile ?? Path.Combine(Path.GetTempPath(), "winvis_" + Guid.NewGuid().ToString("N") + ".xml");
            CWinvisConfigFile.ECS900PercorsoWinvisConfigFile = sFile;
            for (int i = 0; i < aChiaviValori.Length; i += 2)
                CWinvisConfigFile.ECS900AddElementToWinvisConfigFile(aChiaviValori[i], aChiaviValori[i + 1]);
            CWinvisConfigFile.ECS900LoadWinvisConfigFile();
            return sFile;
        }

        // Cartella temporanea nuova, per i file che il test crea
        public static string CartellaNuova()
        {
            string dir = Path.Combine(Path.GetTempPath(), "prova_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }
    }
}
