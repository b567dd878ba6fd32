/*
 * Builds a 72×303 column of fixed-position buttons for the real-time graphics panel and switches
 * between two sets. The base set holds the views menu, zoom all, tool, size and big window, plus
 * optional find buttons; the views set holds the view buttons, rotate, delete and exit. Find and
 * views buttons share screen positions, so visibility keeps only one of each overlapping pair
 * shown. MostraTastiBase and MostraTastiViste flip the two sets in opposite ways, then call
 * MostraTastiFind, which refuses to show find buttons while btnVis1 is visible. Aggiorna polls the
 * CNC mode and redraws the base set on change, and bit 1024 of that mode decides whether the find
 * buttons appear.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data.SqlClient;

namespace QuabeLix
{
    public partial class DORDANOR900ComandiRTG : UserControl
    {
        protected internal ECS900Pulsante btnUscita;
        protected internal ECS900Pulsante btnFindAvanzato;
        protected internal ECS900Pulsante btnTestoPP;
        protected internal ECS900Pulsante btnRotazione90;
        protected internal ECS900Pulsante btnCanc;
        protected internal ECS900Pulsante btnVistaYZ;
        protected internal ECS900Pulsante btnXY;
        protected internal ECS900Pulsante btnVis2;
        protected internal ECS900Pulsante btnVis1;
        protected internal ECS900Pulsante btnXZ;
        protected internal ECS900Pulsante btnBigWin;
        protected internal ECS900Pulsante btnTool;
        protected internal ECS900Pulsante btnSize;
        protected internal ECS900Pulsante btnViste;
        protected internal ECS900Pulsante btnAll;
        protected internal ECS900Pulsante btnPrev;
        protected internal ECS900Pulsante btnNext;

        /// <summary>
        /// Opened in the constructor before InitializeComponent reads every button text from it,
        /// and released last in Dispose.
        /// </summary>
        protected readonly CGestioneMessaggi m_Messaggi;
        protected int m_IdMessaggi;
        private System.ComponentModel.Container components;


        // VARIABILI PRIVATE
        // -------------------------------------------------------------
        // Handle RTG
        [System.ComponentModel.Category("DORDANOR900")]
        public System.Windows.Forms.Control RTGFormHandle;
        [System.ComponentModel.Category("DORDANOR900")]
        public bool RTGTastieraVisibile;
        private unsafe HWND__* RTGhWnd;
        /// <summary>
        /// Last mode seen by Aggiorna; it starts at 0, so the first poll that returns a non-zero
        /// mode counts as a change.
        /// </summary>
        private ushort oldModoCNC;
        /// <summary>
        /// Shared with MostraTastiBase for the bit 1024 test; it stays 0 until Aggiorna runs, so
        /// the Load call shows the base set without find buttons.
        /// </summary>
        private ushort ModoCNC;
        // ---------------------------------------------------------------
        public DORDANOR900ComandiRTG()
        {
            m_Messaggi = new CGestioneMessaggi(); // Accesso alla classe di gestione messaggi
            m_IdMessaggi = m_Messaggi.ECS900LoadMessages("CALMERIO", "RTG");
            // Must follow the message loading above, because every TestoPulsante assignment in
            // InitializeComponent reads from m_IdMessaggi.
            InitializeComponent();
        }

        /// <summary>
        /// Legge il modo del CNC: quando cambia ridisegna il gruppo base, che mostra i tasti find
        /// solo con il bit 1024. Il gruppo viste, se aperto, resta com'e'.
        /// </summary>
        public void Aggiorna()
        {
            ModoCNC = Module1.modocnc();
            if (ModoCNC != oldModoCNC)
            {
                oldModoCNC = ModoCNC;
                // A visible btnVis1 means the views set is open; it is left as is and picks up the
                // new mode only when MostraTastiBase next runs.
                if (btnVis1.Visible == false)
                {
                    MostraTastiBase(true);
                }
            }
        }

        private void DisposeComponents()
        {
            if (components != null)
            {
                components.Dispose();
            }
        }
        private void InitializeComponent()
        {

            this.btnNext = new QuabeLix.ECS900Pulsante();
            this.btnPrev = new QuabeLix.ECS900Pulsante();
            this.btnFindAvanzato = new QuabeLix.ECS900Pulsante();
            this.btnTestoPP = new QuabeLix.ECS900Pulsante();
            this.btnBigWin = new QuabeLix.ECS900Pulsante();
            this.btnTool = new QuabeLix.ECS900Pulsante();
            this.btnSize = new QuabeLix.ECS900Pulsante();
            this.btnViste = new QuabeLix.ECS900Pulsante();
            this.btnAll = new QuabeLix.ECS900Pulsante();
            this.btnUscita = new QuabeLix.ECS900Pulsante();
            this.btnRotazione90 = new QuabeLix.ECS900Pulsante();
            this.btnCanc = new QuabeLix.ECS900Pulsante();
            this.btnVistaYZ = new QuabeLix.ECS900Pulsante();
            this.btnXY = new QuabeLix.ECS900Pulsante();
            this.btnVis2 = new QuabeLix.ECS900Pulsante();
            this.btnVis1 = new QuabeLix.ECS900Pulsante();
            this.btnXZ = new QuabeLix.ECS900Pulsante();
            this.SuspendLayout();
            // 
            // btnNext
            // 
            this.btnNext.AutoSize = true;
            this.btnNext.BackColor = System.Drawing.Color.Black;
            this.btnNext.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnNext.ComandoDaEseguire = QuabeLix.ECS900Pulsante.eComandiDaEseguire.FREE_CUSTOM_USE;
            this.btnNext.DimensionePulsante = QuabeLix.ECS900Pulsante.eDimensione.MEDIO;
            this.btnNext.Location = new System.Drawing.Point(2, 233);
            this.btnNext.Margin = new System.Windows.Forms.Padding(0);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(70, 33);
            this.btnNext.TabIndex = 40;
            this.btnNext.TestoPulsante = m_Messaggi.ECS900ReadMessage(m_IdMessaggi, 2950);
            this.btnNext.Visible = false;
            this.btnNext.ECS900Click += new System.EventHandler(this.btnNext_DORDANOR900Click);
            // 
            // btnPrev
            // 
            this.btnPrev.AutoSize = true;
            this.btnPrev.BackColor = System.Drawing.Color.Black;
            this.btnPrev.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnPrev.ComandoDaEseguire = QuabeLix.ECS900Pulsante.eComandiDaEseguire.FREE_CUSTOM_USE;
            this.btnPrev.DimensionePulsante = QuabeLix.ECS900Pulsante.eDimensione.MEDIO;
            this.btnPrev.Location = new System.Drawing.Point(0, 198);
            this.btnPrev.Margin = new System.Windows.Forms.Padding(0);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(70, 33);
            this.btnPrev.TabIndex = 39;
            this.btnPrev.TestoPulsante = m_Messaggi.ECS900ReadMessage(m_IdMessaggi, 2951);
            this.btnPrev.Visible = false;
            this.btnPrev.ECS900Click += new System.EventHandler(this.btnPrev_DORDANOR900Click);
            // 
            // btnFindAvanzato
            // 
            this.btnFindAvanzato.AutoSize = true;
            this.btnFindAvanzato.BackColor = System.Drawing.Color.Black;
            this.btnFindAvanzato.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnFindAvanzato.ComandoDaEseguire = QuabeLix.ECS900Pulsante.eComandiDaEseguire.RTGRICERCAGRAFICAAVANZATA;
            this.btnFindAvanzato.DimensionePulsante = QuabeLix.ECS900Pulsante.eDimensione.MEDIO;
            this.btnFindAvanzato.Location = new System.Drawing.Point(0, 132);
            this.btnFindAvanzato.Margin = new System.Windows.Forms.Padding(0);
            this.btnFindAvanzato.Name = "btnFindAvanzato";
            this.btnFindAvanzato.Size = new System.Drawing.Size(70, 33);
            this.btnFindAvanzato.TabIndex = 37;
            this.btnFindAvanzato.TestoPulsante = m_Messaggi.ECS900ReadMessage(m_IdMessaggi, 2952);
            this.btnFindAvanzato.Visible = false;
            this.btnFindAvanzato.ECS900Click += new System.EventHandler(this.btn_DORDANOR900Click);
            // 
            // btnTestoPP
            // 
            this.btnTestoPP.AutoSize = true;
            this.btnTestoPP.BackColor = System.Drawing.Color.Black;
            this.btnTestoPP.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnTestoPP.ComandoDaEseguire = QuabeLix.ECS900Pulsante.eComandiDaEseguire.RTGTESTOPP;
            this.btnTestoPP.DimensionePulsante = QuabeLix.ECS900Pulsante.eDimensione.MEDIO;
            this.btnTestoPP.Location = new System.Drawing.Point(0, 165);
            this.btnTestoPP.Margin = new System.Windows.Forms.Padding(0);
            this.btnTestoPP.Name = "btnTestoPP";
            this.btnTestoPP.Size = new System.Drawing.Size(70, 33);
            this.btnTestoPP.TabIndex = 33;
            this.btnTestoPP.TestoPulsante = m_Messaggi.ECS900ReadMessage(m_IdMessaggi, 2953);
            this.btnTestoPP.Visible = false;
            this.btnTestoPP.ECS900Click += new System.EventHandler(this.btn_DORDANOR900Click);
            // 
            // btnBigWin
            // 
            this.btnBigWin.AutoSize = true;
            this.btnBigWin.BackColor = System.Drawing.Color.Black;
            this.btnBigWin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnBigWin.ComandoDaEseguire = QuabeLix.ECS900Pulsante.eComandiDaEseguire.RTGBIGWIN;
            this.btnBigWin.DimensionePulsante = QuabeLix.ECS900Pulsante.eDimensione.MEDIO;
            this.btnBigWin.Location = new System.Drawing.Point(1, 266);
            this.btnBigWin.Margin = new System.Windows.Forms.Padding(0);
            this.btnBigWin.Name = "btnBigWin";
            this.btnBigWin.Size = new System.Drawing.Size(70, 33);
            this.btnBigWin.TabIndex = 35;
            this.btnBigWin.TestoPulsante = m_Messaggi.ECS900ReadMessage(m_IdMessaggi, 2954);
            this.btnBigWin.Visible = false;
            this.btnBigWin.ECS900Click += new System.EventHandler(this.btn_DORDANOR900Click);
            // 
            // btnTool
            // 
            this.btnTool.AutoSize = true;
            this.btnTool.BackColor = System.Drawing.Color.Black;
            this.btnTool.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnTool.ComandoDaEseguire = QuabeLix.ECS900Pulsante.eComandiDaEseguire.RTGVISUALIZZAUTENSILE;
            this.btnTool.DimensionePulsante = QuabeLix.ECS900Pulsante.eDimensione.MEDIO;
            this.btnTool.Location = new System.Drawing.Point(0, 99);
            this.btnTool.Margin = new System.Windows.Forms.Padding(0);
            this.btnTool.Name = "btnTool";
            this.btnTool.Size = new System.Drawing.Size(70, 33);
            this.btnTool.TabIndex = 22;
            this.btnTool.TestoPulsante = m_Messaggi.ECS900ReadMessage(m_IdMessaggi, 2955);
            this.btnTool.Visible = false;
            this.btnTool.ECS900Click += new System.EventHandler(this.btn_DORDANOR900Click);
            // 
            // btnSize
            // 
            this.btnSize.AutoSize = true;
            this.btnSize.BackColor = System.Drawing.Color.Black;
            this.btnSize.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnSize.ComandoDaEseguire = QuabeLix.ECS900Pulsante.eComandiDaEseguire.RTGSIZ;
            this.btnSize.DimensionePulsante = QuabeLix.ECS900Pulsante.eDimensione.MEDIO;
            this.btnSize.Location = new System.Drawing.Point(0, 66);
            this.btnSize.Margin = new System.Windows.Forms.Padding(0);
            this.btnSize.Name = "btnSize";
            this.btnSize.Size = new System.Drawing.Size(70, 33);
            this.btnSize.TabIndex = 31;
            this.btnSize.TestoPulsante = m_Messaggi.ECS900ReadMessage(m_IdMessaggi, 2956);
            this.btnSize.Visible = false;
            this.btnSize.ECS900Click += new System.EventHandler(this.btn_DORDANOR900Click);
            // 
            // btnViste
            // 
            this.btnViste.AutoSize = true;
            this.btnViste.BackColor = System.Drawing.Color.Black;
            this.btnViste.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnViste.ComandoDaEseguire = QuabeLix.ECS900Pulsante.eComandiDaEseguire.FREE_CUSTOM_USE;
            this.btnViste.DimensionePulsante = QuabeLix.ECS900Pulsante.eDimensione.MEDIO;
            this.btnViste.Location = new System.Drawing.Point(0, 0);
            this.btnViste.Margin = new System.Windows.Forms.Padding(0);
            this.btnViste.Name = "btnViste";
            this.btnViste.Size = new System.Drawing.Size(70, 33);
            this.btnViste.TabIndex = 32;
            this.btnViste.TestoPulsante = m_Messaggi.ECS900ReadMessage(m_IdMessaggi, 2957);
            this.btnViste.Visible = false;
            this.btnViste.ECS900Click += new System.EventHandler(this.btnViste_DORDANOR900Click);
            // 
            // btnAll
            // 
            this.btnAll.AutoSize = true;
            this.btnAll.BackColor = System.Drawing.Color.Black;
            this.btnAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnAll.ComandoDaEseguire = QuabeLix.ECS900Pulsante.eComandiDaEseguire.RTGZOOMTUTTO;
            this.btnAll.DimensionePulsante = QuabeLix.ECS900Pulsante.eDimensione.MEDIO;
            this.btnAll.Location = new System.Drawing.Point(0, 33);
            this.btnAll.Margin = new System.Windows.Forms.Padding(0);
            this.btnAll.Name = "btnAll";
            this.btnAll.Size = new System.Drawing.Size(70, 33);
            this.btnAll.TabIndex = 23;
            this.btnAll.TestoPulsante = m_Messaggi.ECS900ReadMessage(m_IdMessaggi,2958);
            this.btnAll.Visible = false;
            this.btnAll.ECS900Click += new System.EventHandler(this.btn_DORDANOR900Click);
            // 
            // btnUscita
            // 
            this.btnUscita.AutoSize = true;
            this.btnUscita.BackColor = System.Drawing.Color.Black;
            this.btnUscita.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnUscita.ComandoDaEseguire = QuabeLix.ECS900Pulsante.eComandiDaEseguire.FREE_CUSTOM_USE;
            this.btnUscita.DimensionePulsante = QuabeLix.ECS900Pulsante.eDimensione.MEDIO;
            this.btnUscita.Location = new System.Drawing.Point(2, 233);
            this.btnUscita.Margin = new System.Windows.Forms.Padding(0);
            this.btnUscita.Name = "btnUscita";
            this.btnUscita.Size = new System.Drawing.Size(70, 33);
            this.btnUscita.TabIndex = 30;
            this.btnUscita.TestoPulsante = m_Messaggi.ECS900ReadMessage(m_IdMessaggi, 2959);
            this.btnUscita.ECS900Click += new System.EventHandler(this.Uscita_DORDANOR900Click);
            // 
            // btnRotazione90
            // 
            this.btnRotazione90.AutoSize = true;
            this.btnRotazione90.BackColor = System.Drawing.Color.Black;
            this.btnRotazione90.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnRotazione90.ComandoDaEseguire = QuabeLix.ECS900Pulsante.eComandiDaEseguire.RTGRUOTA90;
            this.btnRotazione90.DimensionePulsante = QuabeLix.ECS900Pulsante.eDimensione.MEDIO;
            this.btnRotazione90.Location = new System.Drawing.Point(2, 198);
            this.btnRotazione90.Margin = new System.Windows.Forms.Padding(0);
            this.btnRotazione90.Name = "btnRotazione90";
            this.btnRotazione90.Size = new System.Drawing.Size(70, 33);
            this.btnRotazione90.TabIndex = 36;
            this.btnRotazione90.TestoPulsante = m_Messaggi.ECS900ReadMessage(m_IdMessaggi, 2960);
            this.btnRotazione90.Visible = false;
            this.btnRotazione90.ECS900Click += new System.EventHandler(this.btn_DORDANOR900Click);
            // 
            // btnCanc
            // 
            this.btnCanc.AutoSize = true;
            this.btnCanc.BackColor = System.Drawing.Color.Black;
            this.btnCanc.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnCanc.ComandoDaEseguire = QuabeLix.ECS900Pulsante.eComandiDaEseguire.RTGCANCELLA;
            this.btnCanc.DimensionePulsante = QuabeLix.ECS900Pulsante.eDimensione.MEDIO;
            this.btnCanc.Location = new System.Drawing.Point(2, 165);
            this.btnCanc.Margin = new System.Windows.Forms.Padding(0);
            this.btnCanc.Name = "btnCanc";
            this.btnCanc.Size = new System.Drawing.Size(70, 33);
            this.btnCanc.TabIndex = 20;
            this.btnCanc.TestoPulsante = m_Messaggi.ECS900ReadMessage(m_IdMessaggi, 2961);
            this.btnCanc.Visible = false;
            this.btnCanc.ECS900Click += new System.EventHandler(this.btn_DORDANOR900Click);
            // 
            // btnVistaYZ
            // 
            this.btnVistaYZ.AutoSize = true;
            this.btnVistaYZ.BackColor = System.Drawing.Color.Black;
            this.btnVistaYZ.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnVistaYZ.ComandoDaEseguire = QuabeLix.ECS900Pulsante.eComandiDaEseguire.RTGVISTA23;
            this.btnVistaYZ.DimensionePulsante = QuabeLix.ECS900Pulsante.eDimensione.MEDIO;
            this.btnVistaYZ.Location = new System.Drawing.Point(2, 66);
            this.btnVistaYZ.Margin = new System.Windows.Forms.Padding(0);
            this.btnVistaYZ.Name = "btnVistaYZ";
            this.btnVistaYZ.Size = new System.Drawing.Size(70, 33);
            this.btnVistaYZ.TabIndex = 26;
            this.btnVistaYZ.TestoPulsante = m_Messaggi.ECS900ReadMessage(m_IdMessaggi,2962);
            this.btnVistaYZ.Visible = false;
            this.btnVistaYZ.ECS900Click += new System.EventHandler(this.btn_DORDANOR900Click);
            // 
            // btnXY
            // 
            this.btnXY.AutoSize = true;
            this.btnXY.BackColor = System.Drawing.Color.Black;
            this.btnXY.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnXY.ComandoDaEseguire = QuabeLix.ECS900Pulsante.eComandiDaEseguire.RTGVISTA12;
            this.btnXY.DimensionePulsante = QuabeLix.ECS900Pulsante.eDimensione.MEDIO;
            this.btnXY.Location = new System.Drawing.Point(2, 132);
            this.btnXY.Margin = new System.Windows.Forms.Padding(0);
            this.btnXY.Name = "btnXY";
            this.btnXY.Size = new System.Drawing.Size(70, 33);
            this.btnXY.TabIndex = 24;
            this.btnXY.TestoPulsante = m_Messaggi.ECS900ReadMessage(m_IdMessaggi, 2963);
            this.btnXY.Visible = false;
            this.btnXY.ECS900Click += new System.EventHandler(this.btn_DORDANOR900Click);
            // 
            // btnVis2
            // 
            this.btnVis2.AutoSize = true;
            this.btnVis2.BackColor = System.Drawing.Color.Black;
            this.btnVis2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnVis2.ComandoDaEseguire = QuabeLix.ECS900Pulsante.eComandiDaEseguire.RTGVISTA2;
            this.btnVis2.DimensionePulsante = QuabeLix.ECS900Pulsante.eDimensione.MEDIO;
            this.btnVis2.Location = new System.Drawing.Point(2, 33);
            this.btnVis2.Margin = new System.Windows.Forms.Padding(0);
            this.btnVis2.Name = "btnVis2";
            this.btnVis2.Size = new System.Drawing.Size(70, 33);
            this.btnVis2.TabIndex = 28;
            this.btnVis2.TestoPulsante = m_Messaggi.ECS900ReadMessage(m_IdMessaggi,2964);
            this.btnVis2.Visible = false;
            this.btnVis2.ECS900Click += new System.EventHandler(this.btn_DORDANOR900Click);
            // 
            // btnVis1
            // 
            this.btnVis1.AutoSize = true;
            this.btnVis1.BackColor = System.Drawing.Color.Black;
            this.btnVis1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnVis1.ComandoDaEseguire = QuabeLix.ECS900Pulsante.eComandiDaEseguire.RTGVISTA1;
            this.btnVis1.DimensionePulsante = QuabeLix.ECS900Pulsante.eDimensione.MEDIO;
            this.btnVis1.Location = new System.Drawing.Point(2, 0);
            this.btnVis1.Margin = new System.Windows.Forms.Padding(0);
            this.btnVis1.Name = "btnVis1";
            this.btnVis1.Size = new System.Drawing.Size(70, 33);
            this.btnVis1.TabIndex = 27;
            this.btnVis1.TestoPulsante = m_Messaggi.ECS900ReadMessage(m_IdMessaggi, 2965);
            this.btnVis1.Visible = false;
            this.btnVis1.ECS900Click += new System.EventHandler(this.btn_DORDANOR900Click);
            // 
            // btnXZ
            // 
            this.btnXZ.AutoSize = true;
            this.btnXZ.BackColor = System.Drawing.Color.Black;
            this.btnXZ.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnXZ.ComandoDaEseguire = QuabeLix.ECS900Pulsante.eComandiDaEseguire.RTGVISTA13;
            this.btnXZ.DimensionePulsante = QuabeLix.ECS900Pulsante.eDimensione.MEDIO;
            this.btnXZ.Location = new System.Drawing.Point(2, 99);
            this.btnXZ.Margin = new System.Windows.Forms.Padding(0);
            this.btnXZ.Name = "btnXZ";
            this.btnXZ.Size = new System.Drawing.Size(70, 33);
            this.btnXZ.TabIndex = 25;
            this.btnXZ.TestoPulsante = m_Messaggi.ECS900ReadMessage(m_IdMessaggi,2966);
            this.btnXZ.Visible = false;
            this.btnXZ.ECS900Click += new System.EventHandler(this.btn_DORDANOR900Click);
            // 
            // DORDANOR900ComandiRTG
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            // Nessuna scala: i tasti hanno posizioni fisse in pixel e la loro dimensione non scala
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnPrev);
            this.Controls.Add(this.btnFindAvanzato);
            this.Controls.Add(this.btnTestoPP);
            this.Controls.Add(this.btnBigWin);
            this.Controls.Add(this.btnTool);
            this.Controls.Add(this.btnSize);
            this.Controls.Add(this.btnViste);
            this.Controls.Add(this.btnAll);
            this.Controls.Add(this.btnUscita);
            this.Controls.Add(this.btnRotazione90);
            this.Controls.Add(this.btnCanc);
            this.Controls.Add(this.btnVistaYZ);
            this.Controls.Add(this.btnXY);
            this.Controls.Add(this.btnVis2);
            this.Controls.Add(this.btnVis1);
            this.Controls.Add(this.btnXZ);
            this.Name = "DORDANOR900ComandiRTG";
            this.Size = new System.Drawing.Size(72, 303);
            this.Load += new System.EventHandler(this.DORDANOR900ComandiRTG_Load);
            this.Paint += new PaintEventHandler(this.DORDANOR900ComandiRTG_Paint);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void Uscita_DORDANOR900Click(object sender, System.EventArgs e)
        {
            MostraTastiBase(true);
        }

        private void DORDANOR900ComandiRTG_Load(object sender, System.EventArgs e)
        {
            if (this.DesignMode == false)
            {
                // btnUscita is not hidden by InitializeComponent; MostraTastiBase(true) hides it
                // again along with the rest of the views set.
                btnUscita.Visible = true;
                MostraTastiBase(true);
            }
        }

        private void DORDANOR900ComandiRTG_Paint(object sender, PaintEventArgs e)
        {
        }

        private void btn_DORDANOR900Click(object sender, System.EventArgs e)
        {
        }

        private void btnViste_DORDANOR900Click(object sender, System.EventArgs e)
        {
            MostraTastiViste(true);
        }

        private void MostraTastiViste(bool Stato)
        {
            this.btnCanc.Visible = Stato;
            this.btnVis1.Visible =Stato;
            this.btnVis2.Visible = Stato;
            this.btnVistaYZ.Visible =Stato;
            this.btnXY.Visible =Stato;
            this.btnXZ.Visible =Stato;
            this.btnRotazione90.Visible = Stato;
            btnUscita.Visible = Stato;
        
            this.btnViste.Visible =! Stato;
            this.btnAll.Visible =! Stato;
            this.btnTool.Visible =! Stato;
            this.btnSize.Visible =! Stato;
            this.btnBigWin.Visible =! Stato;
            // Opening the views (true) hides the find buttons; closing them (false) shows them
            // without the bit 1024 test that MostraTastiBase applies.
            MostraTastiFind(!Stato);
        }


        private void MostraTastiFind(bool Stato)
        {
            // While btnVis1 is visible the request is forced to false, so callers must set btnVis1
            // first; with the views set open, MostraTastiFind(true) hides all four.
            Stato = (btnVis1.Visible == true) ? false : Stato;
            this.btnFindAvanzato.Visible = Stato;
            this.btnPrev.Visible = Stato;
            this.btnNext.Visible = Stato;
            this.btnTestoPP.Visible = Stato;
        }

        private void MostraTastiBase(bool Stato)
        {
            this.btnViste.Visible =Stato;
            this.btnAll.Visible = Stato;
            this.btnTool.Visible= Stato;
            this.btnSize.Visible= Stato;
            this.btnBigWin.Visible = Stato;
            this.btnBigWin.Visible = Stato;
        
            this.btnCanc.Visible = !Stato;
            this.btnVis1.Visible=!Stato;
            this.btnVis2.Visible=!Stato;
            this.btnVistaYZ.Visible=!Stato;
            this.btnXY.Visible=!Stato;
            this.btnXZ.Visible=!Stato;
            this.btnRotazione90.Visible= !Stato;
            this.btnUscita.Visible= !Stato;
            
            // Bit 1024 of ModoCNC decides whether the find buttons appear with the base set. If it
            // is clear they stay hidden. When Stato is false the view set is visible, so MostraTastiFind
            // hides them either way.
            if ((ModoCNC & 1024) != 0)
            {
                // With ModoCNC = 1029, 1029 & 1024 = 1024 and the base set gets its find buttons;
                // with 5 the else branch passes false.
                MostraTastiFind(Stato);
            }
            else
            {
                MostraTastiFind(!Stato);
            }
        }

        private void btnFind_DORDANOR900Click(object sender, System.EventArgs e)
        {
            MostraTastiFind(true);
        }

        // Prev e Next spostano di un passo la ricerca grafica della finestra RTG
        private void btnPrev_DORDANOR900Click(object sender, System.EventArgs e)
        {
            ((ECS900GraficaRealTime)RTGFormHandle).ECS900PassoRicercaGrafica(-1);
        }

        /// <summary>
        /// RTGFormHandle must already hold an ECS900GraficaRealTime: null throws
        /// NullReferenceException and any other control type throws InvalidCastException.
        /// </summary>
        private void btnNext_DORDANOR900Click(object sender, System.EventArgs e)
        {
            ((ECS900GraficaRealTime)RTGFormHandle).ECS900PassoRicercaGrafica(1);
        }
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
            protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The nested finally blocks make m_Messaggi.Dispose run even if disposing the
                // components or the base control throws.
                try
                {
                    DisposeComponents();
                }
                finally
                {
                    try
                    {
                        base.Dispose(true);
                    }
                    finally
                    {
                        m_Messaggi.Dispose();
                    }
                }
            }
            else
            {
                // On the finalizer path only the base is released; components and m_Messaggi are
                // not touched.
                base.Dispose(false);
            }
        }
    }

}
