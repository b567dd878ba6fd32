using System.Windows;
using System.ComponentModel;

namespace QuabeLix
{
    /// <summary>
    /// Component that only holds a configurable button's settings as private fields; nothing reads
    /// or writes them yet, so every field keeps its default.
    /// </summary>
    public class CConfigurableButton : System.ComponentModel.Component
    {
        /// <summary>
        /// This overload registers the component in the given container so that disposing the
        /// container also disposes it; a null container throws before InitializeComponent runs.
        /// </summary>
        public CConfigurableButton(System.ComponentModel.IContainer container)
        {
            //Richiesto per il supporto alla finestra di progettazione di Windows.Forms
            container.Add(this);
            InitializeComponent();
        }

        public CConfigurableButton()
        {
            //Richiesto per il supporto alla finestra di progettazione di Windows.Forms
            InitializeComponent();
        }

        //L'istruzione seguente è richiesta dalla finestra di progettazione
        private System.ComponentModel.Container components;

        /// <summary> 
        /// Pulire le risorse in uso.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the owned container is released, and only on explicit disposal, never from the
            // finalizer path.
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

        #endregion Codice generato da Progettazione componenti

        #region variabili globali

        //variabili per il pulsante
        private ECS900Pulsante.eComandiDaEseguire m_eComandoDaEseguire;

        #endregion variabili globali

        #region VARIABILI PREIMPOSTATE

        //variabili di default del pulsante
        private ECS900Pulsante.eDimensione m_eDimensionePulsante;
        private string m_sIdentificationControlString;
        private bool m_bMoveable = false;
        private bool m_bPasswordLockable = false;
        private bool m_bResizable = false;

        //unità di misura effettiva dei pulsanti
        private int m_iTop;
        private int m_iLeft;

        private string m_sTestoPulsante;

        private string m_sFileMenuCaricato;

        #endregion VARIABILI PREIMPOSTATE

        #region VARIABILI PER LE FUNZIONALITà AVANZATE
        /// <summary>
        /// Every lock flag starts false, so a new button is unlocked under every condition.
        /// </summary>
        private bool m_bLockedInAlt = false;
        private bool m_bLockedInExe = false;
        private bool m_bLockedNotTCManual = false;
        private bool m_bLockedInCUManual = false;
        private bool m_bLockedHidden = false;
        private bool m_bLockedNotJog = false;
        private bool m_bLockedNotLifeWearConfigured = false;
        private bool m_bLockedNotMdi = false;
        private bool m_bLocked = false;
        private bool m_bLockedNotCTRL_SHIFT_F2 = false;
        private bool m_bLockedByCOND_EXE_EST = false;
        #endregion VARIABILI PER LE FUNZIONALITà AVANZATE

        #region VARIABILI PER ALARMS/WARNINGS
        /// <summary>
        /// Word, bit and flag start at zero because they are never assigned.
        /// </summary>
        private int m_iWord;
        private int m_iBit;
        private int m_iFlag;
        #endregion  VARIABILI PER ALARMS/WARNINGS
    }
}
