/*
 * Hosts a real-time graph beside an 80-pixel column of command buttons and keeps two window
 * placements, a small one and a large one, in the configuration file. The BigWin button toggles
 * which placement is active, applies its bounds and saves both. Each resize stores the current
 * bounds into the active placement and saves again. Load reads the saved placements and applies
 * the active one while the static NoSaveWinInfo flag blocks saving. The constructor sets that flag
 * and the read clears it, so nothing is written before the settings are loaded. Dispose marks the
 * small window active before the last save.
 */
#pragma warning disable 1591

namespace QuabeLix
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public partial class ECS900GraficaRealTimeConPulsanti : UserControl
    {
        private ECS900GraficaRealTime ecS900GraficaRealTime1;
        private TableLayoutPanel tableLayoutPanel1;
        private DORDANOR900ComandiRTG ComandiRTG;
        private IContainer components;
        public CDimensioneRTG DimRTGGrande;
        public CDimensioneRTG DimRTGPiccola;
        private int IDMessaggi;
        private CGestioneMessaggi Messaggi;
        private unsafe HWND__* RTGhWnd;
        private int PuntoInizioX;
        private int PuntoInizioY;
        private int DimensioneX;
        private int DimensioneY;
        private int xi;
        private int yi;
        private int xf;
        private int yf;
        private bool SelezioneAreaAbilitata;
        private bool TastiRTGVisibili;
        private Form pfTasti;
        private Form pfNavigatore;
        private ushort oldModoCNC;
        private ushort ModoCNC;
        /// <summary>
        /// Static, so one flag suspends or allows saving for every instance at once.
        /// </summary>
        private static bool NoSaveWinInfo;
        /// <summary>
        /// True while the large placement is active; it selects which CDimensioneRTG
        /// ApplicaDimensioneFinestra and Resize use.
        /// </summary>
        private bool m_bRTGGrande;

        /// <summary>
        /// If InitializeComponent or the size capture throws, bInizializzato stays false and the base part is
        /// disposed, so partly built child controls are released before the exception propagates.
        /// </summary>
        public ECS900GraficaRealTimeConPulsanti()
        {
            bool bInizializzato = false;
            try
            {
                InitializeComponent();
                NoSaveWinInfo = true;
                // Captures the bounds right after InitializeComponent, before the host positions
                // the control; a non-designer Load replaces them with saved or current bounds.
                DimRTGPiccola = new CDimensioneRTG(Top, Left, Width, Height);
                DimRTGGrande = new CDimensioneRTG();
                bInizializzato = true;
            }
            finally
            {
                if (!bInizializzato)
                    base.Dispose(true);
            }
        }


        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DisposeManaged();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
                base.Dispose(false);
        }

        private void DisposeManaged()
        {
            // Clearing the flag first makes the final save write Visible as False, so the next
            // Load starts with the small window; both placements are still written.
            m_bRTGGrande = false;
            ECS900SalvaImpostazioneFinestra();
            if (components == null)
                return;
            components.Dispose();
        }

        private void InitializeComponent()
        {
            ecS900GraficaRealTime1 = new ECS900GraficaRealTime();
            tableLayoutPanel1 = new TableLayoutPanel();
            ComandiRTG = new DORDANOR900ComandiRTG();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            ecS900GraficaRealTime1.BackColor = Color.Black;
            ecS900GraficaRealTime1.BorderStyle = BorderStyle.Fixed3D;
            ecS900GraficaRealTime1.Cursor = Cursors.Cross;
            ecS900GraficaRealTime1.Dock = DockStyle.Fill;
            ecS900GraficaRealTime1.ForeColor = Color.White;
            ecS900GraficaRealTime1.Location = new Point(83, 3);
            ecS900GraficaRealTime1.Name = "ecS900GraficaRealTime1";
            ecS900GraficaRealTime1.Size = new Size(462, 299);
            ecS900GraficaRealTime1.TabIndex = 0;
            tableLayoutPanel1.BackColor = Color.Black;
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80f));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            tableLayoutPanel1.Controls.Add(ecS900GraficaRealTime1, 1, 0);
            tableLayoutPanel1.Controls.Add(ComandiRTG, 0, 0);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 1;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tableLayoutPanel1.Size = new Size(548, 305);
            tableLayoutPanel1.TabIndex = 1;
            ComandiRTG.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            ComandiRTG.BackColor = Color.Black;
            ComandiRTG.Location = new Point(3, 3);
            ComandiRTG.Name = "ComandiRTG";
            ComandiRTG.Size = new Size(74, 299);
            ComandiRTG.TabIndex = 1;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BorderStyle = BorderStyle.Fixed3D;
            Controls.Add(tableLayoutPanel1);
            Name = "ECS900GraficaRealTimeConPulsanti";
            Size = new Size(548, 305);
            Load += ECS900GraficaRealTimeConPulsanti_Load;
            VisibleChanged += ECS900GraficaRealTimeConPulsanti_VisibleChanged;
            Resize += ECS900GraficaRealTimeConPulsanti_Resize;
            Enter += ECS900GraficaRealTimeConPulsanti_Enter;
            tableLayoutPanel1.ResumeLayout(false);
            ResumeLayout(false);
        }

        [Category("CALMERIO")]
        public void Aggiorna()
        {
            ComandiRTG.Aggiorna();
        }

        [Category("CALMERIO")]
        [return: MarshalAs(UnmanagedType.U1)]
        public bool ECS900RestituisceStatoDimensioneFinestra()
        {
            return m_bRTGGrande;
        }

        [Category("CALMERIO")]
        public void ECS900PremutoTastoFind()
        {
            ecS900GraficaRealTime1.oldModoCNC = 0;
        }

        private void ECS900GraficaRealTimeConPulsanti_Load(object sender, EventArgs e)
        {
            // In the designer nothing is read or wired, and NoSaveWinInfo stays true, so no save
            // happens there.
            if (DesignMode)
                return;
            Messaggi = new CGestioneMessaggi(); // Accesso alla classe di gestione messaggi
            IDMessaggi = Messaggi.ECS900LoadMessages("CALMERIO", "RTG");
            ECS900LeggeImpostazioneFinestra();
            ComandiRTG.RTGFormHandle = ecS900GraficaRealTime1;
            ComandiRTG.btnBigWin.ECS900Click += ComandiRTG_BigWin_ECS900Click;
        }

        // BigWin passa dalla finestra piccola alla grande e viceversa
        private void ComandiRTG_BigWin_ECS900Click(object sender, EventArgs e)
        {
            // Toggle first so ApplicaDimensioneFinestra picks the other placement; SetBounds may
            // raise Resize, which writes the applied bounds back into that same placement before
            // the explicit save.
            m_bRTGGrande = !m_bRTGGrande;
            ApplicaDimensioneFinestra();
            ECS900SalvaImpostazioneFinestra();
        }

        private void ECS900GraficaRealTimeConPulsanti_VisibleChanged(object sender, EventArgs e)
        {
            if (DesignMode)
                return;
            // Hiding or showing the control writes the current state; the save is skipped while
            // NoSaveWinInfo is set.
            ECS900SalvaImpostazioneFinestra();
        }

        /// <summary>
        /// Scrive nel file di configurazione la finestra piccola, la grande e quale delle due e'
        /// attiva (Visible della grande). Non scrive finche' le impostazioni non sono lette, ne'
        /// durante InitializeComponent, quando le dimensioni non esistono ancora.
        /// </summary>
        private void ECS900SalvaImpostazioneFinestra()
        {
            if (NoSaveWinInfo || DimRTGPiccola == null)
                return;
            ScriveDimensioneFinestra("RTG_FINESTRA_PICCOLA", DimRTGPiccola);
            ScriveDimensioneFinestra("RTG_FINESTRA_GRANDE", DimRTGGrande);
            CWinvisConfigFile.ECS900ChangeControlElementValue("RTG_FINESTRA_GRANDE", CWinvisConfigFile.eXmlElement.Visible, m_bRTGGrande.ToString());
        }

        /// <summary>
        /// Legge dal file le due finestre e quale e' attiva, e la applica se il file la contiene.
        /// Mentre applica non salva.
        /// </summary>
        private void ECS900LeggeImpostazioneFinestra()
        {
            NoSaveWinInfo = true;
            bool bPiccola = LeggeDimensioneFinestra("RTG_FINESTRA_PICCOLA", DimRTGPiccola);
            bool bGrande = LeggeDimensioneFinestra("RTG_FINESTRA_GRANDE", DimRTGGrande);
            // Compared with exactly True, the text that bool.ToString writes, so a missing or
            // different value selects the small window.
            m_bRTGGrande = CWinvisConfigFile.ECS900ReadWinvisConfigFileElement("RTG_FINESTRA_GRANDE", "Visible") == "True";
            // Applies the active placement only if it was fully read. If it was not and the small
            // one is also missing, the current bounds become the small placement. If only the
            // small one was read, the control stays where the host put it.
            if (m_bRTGGrande ? bGrande : bPiccola)
                ApplicaDimensioneFinestra();
            else if (!bPiccola)
                DimRTGPiccola.ECS900ImpostaDimensioneRTGValore(Top, Left, Width, Height); // finestra piccola: dove l'host l'ha messa
            // Cleared last, so a Resize raised by SetBounds above neither overwrites a placement
            // nor saves.
            NoSaveWinInfo = false;
        }

        private void ScriveDimensioneFinestra(string Finestra, CDimensioneRTG Dim)
        {
            // Writes the four values as plain integer text, which LeggeDimensioneFinestra reads
            // back with the same element names.
            CWinvisConfigFile.ECS900ChangeControlElementValue(Finestra, CWinvisConfigFile.eXmlElement.Top, Dim.ECS900RestituisceValoreTop().ToString());
            CWinvisConfigFile.ECS900ChangeControlElementValue(Finestra, CWinvisConfigFile.eXmlElement.Left, Dim.ECS900RestituisceValoreLeft().ToString());
            CWinvisConfigFile.ECS900ChangeControlElementValue(Finestra, CWinvisConfigFile.eXmlElement.Width, Dim.ECS900RestituisceValoreWidth().ToString());
            CWinvisConfigFile.ECS900ChangeControlElementValue(Finestra, CWinvisConfigFile.eXmlElement.Height, Dim.ECS900RestituisceValoreHeight().ToString());
        }

        private bool LeggeDimensioneFinestra(string Finestra, CDimensioneRTG Dim)
        {
            string sTop = CWinvisConfigFile.ECS900ReadWinvisConfigFileElement(Finestra, "Top");
            string sLeft = CWinvisConfigFile.ECS900ReadWinvisConfigFileElement(Finestra, "Left");
            string sWidth = CWinvisConfigFile.ECS900ReadWinvisConfigFileElement(Finestra, "Width");
            string sHeight = CWinvisConfigFile.ECS900ReadWinvisConfigFileElement(Finestra, "Height");
            // Any missing or empty value rejects the whole placement and leaves Dim unchanged;
            // non-numeric text makes Convert.ToInt32 throw out of the read.
            if (string.IsNullOrEmpty(sTop) || string.IsNullOrEmpty(sLeft) || string.IsNullOrEmpty(sWidth) || string.IsNullOrEmpty(sHeight))
                return false;
            // Like the constructor, this setter takes Top before Left, the reverse of SetBounds.
            Dim.ECS900ImpostaDimensioneRTGValore(Convert.ToInt32(sTop), Convert.ToInt32(sLeft), Convert.ToInt32(sWidth), Convert.ToInt32(sHeight));
            return true;
        }

        // Porta il controllo su posizione e dimensione della finestra attiva, grande o piccola
        private void ApplicaDimensioneFinestra()
        {
            CDimensioneRTG Dim = m_bRTGGrande ? DimRTGGrande : DimRTGPiccola;
            // SetBounds expects Left before Top: a placement with Top 10, Left 20, Width 300 and
            // Height 200 becomes SetBounds(20, 10, 300, 200).
            SetBounds(Dim.ECS900RestituisceValoreLeft(), Dim.ECS900RestituisceValoreTop(), Dim.ECS900RestituisceValoreWidth(), Dim.ECS900RestituisceValoreHeight());
        }

        private void ECS900GraficaRealTimeConPulsanti_Resize(object sender, EventArgs e)
        {
            if (DesignMode)
                return;
            // Only after the settings are loaded; the bounds go into whichever placement is
            // active, so the small and large windows keep separate sizes.
            if (!NoSaveWinInfo && DimRTGPiccola != null)
                (m_bRTGGrande ? DimRTGGrande : DimRTGPiccola).ECS900ImpostaDimensioneRTGValore(Top, Left, Width, Height);
            ECS900SalvaImpostazioneFinestra();
        }

        private void ECS900GraficaRealTimeConPulsanti_Enter(object sender, EventArgs e)
        {
            if (DesignMode)
                return;
            // Entering the control raises it above its siblings, and the request is logged to the
            // debug console.
            BringToFront();
            ECS900DebugConsole.ECS900ConsoleDebugWriteLine("Oggetto " + Name + " ha richiesto il BringToFront()");
        }
    }
}
