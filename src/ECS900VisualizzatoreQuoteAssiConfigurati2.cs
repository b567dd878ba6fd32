/*
 * Shows one row control per visible axis position of the CNC, beside a right-hand scroll column
 * made of up/down buttons and a picture box. Load reads the axis count, and the axis index and
 * visibility of each display position from the configuration file. ECS900ImpostaFormatoAssi then
 * fits rows of 31 or 62 pixels into the height, creates them and hands over to
 * AggiornaVisualizzazione, which assigns axes to rows and refreshes them. A pending-refresh flag,
 * set on a visibility change or on request, turns the next AggiornaVisualizzazione into a full
 * re-layout. Double clicks toggle row size, open the right-value list, toggle state icons or open
 * the axis-preset window.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
namespace QuabeLix
{
    public partial class ECS900VisualizzatoreQuoteAssiConfigurati2 : ECS900UserControl
    {

        /// <summary>
        /// Fills the middle cell of the scroll column. Of its handlers, only the double click has
        /// code, and it opens the axis-preset window.
        /// </summary>
        private PictureBox pbVscrollAssi;
        private Button btnScorrimentoAssiSu;
        private Button btnScorrimentoAssiGiu;
        private TableLayoutPanel pnlScrollBarAssi;
        private ECS900Label lblDescrizioneQuotaSx;
        private ECS900Label lblDescrizioneQuotaDx;

        private IContainer components = null;
        /// <summary>
        /// Holds the value last written through QuotePiccole. Double clicks change only
        /// m_bQuotePiccole, so the getter reports the configured mode, which may differ from the
        /// current one.
        /// </summary>
        private bool m_bQuotePiccoleImpostate = false;

        /// <summary>
        /// Owner handed to the preset window when that window is first created. It is set through
        /// ECS900SetParent.
        /// </summary>
        private Form m_pfParent = null;

        /// <summary>
        /// Handle returned by ECS900LoadMessages in Load and passed to every ECS900ReadMessage
        /// call.
        /// </summary>
        private int IDMessaggi = 0;

        private CGestioneMessaggi Messaggi = new CGestioneMessaggi();

        /// <summary>
        /// Preset window, created on the first double click on the scroll picture box and reused
        /// after that.
        /// </summary>
        private ECS900PresetVisualizzazioneAssi pf;

        private int PosizioneClick = 0;
        /// <summary>
        /// Row height in pixels: 31 in small mode and 62 in large mode. It is set by
        /// ECS900CalcoloNumeroMassimoDiAssiVisualizzabili.
        /// </summary>
        private int m_iCtrlHeight = 0;
        private int m_iAltezzaControllo;
        private int m_iYSalvato;
        /// <summary>
        /// Copied from Module1 in Load. It sizes the row array and both per-position arrays.
        /// </summary>
        private int NumeroAssiConfigurati=0;
        private Int32 m_iWidthIniziale;
        private Int32 m_iHeightIniziale;
        private Int32 m_iWidthMassima;
        private Int32 m_iHeightMassima;
        private Int32 m_iWidthAssiConfigurati;
        private Int32 m_iHeightAssiConfigurati;
        private Int16 m_iOldStatoCncInAlt;
        /// <summary>
        /// Static, so every instance shares it. It holds 1 or 2 according to the last protection
        /// level passed to RefreshVisualizzazionePerCambioPassword.
        /// </summary>
        private static Int16 m_iRefreshVisualizzazionePerCambioPassword;
        /// <summary>
        /// Indexed by display position, it holds the CNC axis index shown at that position. By
        /// default each position holds its own number.
        /// </summary>
        private Int16[] m_aNumeroOrdineAsseDaVisualizzare;
        /// <summary>
        /// Indexed by display position, it says whether that position is shown. Rows skip positions
        /// marked false.
        /// </summary>
        private bool[] m_aStatoVisualizzazioneAsse;

        /// <summary>
        /// Row controls, indexed by row and not by position. Entries beyond the number of rows that
        /// fit stay null until a later layout fits more.
        /// </summary>
        private ECS900QuotaAsse2[] m_aQuotaAsse;
               
        /// <summary>
        /// Right-value type applied to rows in small mode. It is never set to eNumeroDiRipetizioni,
        /// because choosing that type switches to large rows instead.
        /// </summary>
        private ECS900Def.eTipoQuota m_iTipoVisualizzazioneSecondaQuota;
        private bool m_bQuotePiccole;
        /// <summary>
        /// Compared with the right-value type of row 0 to decide whether the small-mode header
        /// labels are rewritten.
        /// </summary>
        private ECS900Def.eTipoQuota m_eoldTipoQuotePiccole;
        /// <summary>
        /// Marks a pending full re-layout, which the next AggiornaVisualizzazione call consumes.
        /// </summary>
        private bool m_bAggiornaVisualizzazione;
        /// <summary>
        /// Toggled by each double click on the state icons of a row. It starts false.
        /// </summary>
        private bool m_bStatoAssiVisualizzato;
        /// <summary>
        /// List of right-value types, created on first use and then only shown or hidden.
        /// </summary>
        private ECS900ListView plista;
        /// <summary>
        /// Display position of the first row, used as an index into the per-position arrays. It is
        /// -1 until the first layout sets it to 0.
        /// </summary>
        private Int32 m_iIndicePrimoAsseVisualizzato;
        /// <summary>
        /// Rows currently in use: the fitting maximum, lowered to the visible-position count or to
        /// Module1.NumAssiQuote when those are set.
        /// </summary>
        private Int32 m_iNUmeroDiAssiVisualizzati;
        /// <summary>
        /// Number of rows that fit in the height, never more than NumeroAssiConfigurati.
        /// </summary>
        private Int32 m_iMassimoNumeroDiAssiVisualizzabili;
        /// <summary>
        /// Number of positions marked visible in the configuration. It is recounted after Load and
        /// after the preset window confirms.
        /// </summary>
        private Int32 m_iNUmeroDiAssiVisualizzatiDaFile;
        private bool m_bAbilitaScorrimento;
        private Int32 m_iPosizionePrecedente;
        private bool m_bVisualizzaStatiAssi;
        public ECS900VisualizzatoreQuoteAssiConfigurati2()
            : base()
        {
            // If any step throws, the finally block disposes the half-built control before the
            // exception propagates.
            bool bInizializzato = false;
            try
            {
                InitializeComponent();
                // Sets both the reported flag and the working flag, so rows start in the small
                // 31-pixel layout.
                QuotePiccole = true;
                m_bVisualizzaStatiAssi = false;
                m_iIndicePrimoAsseVisualizzato = -1;
                m_iTipoVisualizzazioneSecondaQuota = ECS900Def.eTipoQuota.eNumeroOrdineAsse;
                // Resets Module1.NumAssiQuote. While it is 0,
                // ECS900RicalcoloNumeroDiAssiVisualizzati ignores it.
                Module1.NumAssiQuote = 0;
                m_iWidthIniziale = 99999;
                m_iHeightIniziale = 99999;
                m_iWidthMassima = 99999;
                m_iHeightMassima = 99999;
                m_iWidthAssiConfigurati = 99999;
                m_iHeightAssiConfigurati = 99999;
                m_iOldStatoCncInAlt = 9999;
                bInizializzato = true;
            }
            finally
            {
                if (!bInizializzato)
                {
                    base.Dispose(true);
                }
            }
        }
        /// <summary>
        /// Disposes the designer container if one was created. It is called from Dispose.
        /// </summary>
        private void DisposeComponenti()
        {
            if (components != null)
            {
                components.Dispose();
            }
        }

        /// <summary>
        /// Builds the fixed layout. A 41-pixel scroll column is anchored to the right edge, with
        /// 35-pixel button rows around a stretching picture box. Two 14-pixel header labels run
        /// along the top, which is why rows start at y 15. Button captions use the Marlett symbol
        /// font. Load, VisibleChanged, Paint and Resize are hooked here.
        /// </summary>
        private void InitializeComponent()
        {
            pbVscrollAssi = new PictureBox();
            btnScorrimentoAssiSu = new Button();
            btnScorrimentoAssiGiu = new Button();
            pnlScrollBarAssi = new TableLayoutPanel();
            lblDescrizioneQuotaSx = new ECS900Label();
            lblDescrizioneQuotaDx = new ECS900Label();
            (pbVscrollAssi as ISupportInitialize).BeginInit();
            pnlScrollBarAssi.SuspendLayout();
            SuspendLayout();
                
        pbVscrollAssi.BackColor = Color.Black;
            pbVscrollAssi.BackgroundImageLayout = ImageLayout.Stretch;
            pbVscrollAssi.Dock = DockStyle.Fill;
            pbVscrollAssi.Location = new Point(4, 40);
            pbVscrollAssi.Name = "pbVscrollAssi";
            pbVscrollAssi.Size = new Size(33, 336);
            pbVscrollAssi.TabIndex = 0;
            pbVscrollAssi.TabStop = false;
            pbVscrollAssi.DoubleClick += new EventHandler(pbVscrollAssi_DoubleClick);
            pbVscrollAssi.MouseMove += new MouseEventHandler(pbVscrollAssi_MouseMove);
            pbVscrollAssi.MouseDown += new MouseEventHandler(pbVscrollAssi_MouseDown);
            pbVscrollAssi.MouseUp += new MouseEventHandler(pbVscrollAssi_MouseUp);
            btnScorrimentoAssiSu.BackColor = Color.Black;
            btnScorrimentoAssiSu.FlatAppearance.BorderColor = Color.Black;
            btnScorrimentoAssiSu.FlatAppearance.BorderSize = 0;
            btnScorrimentoAssiSu.FlatAppearance.MouseDownBackColor = Color.DimGray;
            btnScorrimentoAssiSu.FlatAppearance.MouseOverBackColor = Color.Black;
            btnScorrimentoAssiSu.FlatStyle = FlatStyle.Flat;
            btnScorrimentoAssiSu.Font = new Font("Marlett", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 2);
            btnScorrimentoAssiSu.ForeColor = Color.White;
            btnScorrimentoAssiSu.Location = new Point(4, 4);
            btnScorrimentoAssiSu.Name = "btnScorrimentoAssiSu";
            btnScorrimentoAssiSu.Size = new Size(32, 29);
            btnScorrimentoAssiSu.TabIndex = 6;
            btnScorrimentoAssiSu.Text = "t";
            btnScorrimentoAssiSu.TextAlign = ContentAlignment.MiddleLeft;
            btnScorrimentoAssiSu.UseVisualStyleBackColor = false;
            btnScorrimentoAssiSu.Click += new EventHandler(btnScorrimentoAssiSu_Click);
            btnScorrimentoAssiGiu.BackColor = Color.Black;
            btnScorrimentoAssiGiu.FlatAppearance.BorderColor = Color.Black;
            btnScorrimentoAssiGiu.FlatAppearance.BorderSize = 0;
            btnScorrimentoAssiGiu.FlatAppearance.MouseDownBackColor = Color.DimGray;
            btnScorrimentoAssiGiu.FlatAppearance.MouseOverBackColor = Color.Black;
            btnScorrimentoAssiGiu.FlatStyle = FlatStyle.Flat;
            btnScorrimentoAssiGiu.Font = new Font("Marlett", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 2);
            btnScorrimentoAssiGiu.ForeColor = Color.White;
            btnScorrimentoAssiGiu.ImageAlign = ContentAlignment.MiddleLeft;
            btnScorrimentoAssiGiu.Location = new Point(4, 383);
            btnScorrimentoAssiGiu.Name = "btnScorrimentoAssiGiu";
            btnScorrimentoAssiGiu.Size = new Size(32, 29);
            btnScorrimentoAssiGiu.TabIndex = 7;
            btnScorrimentoAssiGiu.Text = "u";
            btnScorrimentoAssiGiu.TextAlign = ContentAlignment.MiddleLeft;
            btnScorrimentoAssiGiu.UseVisualStyleBackColor = false;
            btnScorrimentoAssiGiu.Click += new EventHandler(btnScorrimentoAssiGiu_Click);
            pnlScrollBarAssi.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right);
            pnlScrollBarAssi.AutoSize = false;
            pnlScrollBarAssi.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            pnlScrollBarAssi.ColumnCount = 1;
            pnlScrollBarAssi.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            pnlScrollBarAssi.Controls.Add(btnScorrimentoAssiSu, 0, 0);
            pnlScrollBarAssi.Controls.Add(btnScorrimentoAssiGiu, 0, 2);
            pnlScrollBarAssi.Controls.Add(pbVscrollAssi, 0, 1);
            pnlScrollBarAssi.Location = new Point(489, 0);
            pnlScrollBarAssi.Name = "pnlScrollBarAssi";
            pnlScrollBarAssi.RowCount = 3;
            pnlScrollBarAssi.RowStyles.Add(new RowStyle(SizeType.Absolute, 35f));
            pnlScrollBarAssi.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            pnlScrollBarAssi.RowStyles.Add(new RowStyle(SizeType.Absolute, 35f));
            pnlScrollBarAssi.Size = new Size(41, 416);
            pnlScrollBarAssi.TabIndex = 8;
            lblDescrizioneQuotaSx.BackColor = Color.Black;
            lblDescrizioneQuotaSx.Location = new Point(23, 0);
            lblDescrizioneQuotaSx.Name = "lblDescrizioneQuotaSx";
            lblDescrizioneQuotaSx.Size = new Size(170, 14);
            lblDescrizioneQuotaSx.TabIndex = 22;
            lblDescrizioneQuotaDx.BackColor = Color.Black;
            lblDescrizioneQuotaDx.Location = new Point(189, 0);
            lblDescrizioneQuotaDx.Name = "lblDescrizioneQuotaDx";
            lblDescrizioneQuotaDx.Size = new Size(135, 14);
            lblDescrizioneQuotaDx.TabIndex = 21;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Controls.Add(pnlScrollBarAssi);
            Controls.Add(lblDescrizioneQuotaSx);
            Controls.Add(lblDescrizioneQuotaDx);
            Name = "ECS900VisualizzatoreQuoteAssiConfigurati2";
            Size = new Size(530, 416);
            Load += new EventHandler(ECS900VisualizzatoreQuoteAssiConfigurati2_Load);
            VisibleChanged += new EventHandler(ECS900VisualizzatoreQuoteAssiConfigurati2_VisibleChanged);
            Paint += new PaintEventHandler(ECS900VisualizzatoreQuoteAssiConfigurati2_Paint);
            Resize += new EventHandler(ECS900VisualizzatoreQuoteAssiConfigurati2_Resize);
            (pbVscrollAssi as ISupportInitialize).EndInit();
            pnlScrollBarAssi.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        [Category ("ECS900")]
        public static void RefreshVisualizzazionePerCambioPassword(ECS900Def.LivelliDiProtezione NuovoLivelloDiProtezione)
        {
            // Levels at or above OCS_CALIBRAZIONE store 1 and lower levels store 2. Because the
            // field is static, every instance shares the value.
            if (NuovoLivelloDiProtezione >= ECS900Def.LivelliDiProtezione.OCS_CALIBRAZIONE)
            {
                m_iRefreshVisualizzazionePerCambioPassword = 1;
            }
            else
            {
                m_iRefreshVisualizzazionePerCambioPassword = 2;
            }
        }

        [Category ("ECS900")]
        public void RefreshVisualizzazionePerCambioAssi()
        {
            // Only marks the request. The re-layout happens on the next AggiornaVisualizzazione
            // call.
            m_bAggiornaVisualizzazione = true;
        }
        /// <summary>
        /// Setting it also overwrites the working small-mode flag. The new size takes effect at the
        /// next layout, not immediately.
        /// </summary>
        [Category ("ECS900")]
        public bool QuotePiccole
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_bQuotePiccoleImpostate;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                m_bQuotePiccoleImpostate = value;
                m_bQuotePiccole = value;
            }
        }
        [Category ("ECS900")]
        public void ECS900SetParent(Form pfParent)
        {
            // Must be called before the first double click on the scroll column, because the
            // preset window is created once and keeps the owner it received then.
            m_pfParent = pfParent;
        }

        /// <summary>
        /// Performs the full re-layout: it scrolls back to position 0, recomputes how many rows
        /// fit, creates and positions them, applies the small/large flag and assigns axes through
        /// AggiornaVisualizzazione. ECS900ImpostazioneVisualizzazioneAssi must run before the loop
        /// because it creates the missing rows.
        /// </summary>
        private void ECS900ImpostaFormatoAssi()
        {
            m_iIndicePrimoAsseVisualizzato = 0;
            int loop = 0;
            ECS900CalcoloNumeroMassimoDiAssiVisualizzabili();
            ECS900ImpostazioneVisualizzazioneAssi();
            // Walks min(rows in use, NumeroAssiConfigurati) rows. With no rows in use, nothing is
            // touched.
            if (loop < m_iNUmeroDiAssiVisualizzati)
            {
                while (loop < NumeroAssiConfigurati)
                {
                    m_aQuotaAsse[loop].ECS900ImpostaQuotePiccole(m_bQuotePiccole);
                    if (!m_aQuotaAsse[loop].Visible)
                    {
                        m_aQuotaAsse[loop].Visible = true;
                    }
                    loop++;
                    if (loop >= m_iNUmeroDiAssiVisualizzati)
                    {
                        break;
                    }
                }
            }
            // If a re-layout was pending, AggiornaVisualizzazione clears the flag and calls back
            // here once. The nested call then takes the plain refresh path, so the recursion
            // stops.
            AggiornaVisualizzazione();
        }

        private void ECS900QuotaDoubleClick(Object sender, EventArgs e)
        {
            // Ignored while the right-value list is shown.
            if (plista == null || plista.Visible != true)
            {
                m_bQuotePiccole = !m_bQuotePiccole;
                // Forces the small-mode header labels to be rewritten, unless row 0 already
                // reports this type.
                m_eoldTipoQuotePiccole = ECS900Def.eTipoQuota.eNumeroDiRipetizioni;
                ECS900ImpostaFormatoAssi();
            }
        }

        private void ECS900SelezionaTipoDiVisualizzazioneQuotaDX()
        {
            // The order must match the ten entries built in ECS900ListaInfoAssi, because the
            // selected index picks the type directly. For example, index 5 maps to
            // eLimitiDelloStandard.
            ECS900Def.eTipoQuota[] aTipiQuota = 
			{
				ECS900Def.eTipoQuota.eNumeroOrdineAsse,
				ECS900Def.eTipoQuota.eErroreDelloStandard,
				ECS900Def.eTipoQuota.eErroreDellAttrezzaggio,
				ECS900Def.eTipoQuota.eTotaleDeglErroriDaStandardEDaAttrezzaggio,
				ECS900Def.eTipoQuota.eStatoDellAsse,
				ECS900Def.eTipoQuota.eLimitiDelloStandard,
				ECS900Def.eTipoQuota.eNumeroDiRipetizioni,
				ECS900Def.eTipoQuota.eNessunLimiteTaratura,
				ECS900Def.eTipoQuota.eNessunLimiteDiSoftware,
				ECS900Def.eTipoQuota.eMsgTastoF11
			};
            // Relies on an item being selected when the list reports its click.
            ECS900Def.eTipoQuota eTipoQuota = aTipiQuota[plista.lwLista.SelectedIndices[0]];
            plista.Visible = false;
            // Choosing the repetition count stores no type. It switches to large rows and re-lays
            // out.
            if (eTipoQuota == ECS900Def.eTipoQuota.eNumeroDiRipetizioni)
            {
                m_bQuotePiccole = false;
                ECS900ImpostaFormatoAssi();
            }
            else
            {
                // Stored so that rows laid out later in small mode get the same type from
                // ECS900ImpostazioneVisualizzazioneAssi.
                m_iTipoVisualizzazioneSecondaQuota = eTipoQuota;
                int loop = 0;
                // Updates min(rows in use, NumeroAssiConfigurati) rows.
                if (loop < m_iNUmeroDiAssiVisualizzati)
                {
                    while (loop < NumeroAssiConfigurati)
                    {
                        // The state type calls ECS900VisualizzaStato and the limits type calls
                        // ECS900VisualizzaLimiti. Every other type calls ECS900VisualizzaQuota
                        // before setting the right type.
                        switch (m_iTipoVisualizzazioneSecondaQuota)
                        {
                            case ECS900Def.eTipoQuota.eNessunaQuotaDx:
                                m_aQuotaAsse[loop].ECS900VisualizzaQuota(true);
                                m_aQuotaAsse[loop].ECS900ImpostaTipoQuotaDx(ECS900Def.eTipoQuota.eNessunaQuotaDx);
                                break;

                            case ECS900Def.eTipoQuota.eNumeroOrdineAsse:
                                m_aQuotaAsse[loop].ECS900VisualizzaQuota(true);
                                m_aQuotaAsse[loop].ECS900ImpostaTipoQuotaDx(ECS900Def.eTipoQuota.eNumeroOrdineAsse);
                                break;

                            case ECS900Def.eTipoQuota.eErroreDelloStandard:
                                m_aQuotaAsse[loop].ECS900VisualizzaQuota(true);
                                m_aQuotaAsse[loop].ECS900ImpostaTipoQuotaDx(ECS900Def.eTipoQuota.eErroreDelloStandard);
                                break;

                            case ECS900Def.eTipoQuota.eErroreDellAttrezzaggio:
                                m_aQuotaAsse[loop].ECS900VisualizzaQuota(true);
                                m_aQuotaAsse[loop].ECS900ImpostaTipoQuotaDx(ECS900Def.eTipoQuota.eErroreDellAttrezzaggio);
                                break;

                            case ECS900Def.eTipoQuota.eTotaleDeglErroriDaStandardEDaAttrezzaggio:
                                m_aQuotaAsse[loop].ECS900VisualizzaQuota(true);
                                m_aQuotaAsse[loop].ECS900ImpostaTipoQuotaDx(ECS900Def.eTipoQuota.eTotaleDeglErroriDaStandardEDaAttrezzaggio);
                                break;

                            case ECS900Def.eTipoQuota.eStatoDellAsse:
                                m_aQuotaAsse[loop].ECS900VisualizzaStato(true);
                                m_aQuotaAsse[loop].ECS900ImpostaTipoQuotaDx(ECS900Def.eTipoQuota.eStatoDellAsse);
                                break;

                            case ECS900Def.eTipoQuota.eLimitiDelloStandard:
                                m_aQuotaAsse[loop].ECS900VisualizzaLimiti(true);
                                m_aQuotaAsse[loop].ECS900ImpostaTipoQuotaDx(ECS900Def.eTipoQuota.eLimitiDelloStandard);
                                break;

                            case ECS900Def.eTipoQuota.eNessunLimiteTaratura:
                                m_aQuotaAsse[loop].ECS900VisualizzaQuota(true);
                                m_aQuotaAsse[loop].ECS900ImpostaTipoQuotaDx(ECS900Def.eTipoQuota.eNessunLimiteTaratura);
                                break;

                            case ECS900Def.eTipoQuota.eNessunLimiteDiSoftware:
                                m_aQuotaAsse[loop].ECS900VisualizzaQuota(true);
                                m_aQuotaAsse[loop].ECS900ImpostaTipoQuotaDx(ECS900Def.eTipoQuota.eNessunLimiteDiSoftware);
                                break;

                            case ECS900Def.eTipoQuota.eNumeroDiRipetizioni:
                                break;

                            case ECS900Def.eTipoQuota.eMsgTastoF11:
                                m_aQuotaAsse[loop].ECS900VisualizzaQuota(true);
                                m_aQuotaAsse[loop].ECS900ImpostaTipoQuotaDx(ECS900Def.eTipoQuota.eMsgTastoF11);
                                break;
                        }
                        loop++;
                        if (loop >= m_iNUmeroDiAssiVisualizzati)
                        {
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the list once, with headers "1" and "2" and ten message texts (7 + 2 + 1
        /// columns), and adds it to this control. Later calls only bring it to the front and show
        /// it. The selection handler hides it again.
        /// </summary>
        private void ECS900ListaInfoAssi()
        {

            if (plista == null)
            {
                ECS900ListView listaquote = new ECS900ListView();
                plista = listaquote;
                listaquote.lwLista.View = View.List;
                plista.Name = "LISTATIPOQUOTADX";
                // A selection goes to ECS900SelezionaTipoDiVisualizzazioneQuotaDX, which maps the
                // selected index to a type.
                plista.ECS900lwLista_MouseClick += new ECS900ListView.ECS900EventHandlerSelezione(ECS900SelezionaTipoDiVisualizzazioneQuotaDX);
                plista.ECS900Moveable = false;
                plista.Top = 0;
                plista.Left = 50;
                plista.LeggeImpostazioniFinestra();

                plista.lwLista.Clear();

                string[] aIntestazioni = 
				{
					"1",
					"2"
				};
                // Column k here corresponds to entry k of the type array in the selection handler,
                // so both must change together.
                string[,] items = new string[1, 7 + 2 + 1];
                items[0, 0] = Messaggi.ECS900ReadMessage(IDMessaggi, 2717);
                items[0, 1] = Messaggi.ECS900ReadMessage(IDMessaggi, 2718);
                items[0, 2] = Messaggi.ECS900ReadMessage(IDMessaggi, 2719);
                items[0, 3] = Messaggi.ECS900ReadMessage(IDMessaggi, 2720);
                items[0, 4] = Messaggi.ECS900ReadMessage(IDMessaggi, 2721);
                items[0, 5] = Messaggi.ECS900ReadMessage(IDMessaggi, 2886);
                items[0, 6] = Messaggi.ECS900ReadMessage(IDMessaggi, 2887);
                items[0, 7] = Messaggi.ECS900ReadMessage(IDMessaggi, 2916);
                items[0, 8] = Messaggi.ECS900ReadMessage(IDMessaggi, 2917);
                items[0, 9] = Messaggi.ECS900ReadMessage(IDMessaggi, 2968);
                plista.ECS900CompilaLista(aIntestazioni, items, 1, 7 + 2 + 1);
                Controls.Add(plista);
            }
            plista.BringToFront();
            ECS900DebugConsole.ECS900ConsoleDebugWriteLine("Oggetto " + this.Name + " ha richiesto il BringToFront()");
            if (plista.Visible != true)
            {
                plista.Visible = true;
            }
        }

        /// <summary>
        /// A double click on the right value of a row opens the type list.
        /// </summary>
        private void ECS900QuotaDestraDoubleClick(Object sender, EventArgs e)
        {
            SelezioneTipoDiVisualizzazioneQuotaDX();
        }

        /// <summary>
        /// If rows are large, it first switches to small rows and refreshes. It then toggles the
        /// state icons on every row in use, so the first double click shows them.
        /// </summary>
        private void ECS900IconeStatoAsseDoubleClick(Object sender, EventArgs e)
        {
            if (!m_bQuotePiccole)
            {
                m_iIndicePrimoAsseVisualizzato = 0;
                int loop = 0;
                m_bQuotePiccole = true;
                ECS900CalcoloNumeroMassimoDiAssiVisualizzabili();
                if (loop < m_iNUmeroDiAssiVisualizzati)
                {
                    while (loop < NumeroAssiConfigurati)
                    {
                        m_aQuotaAsse[loop].ECS900ImpostaQuotePiccole(m_bQuotePiccole);
                        if (!m_aQuotaAsse[loop].Visible)
                        {
                            m_aQuotaAsse[loop].Visible = true;
                        }
                        loop++;
                        if (loop >= m_iNUmeroDiAssiVisualizzati)
                        {
                            break;
                        }
                    }
                }
                AggiornaVisualizzazione();
            }
            // A single shared toggle, so all rows in use show or hide the icons together.
            m_bStatoAssiVisualizzato = !m_bStatoAssiVisualizzato;
            int iRiga = 0;
            if (iRiga < m_iNUmeroDiAssiVisualizzati)
            {
                while (iRiga < NumeroAssiConfigurati)
                {
                    m_aQuotaAsse[iRiga].ECS900VisualizzaStato(m_bStatoAssiVisualizzato);
                    iRiga++;
                    if (iRiga >= m_iNUmeroDiAssiVisualizzati)
                    {
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Legge dal CNC gli assi configurati e dal file di configurazione, posizione per
        /// posizione, quale asse visualizzare e se visualizzarlo (di default tutti, nell'ordine
        /// del CNC); poi dispone le righe.
        /// </summary>
        private void ECS900VisualizzatoreQuoteAssiConfigurati2_Load(Object sender, EventArgs e)
        {
            // The handle must be loaded here, before ECS900ImpostaFormatoAssi writes the header
            // labels through ECS900ReadMessage.
            IDMessaggi = Messaggi.ECS900LoadMessages("ECS900", "VISQUOTEASSI");
            NumeroAssiConfigurati = Module1.NumeroAssiConfigurati;
            // The row array starts empty; ECS900ImpostazioneVisualizzazioneAssi creates the rows
            // that fit.
            m_aQuotaAsse = new ECS900QuotaAsse2[NumeroAssiConfigurati];
            m_aStatoVisualizzazioneAsse = new bool[NumeroAssiConfigurati];
            m_aNumeroOrdineAsseDaVisualizzare = new Int16[NumeroAssiConfigurati];
            for (Int16 loop = 0; loop < NumeroAssiConfigurati; loop++)
            {
                // Element names use the two-digit position; for example, position 3 reads
                // AxisPositionDisplay03.
                string sIndiceAsse = CWinvisConfigFile.ECS900ReadWinvisConfigFileElement("AxisPositionDisplay" + loop.ToString("00"), "AxisIndex");
                string sAsseVisibile = CWinvisConfigFile.ECS900ReadWinvisConfigFileElement("AxisPositionDisplay" + loop.ToString("00"), "AxisVisible");
                // A missing or empty index maps the position to the axis with the same number. A
                // non-numeric value makes Convert.ToInt16 throw.
                m_aNumeroOrdineAsseDaVisualizzare[loop] = String.IsNullOrEmpty(sIndiceAsse) ? loop : Convert.ToInt16(sIndiceAsse);
                // Only the exact text "False", as written by bool.ToString in
                // pf_ECS900AssiRiconfigurati, hides a position. A missing value shows it.
                m_aStatoVisualizzazioneAsse[loop] = (sAsseVisibile != "False");
            }
            ECS900ContaAssiVisualizzati();
            ECS900ImpostaFormatoAssi();
        }

        private void ECS900ContaAssiVisualizzati()
        {
            // For example, eight positions with two stored as "False" give 6. A count of 0 makes
            // ECS900RicalcoloNumeroDiAssiVisualizzati skip the file count.
            m_iNUmeroDiAssiVisualizzatiDaFile = 0;
            for (int loop = 0; loop < NumeroAssiConfigurati; loop++)
            {
                if (m_aStatoVisualizzazioneAsse[loop])
                {
                    m_iNUmeroDiAssiVisualizzatiDaFile++;
                }
            }
        }

        /// <summary>
        /// Da chiamare periodicamente: rilegge dal CNC le quote degli assi visualizzati. Dopo
        /// RefreshVisualizzazionePerCambioAssi o un cambio di visibilita' ridispone le righe.
        /// </summary>
        [Category ("ECS900")]
        public void AggiornaVisualizzazione()
        {
            // The flag is cleared before the re-layout, because ECS900ImpostaFormatoAssi calls
            // back into this method.
            if (m_bAggiornaVisualizzazione)
            {
                m_bAggiornaVisualizzazione = false;
                ECS900ImpostaFormatoAssi();
                return;
            }
            // Plain refresh: it recomputes the rows in use, then reassigns axes and updates each
            // row.
            ECS900RicalcoloNumeroDiAssiVisualizzati();
            ECS900VisualizzaAssi();
        }

        /// <summary>
        /// Assegna alle righe, dalla prima, gli assi a partire da m_iIndicePrimoAsseVisualizzato,
        /// saltando quelli da non visualizzare, e le aggiorna; le righe in piu' si nascondono.
        /// </summary>
        private void ECS900VisualizzaAssi()
        {
            // For example, with visibility [T, T, F, T, T], first position 1 and three rows,
            // positions 1, 3 and 4 fill rows 0, 1 and 2, and position 2 is skipped.
            int Posizione = m_iIndicePrimoAsseVisualizzato;
            int loop = 0;
            while (loop < m_iNUmeroDiAssiVisualizzati && Posizione < NumeroAssiConfigurati)
            {
                if (m_aStatoVisualizzazioneAsse[Posizione])
                {
                    m_aQuotaAsse[loop].IndiceAsse = m_aNumeroOrdineAsseDaVisualizzare[Posizione];
                    m_aQuotaAsse[loop].Visible = true;
                    m_aQuotaAsse[loop].Aggiorna();
                    loop++;
                }
                Posizione++;
            }
            // Rows from here on are hidden. The null check covers rows that were never created
            // because fewer fitted.
            while (loop < NumeroAssiConfigurati)
            {
                if (m_aQuotaAsse[loop] != null)
                {
                    m_aQuotaAsse[loop].Visible = false;
                }
                loop++;
            }
        }

        private void SelezioneTipoDiVisualizzazioneQuotaDX()
        {
            //Apre la lista dei tipi di quota destra
            ECS900ListaInfoAssi();
        }

        private void pbVscrollAssi_DoubleClick(Object sender, EventArgs e)
        {
            //Apre la finestra di scelta degli assi da visualizzare e del loro ordine
            if (pf == null)
            {
                // The handler is attached only here, on creation, so it is never subscribed twice.
                pf = new ECS900PresetVisualizzazioneAssi(m_pfParent);
                pf.ECS900AssiRiconfigurati += new ECS900PresetVisualizzazioneAssi.ECS900EventHandler(pf_ECS900AssiRiconfigurati);
            }
            pf.Show();
        }

        /// <summary>
        /// Conferma della finestra di scelta: l'asse con numero d'ordine N va nella posizione N-1
        /// (senza numero resta nella sua); la scelta si salva nel file di configurazione.
        /// </summary>
        private void pf_ECS900AssiRiconfigurati(bool bRiconfigurati)
        {
            // Cancelling leaves the mappings, the visibility and the file untouched.
            if (!bRiconfigurati)
            {
                return;
            }
            for (Int16 loop = 0; loop < NumeroAssiConfigurati; loop++)
            {
                string sOrdine = pf.m_lbOrdineVisualizzazioneAsse[loop].Text;
                // For example, axis 0 with order text "3" goes to position 2. If two axes give the
                // same number, both write that position and the later one wins. Positions no axis
                // points to keep their previous mapping.
                Int16 Posizione = (sOrdine == "") ? loop : (Int16)(Convert.ToInt16(sOrdine) - 1);
                m_aNumeroOrdineAsseDaVisualizzare[Posizione] = loop;
                m_aStatoVisualizzazioneAsse[Posizione] = pf.m_cbStatoVisualizzazioneAsse[loop].Checked;
                // Each position is saved immediately with the axis number and "True" or "False",
                // matching what Load reads back.
                CWinvisConfigFile.ECS900ChangeAxisElementValue(Posizione, CWinvisConfigFile.eXmlElement.AxisIndex, loop.ToString());
                CWinvisConfigFile.ECS900ChangeAxisElementValue(Posizione, CWinvisConfigFile.eXmlElement.AxisVisible, pf.m_cbStatoVisualizzazioneAsse[loop].Checked.ToString());
            }
            // Recounts before the re-layout, because ECS900RicalcoloNumeroDiAssiVisualizzati uses
            // this count.
            ECS900ContaAssiVisualizzati();
            ECS900ImpostaFormatoAssi();
        }

        private void ECS900VisualizzatoreQuoteAssiConfigurati2_Paint(Object sender, PaintEventArgs e)
        {
        }
        private void pbVscrollAssi_MouseDown(Object sender, MouseEventArgs e)
        {
        }
        private void pbVscrollAssi_MouseMove(Object sender, MouseEventArgs e)
        {
        }
        private void pbVscrollAssi_MouseUp(Object sender, MouseEventArgs e)
        {
        }
        /// <summary>
        /// Moves the first row up to the nearest visible position above it, then redraws without
        /// recomputing the row counts.
        /// </summary>
        private void btnScorrimentoAssiSu_Click(Object sender, EventArgs e)
        {
            int iAssiVisibili = 0;
            // For example, with visibility [T, F, T] and first 2, the candidate is 1 and visible
            // position 0 lies at or below it, so first becomes 1. The walk below then skips
            // invisible 1 and lands on 0. At first 0 the candidate is -1 and only the walk runs.
            int iNuovoIndice = m_iIndicePrimoAsseVisualizzato - 1;
            int loop = iNuovoIndice;
            if (loop >= 0)
            {
                do
                {
                    if (m_aStatoVisualizzazioneAsse[loop])
                    {
                        iAssiVisibili++;
                    }
                    loop = loop - 1;
                } while (loop >= 0);
                if (iAssiVisibili > 0)
                {
                    m_iIndicePrimoAsseVisualizzato = iNuovoIndice;
                }
            }
            // Walks down from the current first to a visible position. If none is found, the index
            // stays as it is.
            loop = m_iIndicePrimoAsseVisualizzato;
            if (loop >= 0)
            {
                while (loop >= 0 && !m_aStatoVisualizzazioneAsse[loop])
                {
                    loop = loop - 1;
                }
                if (loop >= 0)
                {
                    m_iIndicePrimoAsseVisualizzato = loop;
                }
            }
            ECS900VisualizzaAssi();
        }
        /// <summary>
        /// Moves the first row down by one position, but only while enough visible positions remain
        /// below to fill every row in use, so the last page stays full.
        /// </summary>
        private void btnScorrimentoAssiGiu_Click(Object sender, EventArgs e)
        {
            // Resets the rows in use to the fitting maximum before they are compared below.
            ECS900CalcoloNumeroMassimoDiAssiVisualizzabili();
            int iIndice;
            int iAssiVisibili = 0;
            // iNuovoIndice keeps the candidate index (first + 1), while iIndice is consumed as the counting
            // cursor.
            int iNuovoIndice = iIndice = m_iIndicePrimoAsseVisualizzato + 1;
            if (iIndice < NumeroAssiConfigurati)
            {
                do
                {
                    if (m_aStatoVisualizzazioneAsse[iIndice])
                    {
                        iAssiVisibili++;
                    }
                    iIndice++;
                } while (iIndice < NumeroAssiConfigurati);
            }
            // For example, with six visible positions and four rows: from first 1, positions 2 to
            // 5 count 4, so first becomes 2. From first 2, positions 3 to 5 count only 3, so
            // scrolling stops.
            if (iAssiVisibili >= m_iNUmeroDiAssiVisualizzati)
            {
                m_iIndicePrimoAsseVisualizzato = iNuovoIndice;
            }
            // Turns the initial -1 into 0 when no move happened.
            if (m_iIndicePrimoAsseVisualizzato < 0)
            {
                m_iIndicePrimoAsseVisualizzato = 0;
            }
            int iPrimoVisibile;
            // Walks forward to the first visible position. If none remains, the index is kept.
            if ((iPrimoVisibile = m_iIndicePrimoAsseVisualizzato) < NumeroAssiConfigurati)
            {
                while (iPrimoVisibile < NumeroAssiConfigurati && !m_aStatoVisualizzazioneAsse[iPrimoVisibile])
                {
                    iPrimoVisibile = iPrimoVisibile + 1;
                }
                if (iPrimoVisibile < NumeroAssiConfigurati)
                {
                    m_iIndicePrimoAsseVisualizzato = iPrimoVisibile;
                }
            }
            ECS900VisualizzaAssi();
        }
        /// <summary>
        /// Always re-positions and re-sizes the existing rows for the new width, then refreshes.
        /// The design-mode branch also stacks the rows at 62 pixels each.
        /// </summary>
        private void ECS900VisualizzatoreQuoteAssiConfigurati2_Resize(Object sender, EventArgs e)
        {
            if (DesignMode)
            {
                int loop = 0;
                if (loop < m_iNUmeroDiAssiVisualizzati)
                {
                    do
                    {
                        if (m_aQuotaAsse[loop] != null)
                        {
                            m_aQuotaAsse[loop].Width = Width - pnlScrollBarAssi.Width;
                            m_aQuotaAsse[loop].Height = 62;
                            m_iCtrlHeight = 62;
                            if (loop > 0)
                            {
                                int iPrecedente = loop - 1;
                                m_aQuotaAsse[loop].Top = m_aQuotaAsse[iPrecedente].Top + m_aQuotaAsse[iPrecedente].Height;
                            }
                        }
                        ECS900RicalcoloNumeroDiAssiVisualizzati();
                        AggiornaVisualizzazione();
                        loop++;
                    } while (loop < m_iNUmeroDiAssiVisualizzati);
                }
            }
            // Uses the maximum computed at the last full layout; the number of rows that fit is
            // not recomputed here.
            ECS900ImpostazioneVisualizzazioneAssi();
            AggiornaVisualizzazione();
        }
        private void ECS900VisualizzatoreQuoteAssiConfigurati2_VisibleChanged(Object sender, EventArgs e)
        {
            // Defers a full re-layout to the next AggiornaVisualizzazione call.
            m_bAggiornaVisualizzazione = true;
        }

        /// <summary>
        /// Creates missing rows and positions the first m_iMassimoNumeroDiAssiVisualizzabili of
        /// them, then sets the header labels. Handlers are attached only when a row is created, so
        /// repeated calls do not subscribe twice. Before Load both counts are 0 and nothing
        /// happens.
        /// </summary>
        private void ECS900ImpostazioneVisualizzazioneAssi()
        {
            int loop = 0;
            if (loop < m_iMassimoNumeroDiAssiVisualizzabili)
            {
                while (loop < NumeroAssiConfigurati)
                {
                    if (m_aQuotaAsse[loop] == null)
                    {
                        m_aQuotaAsse[loop] = new ECS900QuotaAsse2();
                        m_aQuotaAsse[loop].ECS900QuotaDoubleClick += new EventHandler(ECS900QuotaDoubleClick);
                        m_aQuotaAsse[loop].ECS900QuotaDestraDoubleClick += new EventHandler(ECS900QuotaDestraDoubleClick);
                        m_aQuotaAsse[loop].ECS900IconeStatoAsseDoubleClick += new EventHandler(ECS900IconeStatoAsseDoubleClick);
                        m_aQuotaAsse[loop].ECS900ImpostaTipoQuotaDx(ECS900Def.eTipoQuota.eNumeroOrdineAsse);
                        m_aQuotaAsse[loop].BackColor = Color.Black;
                        m_aQuotaAsse[loop].TabIndex = loop;
                        m_aQuotaAsse[loop].Name = "ECS900QuotaAsse2" + loop.ToString();
                        m_aQuotaAsse[loop].Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
                        Controls.Add(m_aQuotaAsse[loop]);
                    }
                    // Rows stack under the 14-pixel labels: with 31-pixel rows, row 2 sits at y =
                    // 31 × 2 + 15 = 77. The width leaves room for the scroll column, for example
                    // 530 − 41 = 489.
                    m_aQuotaAsse[loop].Location = new Point(3, m_iCtrlHeight * loop + 15);
                    m_aQuotaAsse[loop].Width = Width - pnlScrollBarAssi.Width;
                    m_aQuotaAsse[loop].Height = m_iCtrlHeight;
                    if (m_bQuotePiccole)
                    {
                        m_aQuotaAsse[loop].ECS900ImpostaQuotePiccole(true);
                        // In small mode every row also takes the stored right-value type; large
                        // rows keep their own.
                        m_aQuotaAsse[loop].ECS900ImpostaTipoQuotaDx(m_iTipoVisualizzazioneSecondaQuota);
                    }
                    else
                    {
                        m_aQuotaAsse[loop].ECS900ImpostaQuotePiccole(false);
                    }
                    loop++;
                    if (loop >= m_iMassimoNumeroDiAssiVisualizzabili)
                    {
                        break;
                    }
                }
            }
            if (m_iMassimoNumeroDiAssiVisualizzabili > 0 && NumeroAssiConfigurati > 0)
            {
                if (m_bQuotePiccole)
                {
                    // Small-mode labels are rewritten only when the type of row 0 differs from
                    // m_eoldTipoQuotePiccole. Large mode always blanks the left label and sets the
                    // right one.
                    if (m_eoldTipoQuotePiccole != m_aQuotaAsse[0].ECS900RestituisciTipoDiQuotaDx())
                    {
                        lblDescrizioneQuotaDx.label1.Text = Messaggi.ECS900ReadMessage(IDMessaggi, 2717);
                        lblDescrizioneQuotaSx.label1.Text = Messaggi.ECS900ReadMessage(IDMessaggi, 2716);
                    }
                }
                else
                {
                    lblDescrizioneQuotaSx.label1.Text = "";
                    lblDescrizioneQuotaDx.label1.Text = Messaggi.ECS900ReadMessage(IDMessaggi, 2716);
                }
            }
        }
        /// <summary>
        /// For example, with a maximum of 6, four positions visible in the file and
        /// Module1.NumAssiQuote at 0, the rows in use become 4. With NumAssiQuote at 8, the second
        /// block overrides this to 6. When both sources are 0, the previous value stays.
        /// </summary>
        private void ECS900RicalcoloNumeroDiAssiVisualizzati()
        {
            if (m_iNUmeroDiAssiVisualizzatiDaFile > 0 && m_iMassimoNumeroDiAssiVisualizzabili >= m_iNUmeroDiAssiVisualizzatiDaFile)
            {
                m_iNUmeroDiAssiVisualizzati = m_iNUmeroDiAssiVisualizzatiDaFile;
            }
            if (m_iNUmeroDiAssiVisualizzatiDaFile > 0)
            {
                if (m_iMassimoNumeroDiAssiVisualizzabili < m_iNUmeroDiAssiVisualizzatiDaFile)
                {
                    m_iNUmeroDiAssiVisualizzati = m_iMassimoNumeroDiAssiVisualizzabili;
                }
            }
            // A positive Module1.NumAssiQuote takes precedence over the file count, still capped
            // at the maximum.
            if (Module1.NumAssiQuote > 0)
            {
                if (m_iMassimoNumeroDiAssiVisualizzabili >= Module1.NumAssiQuote)
                {
                    m_iNUmeroDiAssiVisualizzati = Module1.NumAssiQuote;
                }
                if (Module1.NumAssiQuote > 0 && m_iMassimoNumeroDiAssiVisualizzabili < Module1.NumAssiQuote)
                {
                    m_iNUmeroDiAssiVisualizzati = m_iMassimoNumeroDiAssiVisualizzabili;
                }
            }
        }
        /// <summary>
        /// For example, a height of 416 leaves 401 pixels, which gives 401 / 31 = 12 small rows or
        /// 401 / 62 = 6 large rows (integer division). The result is then capped at the axis count,
        /// so 8 axes with small rows give 8.
        /// </summary>
        private void ECS900CalcoloNumeroMassimoDiAssiVisualizzabili()
        {
            if (m_bQuotePiccole)
            {
                m_iCtrlHeight = 31;
            }
            else
            {
                m_iCtrlHeight = 62;
            }
            m_iAltezzaControllo = Height - 15;
            m_iMassimoNumeroDiAssiVisualizzabili = m_iAltezzaControllo / m_iCtrlHeight;
            if (NumeroAssiConfigurati < m_iMassimoNumeroDiAssiVisualizzabili)
            {
                m_iMassimoNumeroDiAssiVisualizzabili = NumeroAssiConfigurati;
            }
            // Also resets the rows in use, which the following
            // ECS900RicalcoloNumeroDiAssiVisualizzati in AggiornaVisualizzazione may lower again.
            m_iNUmeroDiAssiVisualizzati = m_iMassimoNumeroDiAssiVisualizzabili;
        }

        /// <summary>
        /// When disposing, the finally block makes the base disposal run even if disposing the
        /// container throws. Calls with disposing false go straight to the base.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DisposeComponenti();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
