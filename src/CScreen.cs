using System.Windows.Forms;
using System.ComponentModel;

namespace QuabeLix
{
    /// <summary>
    /// Component with static screen-size helpers that return fixed values rather than querying the
    /// real displays.
    /// </summary>
    public class CScreen : System.ComponentModel.Component
    {
        public CScreen(System.ComponentModel.IContainer container)
        {
            //Richiesto per il supporto alla finestra di progettazione di Windows.Forms
            container.Add(this);
            InitializeComponent();
        }

        public CScreen()
        {
            //Richiesto per il supporto alla finestra di progettazione di Windows.Forms
            InitializeComponent();
        }

        /// <summary>
        /// This static array is never assigned, so it stays null.
        /// </summary>
        private static Screen[] pScreens;

        //L'istruzione seguente è richiesta dalla finestra di progettazione
        private System.ComponentModel.Container components;

        /// <summary> 
        /// Pulire le risorse in uso.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione componenti

        /// <summary> 
        /// Metodo richiesto per il supporto della finestra di progettazione. Non modificare 
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        /// <summary>
        /// The index is ignored; every screen reports a width of 1024.
        /// </summary>
        public static short ECS900ScreenWidth(short i_ScreenIndex)
        {
            return 1024;
        }

        /// <summary>
        /// The index is ignored; every screen reports a height of 768.
        /// </summary>
        public static short ECS900ScreenHeight(short i_ScreenIndex)
        {
            return 768;
        }

        #endregion Codice generato da Progettazione componenti
    }
}
