/*
 * Shows one CNC axis in a user control. The name and position appear either in a large
 * single-value view or in a compact view that pairs the position with a second value, a status
 * strip or a limits strip; the four panels fill the same area and the ECS900Visualizza and
 * ECS900Imposta methods switch between them. Aggiorna reads the name, position and second value
 * from Module1 at IndiceAsse and passes each number to ScriveQuota. ScriveQuota compares it with a
 * cached previous value and rewrites the label only when it changes. Load sets up the en-US number
 * format and the message texts, and clicks on labels and panels are re-raised as the ECS900
 * events.
 */
using System;

using System.Diagnostics;
using System.Drawing;
using System.Windows;

using System.ComponentModel;
using System.Windows.Forms;

namespace QuabeLix {
	public partial class ECS900QuotaAsse2 : System.Windows.Forms.UserControl
	{
		//UserControl esegue overrides per pulire la lista di componenti
		protected override void Dispose(bool disposing) {
			// Managed cleanup runs only when disposing is true; the try/finally makes
			// base.Dispose(true) run even if disposing the designer container, which owns the
			// ImageLists, throws.
			if (disposing) {
				try {
					if (components != null) {
						components.Dispose();
					}
				} finally {
					base.Dispose(true);
				}
			} else {
				base.Dispose(false);
			}
		}


		/// <summary>
		/// The jog colours are set before InitializeComponent, but the label colours are copied
		/// after it, because the labels exist only once InitializeComponent has built them; the
		/// copies keep the designer colours, White on Transparent.
		/// </summary>
		[DebuggerNonUserCode()]
		public ECS900QuotaAsse2() : base() {

			//Inizializzazione del Component Designer e delle variabili. 
			m_JogSelectedBackgroundColor = Color.Cyan;
			m_JogSelectedForegroundColor = Color.Black;

			//Richiesto da Progettazione 
			InitializeComponent();	//Non spostarlo, pur se Visual Studio lo suggerisce

			//Inizializzazioni post istanziamento. 
			m_lblNomeAsse_BackgroundColor = lblNomeAsse.BackColor;
			m_lblNomeAsse_ForegroundColor = lblNomeAsse.ForeColor;
			m_lblNomeAsseQuotePiccole_BackgroundColor = lblNomeAsseQuotePiccole.BackColor;
			m_lblNomeAsseQuotePiccole_ForegroundColor = lblNomeAsseQuotePiccole.ForeColor;
			m_lblValoreQuotaDx_BackgroundColor = lblValoreQuotaDx.BackColor;
			m_lblValoreQuotaDx_ForegroundColor = lblValoreQuotaDx.ForeColor;
			m_lblValoreQuotaSx_BackgroundColor = lblValoreQuotaSx.BackColor;
			m_lblValoreQuotaSx_ForegroundColor = lblValoreQuotaSx.ForeColor;
			m_lblQuotaAsse_BackgroundColor = lblQuotaAsse.BackColor;
			m_lblQuotaAsse_ForegroundColor = lblQuotaAsse.ForeColor;

			// Axis 0 by default; Aggiorna and the name-label clicks use this index directly on the
			// Module1 data.
			this.IndiceAsse = 0;
			m_iNumeroAssiConfigurati = 0;

			m_bQuotePiccole = false;

			//Di default visualizzo le quote grandi
			pnlStatiAsse.Visible = true;
			m_iDimensioneIconeStatiAsse = 24;
			m_bVisualizzaStatiAsse = true;
			// The 24 px default matches ListaIconeStatoAssi24;
			// ECS900ImpostaDimensioneIconeStatiAsse changes the size and the list together.
			ListaIconeDaVisualizzare = ListaIconeStatoAssi24;

            m_bAsseSelezionato = false;

			TimerLampeggio = 0;

			// The -99999999999.0 sentinels make the first ScriveQuota call for each slot see a
			// change for any realistic reading, so every label is written at least once.
			OldQuotaNormale = -99999999999.0;
			OldQuotaPiccolaSx = -99999999999.0;
			OldQuotaPiccolaDxDistanceToGo = -99999999999.0;
			OldQuotaPiccolaDxError = -99999999999.0;
			OldQuotaPiccolaDxReal = -99999999999.0;
			OldQuotaPiccolaDxContiSA = -99999999999.0;
			OldQuotaPiccolaDxDrf = -99999999999.0;

		  OldStato = 0;

		  Oldaxico0 = 0;
		  Oldaxico1 = 0;
		  Oldaxico2 = 0;
		  Oldaxico3 = 0;
		  Oldaxico4 = 0;
		  Oldaxico5 = 0;

		  OldIndiceAsseSwap = -1;
		  OldIndiceAsseGantry = -1;
		}


		private System.Drawing.Color m_JogSelectedBackgroundColor;
		private System.Drawing.Color m_JogSelectedForegroundColor;
		private System.Windows.Forms.Label lblNomeAsse;
		private System.Drawing.Color m_lblNomeAsse_BackgroundColor;
		private System.Drawing.Color m_lblNomeAsse_ForegroundColor;
		private ECS900Icona IconaStato1;
		private System.Windows.Forms.Label lblNomeAsseQuotePiccole;
		private System.Drawing.Color m_lblNomeAsseQuotePiccole_BackgroundColor;
		private System.Drawing.Color m_lblNomeAsseQuotePiccole_ForegroundColor;
		private System.Windows.Forms.Label lblValoreQuotaDx;
		private System.Drawing.Color m_lblValoreQuotaDx_BackgroundColor;
		private System.Drawing.Color m_lblValoreQuotaDx_ForegroundColor;
		private System.Windows.Forms.Label lblValoreQuotaSx;
		private System.Drawing.Color m_lblValoreQuotaSx_BackgroundColor;
		private System.Drawing.Color m_lblValoreQuotaSx_ForegroundColor;
		private ECS900Icona IconaStato3;
		private ECS900Icona IconaStato2;
		private System.Windows.Forms.ImageList ListaIconeStatoAssi32;
		private System.Windows.Forms.ImageList ListaIconeStatoAssi16;
		private ECS900Icona IconaStato4;
		private System.Windows.Forms.Label lblQuotaAsse;
		private System.Drawing.Color m_lblQuotaAsse_BackgroundColor;
		private System.Drawing.Color m_lblQuotaAsse_ForegroundColor;
		private ECS900Icona IconaStato5;
		private ECS900Icona IconaStato6;
		private System.Windows.Forms.ImageList ListaIconeStatoAssi24;
		private System.Windows.Forms.TableLayoutPanel pnlStatiAsse;
		private System.Windows.Forms.TableLayoutPanel pnlQuoteGrandi;
		private System.Windows.Forms.TableLayoutPanel pnlQuotePiccole;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private ECS900Icona IconaStatoQP3;
		private ECS900Icona IconaStatoQP1;
		private ECS900Icona IconaStatoQP2;
		private ECS900Icona IconaStatoQP5;
		private ECS900Icona IconaStatoQP4;
		private ECS900Icona IconaStatoQP6;
		private System.Windows.Forms.TableLayoutPanel pnlStato;
		private System.Windows.Forms.TableLayoutPanel pnlLimiti;
		private ECS900VisualizzaStatoAsse StatoAsse;
		private ECS900VisualizzaLimitiAsse LimitiAsse;
		private System.ComponentModel.IContainer components;

		//Il seguente codice è richiesto da Progettazione e non può essere oggetto di editing.
		//Può essere modificato utilizzando Esplora soluz.
		//NON SPOSTARE IL CODICE UTILIZZANDO L'EDITOR.
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.lblNomeAsse = new System.Windows.Forms.Label();
			this.lblNomeAsseQuotePiccole = new System.Windows.Forms.Label();
			this.lblValoreQuotaDx = new System.Windows.Forms.Label();
			this.lblValoreQuotaSx = new System.Windows.Forms.Label();
			this.ListaIconeStatoAssi32 = new System.Windows.Forms.ImageList(this.components);
			this.ListaIconeStatoAssi16 = new System.Windows.Forms.ImageList(this.components);
			this.lblQuotaAsse = new System.Windows.Forms.Label();
			this.ListaIconeStatoAssi24 = new System.Windows.Forms.ImageList(this.components);
			this.pnlStatiAsse = new System.Windows.Forms.TableLayoutPanel();
			this.IconaStato3 = new ECS900Icona();
			this.IconaStato4 = new ECS900Icona();
			this.IconaStato5 = new ECS900Icona();
			this.IconaStato6 = new ECS900Icona();
			this.IconaStato1 = new ECS900Icona();
			this.IconaStato2 = new ECS900Icona();
			this.pnlQuoteGrandi = new System.Windows.Forms.TableLayoutPanel();
			this.pnlQuotePiccole = new System.Windows.Forms.TableLayoutPanel();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.IconaStatoQP3 = new ECS900Icona();
			this.IconaStatoQP1 = new ECS900Icona();
			this.IconaStatoQP2 = new ECS900Icona();
			this.IconaStatoQP5 = new ECS900Icona();
			this.IconaStatoQP4 = new ECS900Icona();
			this.IconaStatoQP6 = new ECS900Icona();
			this.pnlStato = new System.Windows.Forms.TableLayoutPanel();
			this.pnlLimiti = new System.Windows.Forms.TableLayoutPanel();
			this.StatoAsse = new ECS900VisualizzaStatoAsse();
			this.LimitiAsse = new ECS900VisualizzaLimitiAsse();
			this.pnlStatiAsse.SuspendLayout();
			this.pnlQuoteGrandi.SuspendLayout();
			this.pnlQuotePiccole.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.pnlStato.SuspendLayout();
			this.pnlLimiti.SuspendLayout();
			this.SuspendLayout();
			//
			//lblNomeAsse
			//
			this.lblNomeAsse.AutoEllipsis = true;
			this.lblNomeAsse.AutoSize = true;
			this.lblNomeAsse.BackColor = System.Drawing.Color.Transparent;
			this.lblNomeAsse.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblNomeAsse.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblNomeAsse.Font = new System.Drawing.Font("OCRATTRegular", 50.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			this.lblNomeAsse.ForeColor = System.Drawing.Color.White;
			this.lblNomeAsse.Location = new System.Drawing.Point(3, 0);
			this.lblNomeAsse.Name = "lblNomeAsse";
			this.lblNomeAsse.Size = new System.Drawing.Size(110, 62);
			this.lblNomeAsse.TabIndex = 0;
			this.lblNomeAsse.Text = "XY";
			this.lblNomeAsse.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblNomeAsse.Click += new System.EventHandler(this.lblNomeAsse_Click);
			//
			//lblNomeAsseQuotePiccole
			//
			this.lblNomeAsseQuotePiccole.AutoSize = true;
			this.lblNomeAsseQuotePiccole.BackColor = System.Drawing.Color.Transparent;
			this.lblNomeAsseQuotePiccole.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblNomeAsseQuotePiccole.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblNomeAsseQuotePiccole.Font = new System.Drawing.Font("OCRATTRegular", 24.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			this.lblNomeAsseQuotePiccole.ForeColor = System.Drawing.Color.White;
			this.lblNomeAsseQuotePiccole.Location = new System.Drawing.Point(3, 0);
			this.lblNomeAsseQuotePiccole.Name = "lblNomeAsseQuotePiccole";
			this.lblNomeAsseQuotePiccole.Size = new System.Drawing.Size(53, 62);
			this.lblNomeAsseQuotePiccole.TabIndex = 1;
			this.lblNomeAsseQuotePiccole.Text = "XY";
			this.lblNomeAsseQuotePiccole.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblNomeAsseQuotePiccole.Click += new System.EventHandler(this.lblNomeAsseQuotePiccole_Click);
			//
			//lblValoreQuotaDx
			//
			this.lblValoreQuotaDx.BackColor = System.Drawing.Color.Transparent;
			this.lblValoreQuotaDx.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblValoreQuotaDx.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblValoreQuotaDx.Font = new System.Drawing.Font("OCRATTRegular", 24.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			this.lblValoreQuotaDx.ForeColor = System.Drawing.Color.White;
			this.lblValoreQuotaDx.Location = new System.Drawing.Point(291, 0);
			this.lblValoreQuotaDx.Name = "lblValoreQuotaDx";
			this.lblValoreQuotaDx.Size = new System.Drawing.Size(223, 62);
			this.lblValoreQuotaDx.TabIndex = 0;
			this.lblValoreQuotaDx.Text = "+12345.678";
			this.lblValoreQuotaDx.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblValoreQuotaDx.DoubleClick += new System.EventHandler(this.lblValoreQuotaDx_DoubleClick);
			this.lblValoreQuotaDx.Click += new System.EventHandler(this.lblValoreQuotaDx_DoubleClick);
			//
			//lblValoreQuotaSx
			//
			this.lblValoreQuotaSx.BackColor = System.Drawing.Color.Transparent;
			this.lblValoreQuotaSx.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblValoreQuotaSx.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblValoreQuotaSx.Font = new System.Drawing.Font("OCRATTRegular", 24.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			this.lblValoreQuotaSx.ForeColor = System.Drawing.Color.White;
			this.lblValoreQuotaSx.Location = new System.Drawing.Point(62, 0);
			this.lblValoreQuotaSx.Name = "lblValoreQuotaSx";
			this.lblValoreQuotaSx.Size = new System.Drawing.Size(223, 62);
			this.lblValoreQuotaSx.TabIndex = 2;
			this.lblValoreQuotaSx.Text = "-12345.678";
			this.lblValoreQuotaSx.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblValoreQuotaSx.DoubleClick += new System.EventHandler(this.lblValoreQuotaSx_DoubleClick);
			this.lblValoreQuotaSx.Click += new System.EventHandler(this.lblValoreQuotaSx_DoubleClick);
			//
			//ListaIconeStatoAssi32
			//
			this.ListaIconeStatoAssi32.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.ListaIconeStatoAssi32.ImageSize = new System.Drawing.Size(32, 32);
			this.ListaIconeStatoAssi32.TransparentColor = System.Drawing.Color.Black;
			//
			//ListaIconeStatoAssi16
			//
			this.ListaIconeStatoAssi16.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.ListaIconeStatoAssi16.ImageSize = new System.Drawing.Size(16, 16);
			this.ListaIconeStatoAssi16.TransparentColor = System.Drawing.Color.Black;
			//
			//lblQuotaAsse
			//
			this.lblQuotaAsse.AutoSize = true;
			this.lblQuotaAsse.BackColor = System.Drawing.Color.Transparent;
			this.lblQuotaAsse.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblQuotaAsse.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblQuotaAsse.Font = new System.Drawing.Font("OCRATTRegular", 50.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			this.lblQuotaAsse.ForeColor = System.Drawing.Color.White;
			this.lblQuotaAsse.Location = new System.Drawing.Point(119, 0);
			this.lblQuotaAsse.Name = "lblQuotaAsse";
			this.lblQuotaAsse.Size = new System.Drawing.Size(468, 62);
			this.lblQuotaAsse.TabIndex = 17;
			this.lblQuotaAsse.Text = "-12345.678";
			this.lblQuotaAsse.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblQuotaAsse.DoubleClick += new System.EventHandler(this.lblQuotaAsse_DoubleClick);
			this.lblQuotaAsse.Click += new System.EventHandler(this.lblQuotaAsse_DoubleClick);
			//
			//ListaIconeStatoAssi24
			//
			this.ListaIconeStatoAssi24.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.ListaIconeStatoAssi24.ImageSize = new System.Drawing.Size(24, 24);
			this.ListaIconeStatoAssi24.TransparentColor = System.Drawing.Color.Black;
			//
			//pnlStatiAsse
			//
			this.pnlStatiAsse.AutoSize = true;
			this.pnlStatiAsse.BackColor = System.Drawing.Color.Black;
			this.pnlStatiAsse.ColumnCount = 3;
			this.pnlStatiAsse.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333f));
			this.pnlStatiAsse.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333f));
			this.pnlStatiAsse.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333f));
			this.pnlStatiAsse.Controls.Add(this.IconaStato3, 2, 0);
			this.pnlStatiAsse.Controls.Add(this.IconaStato4, 0, 1);
			this.pnlStatiAsse.Controls.Add(this.IconaStato5, 1, 1);
			this.pnlStatiAsse.Controls.Add(this.IconaStato6, 2, 1);
			this.pnlStatiAsse.Controls.Add(this.IconaStato1, 0, 0);
			this.pnlStatiAsse.Controls.Add(this.IconaStato2, 1, 0);
			this.pnlStatiAsse.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlStatiAsse.Location = new System.Drawing.Point(590, 0);
			this.pnlStatiAsse.Margin = new System.Windows.Forms.Padding(0);
			this.pnlStatiAsse.Name = "pnlStatiAsse";
			this.pnlStatiAsse.RowCount = 2;
			this.pnlStatiAsse.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50.0f));
			this.pnlStatiAsse.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50.0f));
			this.pnlStatiAsse.Size = new System.Drawing.Size(72, 62);
			this.pnlStatiAsse.TabIndex = 25;
			//
			//IconaStato3
			//
			this.IconaStato3.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.IconaStato3.BackColor = System.Drawing.Color.Black;
			this.IconaStato3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.IconaStato3.Location = new System.Drawing.Point(48, 7);
			this.IconaStato3.Margin = new System.Windows.Forms.Padding(0);
			this.IconaStato3.Name = "IconaStato3";
			this.IconaStato3.Size = new System.Drawing.Size(24, 24);
			this.IconaStato3.TabIndex = 4;
			this.IconaStato3.TabStop = false;
			//
			//IconaStato4
			//
			this.IconaStato4.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.IconaStato4.BackColor = System.Drawing.Color.Black;
			this.IconaStato4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.IconaStato4.Location = new System.Drawing.Point(0, 31);
			this.IconaStato4.Margin = new System.Windows.Forms.Padding(0);
			this.IconaStato4.Name = "IconaStato4";
			this.IconaStato4.Size = new System.Drawing.Size(24, 24);
			this.IconaStato4.TabIndex = 5;
			this.IconaStato4.TabStop = false;
			//
			//IconaStato5
			//
			this.IconaStato5.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.IconaStato5.BackColor = System.Drawing.Color.Black;
			this.IconaStato5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.IconaStato5.Location = new System.Drawing.Point(24, 31);
			this.IconaStato5.Margin = new System.Windows.Forms.Padding(0);
			this.IconaStato5.Name = "IconaStato5";
			this.IconaStato5.Size = new System.Drawing.Size(24, 24);
			this.IconaStato5.TabIndex = 6;
			this.IconaStato5.TabStop = false;
			//
			//IconaStato6
			//
			this.IconaStato6.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.IconaStato6.BackColor = System.Drawing.Color.Black;
			this.IconaStato6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.IconaStato6.Location = new System.Drawing.Point(48, 31);
			this.IconaStato6.Margin = new System.Windows.Forms.Padding(0);
			this.IconaStato6.Name = "IconaStato6";
			this.IconaStato6.Size = new System.Drawing.Size(24, 24);
			this.IconaStato6.TabIndex = 7;
			this.IconaStato6.TabStop = false;
			//
			//IconaStato1
			//
			this.IconaStato1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.IconaStato1.BackColor = System.Drawing.Color.Black;
			this.IconaStato1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.IconaStato1.Location = new System.Drawing.Point(0, 7);
			this.IconaStato1.Margin = new System.Windows.Forms.Padding(0);
			this.IconaStato1.Name = "IconaStato1";
			this.IconaStato1.Size = new System.Drawing.Size(24, 24);
			this.IconaStato1.TabIndex = 2;
			this.IconaStato1.TabStop = false;
			//
			//IconaStato2
			//
			this.IconaStato2.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.IconaStato2.BackColor = System.Drawing.Color.Black;
			this.IconaStato2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.IconaStato2.Location = new System.Drawing.Point(24, 7);
			this.IconaStato2.Margin = new System.Windows.Forms.Padding(0);
			this.IconaStato2.Name = "IconaStato2";
			this.IconaStato2.Size = new System.Drawing.Size(24, 24);
			this.IconaStato2.TabIndex = 3;
			this.IconaStato2.TabStop = false;
			//
			//pnlQuoteGrandi
			//
			this.pnlQuoteGrandi.BackColor = System.Drawing.Color.Black;
			this.pnlQuoteGrandi.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pnlQuoteGrandi.ColumnCount = 3;
			this.pnlQuoteGrandi.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
			this.pnlQuoteGrandi.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100.0f));
			this.pnlQuoteGrandi.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
			this.pnlQuoteGrandi.Controls.Add(this.pnlStatiAsse, 2, 0);
			this.pnlQuoteGrandi.Controls.Add(this.lblNomeAsse, 0, 0);
			this.pnlQuoteGrandi.Controls.Add(this.lblQuotaAsse, 1, 0);
			this.pnlQuoteGrandi.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlQuoteGrandi.Location = new System.Drawing.Point(0, 0);
			this.pnlQuoteGrandi.Name = "pnlQuoteGrandi";
			this.pnlQuoteGrandi.RowCount = 1;
			this.pnlQuoteGrandi.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100.0f));
			this.pnlQuoteGrandi.Size = new System.Drawing.Size(662, 62);
			this.pnlQuoteGrandi.TabIndex = 26;
			this.pnlQuoteGrandi.Resize += new System.EventHandler(this.pnlQuoteGrandi_Resize);
			//
			//pnlQuotePiccole
			//
			this.pnlQuotePiccole.BackColor = System.Drawing.Color.Black;
			this.pnlQuotePiccole.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pnlQuotePiccole.ColumnCount = 4;
			this.pnlQuotePiccole.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
			this.pnlQuotePiccole.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.0f));
			this.pnlQuotePiccole.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.0f));
			this.pnlQuotePiccole.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
			this.pnlQuotePiccole.Controls.Add(this.lblValoreQuotaDx, 2, 0);
			this.pnlQuotePiccole.Controls.Add(this.tableLayoutPanel1, 3, 0);
			this.pnlQuotePiccole.Controls.Add(this.lblNomeAsseQuotePiccole, 0, 0);
			this.pnlQuotePiccole.Controls.Add(this.lblValoreQuotaSx, 1, 0);
			this.pnlQuotePiccole.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlQuotePiccole.Location = new System.Drawing.Point(0, 0);
			this.pnlQuotePiccole.Name = "pnlQuotePiccole";
			this.pnlQuotePiccole.RowCount = 1;
			this.pnlQuotePiccole.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100.0f));
			this.pnlQuotePiccole.Size = new System.Drawing.Size(662, 62);
			this.pnlQuotePiccole.TabIndex = 27;
			this.pnlQuotePiccole.Resize += new System.EventHandler(this.pnlQuotePiccole_Resize);
			//
			//tableLayoutPanel1
			//
			this.tableLayoutPanel1.AutoSize = true;
			this.tableLayoutPanel1.BackColor = System.Drawing.Color.Black;
			this.tableLayoutPanel1.ColumnCount = 6;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667f));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667f));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667f));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667f));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667f));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667f));
			this.tableLayoutPanel1.Controls.Add(this.IconaStatoQP3, 2, 0);
			this.tableLayoutPanel1.Controls.Add(this.IconaStatoQP1, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.IconaStatoQP2, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.IconaStatoQP5, 4, 0);
			this.tableLayoutPanel1.Controls.Add(this.IconaStatoQP4, 3, 0);
			this.tableLayoutPanel1.Controls.Add(this.IconaStatoQP6, 5, 0);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(517, 0);
			this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 1;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100.0f));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(145, 62);
			this.tableLayoutPanel1.TabIndex = 26;
			//
			//IconaStatoQP3
			//
			this.IconaStatoQP3.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.IconaStatoQP3.BackColor = System.Drawing.Color.Black;
			this.IconaStatoQP3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.IconaStatoQP3.Location = new System.Drawing.Point(48, 19);
			this.IconaStatoQP3.Margin = new System.Windows.Forms.Padding(0);
			this.IconaStatoQP3.Name = "IconaStatoQP3";
			this.IconaStatoQP3.Size = new System.Drawing.Size(23, 24);
			this.IconaStatoQP3.TabIndex = 4;
			this.IconaStatoQP3.TabStop = false;
			//
			//IconaStatoQP1
			//
			this.IconaStatoQP1.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.IconaStatoQP1.BackColor = System.Drawing.Color.Black;
			this.IconaStatoQP1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.IconaStatoQP1.Location = new System.Drawing.Point(0, 19);
			this.IconaStatoQP1.Margin = new System.Windows.Forms.Padding(0);
			this.IconaStatoQP1.Name = "IconaStatoQP1";
			this.IconaStatoQP1.Size = new System.Drawing.Size(23, 24);
			this.IconaStatoQP1.TabIndex = 2;
			this.IconaStatoQP1.TabStop = false;
			//
			//IconaStatoQP2
			//
			this.IconaStatoQP2.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.IconaStatoQP2.BackColor = System.Drawing.Color.Black;
			this.IconaStatoQP2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.IconaStatoQP2.Location = new System.Drawing.Point(24, 19);
			this.IconaStatoQP2.Margin = new System.Windows.Forms.Padding(0);
			this.IconaStatoQP2.Name = "IconaStatoQP2";
			this.IconaStatoQP2.Size = new System.Drawing.Size(23, 24);
			this.IconaStatoQP2.TabIndex = 3;
			this.IconaStatoQP2.TabStop = false;
			//
			//IconaStatoQP5
			//
			this.IconaStatoQP5.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.IconaStatoQP5.BackColor = System.Drawing.Color.Black;
			this.IconaStatoQP5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.IconaStatoQP5.Location = new System.Drawing.Point(96, 19);
			this.IconaStatoQP5.Margin = new System.Windows.Forms.Padding(0);
			this.IconaStatoQP5.Name = "IconaStatoQP5";
			this.IconaStatoQP5.Size = new System.Drawing.Size(23, 24);
			this.IconaStatoQP5.TabIndex = 6;
			this.IconaStatoQP5.TabStop = false;
			//
			//IconaStatoQP4
			//
			this.IconaStatoQP4.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.IconaStatoQP4.BackColor = System.Drawing.Color.Black;
			this.IconaStatoQP4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.IconaStatoQP4.Location = new System.Drawing.Point(72, 19);
			this.IconaStatoQP4.Margin = new System.Windows.Forms.Padding(0);
			this.IconaStatoQP4.Name = "IconaStatoQP4";
			this.IconaStatoQP4.Size = new System.Drawing.Size(23, 24);
			this.IconaStatoQP4.TabIndex = 5;
			this.IconaStatoQP4.TabStop = false;
			//
			//IconaStatoQP6
			//
			this.IconaStatoQP6.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.IconaStatoQP6.BackColor = System.Drawing.Color.Black;
			this.IconaStatoQP6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.IconaStatoQP6.Location = new System.Drawing.Point(120, 19);
			this.IconaStatoQP6.Margin = new System.Windows.Forms.Padding(0);
			this.IconaStatoQP6.Name = "IconaStatoQP6";
			this.IconaStatoQP6.Size = new System.Drawing.Size(24, 24);
			this.IconaStatoQP6.TabIndex = 7;
			this.IconaStatoQP6.TabStop = false;
			//
			//pnlStato
			//
			this.pnlStato.BackColor = System.Drawing.Color.Black;
			this.pnlStato.ColumnCount = 1;
			this.pnlStato.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100.0f));
			this.pnlStato.Controls.Add(this.StatoAsse, 0, 0);
			this.pnlStato.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pnlStato.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlStato.Location = new System.Drawing.Point(0, 0);
			this.pnlStato.Name = "pnlStato";
			this.pnlStato.RowCount = 1;
			this.pnlStato.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100.0f));
			this.pnlStato.Size = new System.Drawing.Size(662, 62);
			this.pnlStato.TabIndex = 27;
			this.pnlStato.Visible = false;
			this.pnlStato.DoubleClick += new System.EventHandler(this.pnlStato_DoubleClick);
			this.pnlStato.Click += new System.EventHandler(this.pnlStato_DoubleClick);
			//
			//pnlLimiti
			//
			this.pnlLimiti.BackColor = System.Drawing.Color.Black;
			this.pnlLimiti.ColumnCount = 1;
			this.pnlLimiti.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100.0f));
			this.pnlLimiti.Controls.Add(this.LimitiAsse, 0, 0);
			this.pnlLimiti.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pnlLimiti.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlLimiti.Location = new System.Drawing.Point(0, 0);
			this.pnlLimiti.Name = "pnlLimiti";
			this.pnlLimiti.RowCount = 1;
			this.pnlLimiti.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100.0f));
			this.pnlLimiti.Size = new System.Drawing.Size(662, 62);
			this.pnlLimiti.TabIndex = 27;
			this.pnlLimiti.Visible = false;
			this.pnlLimiti.DoubleClick += new System.EventHandler(this.pnlLimiti_DoubleClick);
			this.pnlLimiti.Click += new System.EventHandler(this.pnlLimiti_DoubleClick);
			//
			//StatoAsse
			//
			this.StatoAsse.Location = new System.Drawing.Point(0, 0);
			this.StatoAsse.Margin = new System.Windows.Forms.Padding(0);
			this.StatoAsse.Name = "StatoAsse";
			this.StatoAsse.Size = new System.Drawing.Size(476, 25);
			this.StatoAsse.TabIndex = 0;
			this.StatoAsse.ECS900StatoAsseDoubleClick += new System.EventHandler(this.StatoAsse_ECS900StatoAsseDoubleClick);
			//
			//LimitiAsse
			//
			this.LimitiAsse.BackColor = System.Drawing.Color.Black;
			this.LimitiAsse.Location = new System.Drawing.Point(3, 3);
			this.LimitiAsse.Name = "LimitiAsse";
			this.LimitiAsse.Size = new System.Drawing.Size(519, 18);
			this.LimitiAsse.TabIndex = 0;
			this.LimitiAsse.ECS900LimitiAsseDoubleClick += new System.EventHandler(this.LimitiAsse_ECS900LimitiAsseDoubleClick);
			//
			//ECS900QuotaAsse2
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
			this.Controls.Add(this.pnlStato);
			this.Controls.Add(this.pnlLimiti);
			this.Controls.Add(this.pnlQuotePiccole);
			this.Controls.Add(this.pnlQuoteGrandi);
			this.Name = "ECS900QuotaAsse2";
			this.Size = new System.Drawing.Size(662, 62);
			this.Load += new System.EventHandler(this.ECS900QuotaAsse2_Load);
			this.pnlStatiAsse.ResumeLayout(false);
			this.pnlQuoteGrandi.ResumeLayout(false);
			this.pnlQuoteGrandi.PerformLayout();
			this.pnlQuotePiccole.ResumeLayout(false);
			this.pnlQuotePiccole.PerformLayout();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.pnlStato.ResumeLayout(false);
			this.pnlLimiti.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		//NOTA: Il codice seguente è richiesto da Progettazione
		//Può essere modificato utilizzando Progettazione.
		//E possibile modificarlo utilizzando l'editor.


		[Category("ECS900")]
		public event EventHandler ECS900QuotaDoubleClick;
		/// <summary>
		/// Copies the delegate to a local before the null test, so a handler removed between the
		/// test and the call cannot leave a null to invoke; with no subscribers nothing happens.
		/// The big position label and the left compact label raise this event.
		/// </summary>
		protected void raise_ECS900QuotaDoubleClick(object sender, System.EventArgs e)
		{
			EventHandler multiEvent = ECS900QuotaDoubleClick;
			if (multiEvent != null)
				multiEvent(sender, e);
		}


		[Category("ECS900")]
		public event EventHandler ECS900QuotaDestraDoubleClick;
		/// <summary>
		/// Raised by the right compact label, by the status and limits panels and by their inner
		/// controls, so subscribers can tell these sources apart only by sender.
		/// </summary>
		protected void raise_ECS900QuotaDestraDoubleClick(object sender, System.EventArgs e)
		{
			EventHandler multiEvent = ECS900QuotaDestraDoubleClick;
			if (multiEvent != null)
				multiEvent(sender, e);
		}

		[Category("ECS900")]
		public event EventHandler ECS900IconeStatoAsseDoubleClick;
		protected void raise_ECS900IconeStatoAsseDoubleClick(object sender, System.EventArgs e)
		{
			EventHandler multiEvent = ECS900IconeStatoAsseDoubleClick;
			if (multiEvent != null)
				multiEvent(sender, e);
		}

		[Category("ECS900")]
		public event EventHandler ECS900StatoAsseDoubleClick;
		protected void raise_ECS900StatoAsseDoubleClick(object sender, System.EventArgs e)
		{
			EventHandler multiEvent = ECS900StatoAsseDoubleClick;
			if (multiEvent != null)
				multiEvent(sender, e);
		}


		[Category("ECS900")]
		public event EventHandler ECS900LimitiAsseDoubleClick;
		protected void raise_ECS900LimitiAsseDoubleClick(object sender, System.EventArgs e)
		{
			EventHandler multiEvent = ECS900LimitiAsseDoubleClick;
			if (multiEvent != null)
				multiEvent(sender, e);
		}


		private int m_iIndiceAsse;

		[Category("ECS900")]
		public int IndiceAsse {
			get {
				return m_iIndiceAsse;
			}
			set {
				m_iIndiceAsse = value;
			}
		}

		//Serve per ricordarmi qual''è il valore precedente di quota...
		//Ho bisogno di due quote piccole per un trasformatore in gantry
		private double OldQuotaNormale;
		/// <summary>
		/// One cache per slot chosen by the eOldQuota argument of ScriveQuota; the ContiSA cache
		/// also serves the ContiSB and CodeSwap slots for comparison.
		/// </summary>
		private double OldQuotaPiccolaSx;
		private double OldQuotaPiccolaDxDistanceToGo;
		private double OldQuotaPiccolaDxError;
		private double OldQuotaPiccolaDxReal;
		private double OldQuotaPiccolaDxContiSA;
		private double OldQuotaPiccolaDxDrf;

		/// <summary>
		/// Set in Load by ECS900LoadMessages and used to read texts 2758 and 2759 for the click
		/// error box.
		/// </summary>
		private int IDMessaggi;
		private CGestioneMessaggi Messaggi = new CGestioneMessaggi();

		//A causa di problemi di presentazione, conservo il tipo di quota in uso...
		private string Formato;
		/// <summary>
		/// Starts at 0, so when the first Decimali is 0 Formato stays null and ToString falls back
		/// to general formatting; any other count builds Formato on first use.
		/// </summary>
		private short OldDecimali;

		private uint OldStato;
		private ushort Oldaxico0;
		private ushort Oldaxico1;
		private ushort Oldaxico2;
		private ushort Oldaxico3;
		private ushort Oldaxico4;
		private ushort Oldaxico5;

		private short OldIndiceAsseSwap;
		private short OldIndiceAsseGantry;

		private bool m_bStatoAssiVisualizzato;
		private string m_sNomeAsse;
		private int m_iNumeroAssiConfigurati; //Memorizzo il numero di assi configurati, per identificare bene lo stato degli assi...
		private bool m_bQuotePiccole; //Nel caso dei trasformatori poter visualizzare le quote grandi o piccole...

        private bool m_bVisualizzaStatiAsse;
        /// <summary>
        /// Chooses what the right slot of the compact view shows; set by ECS900ImpostaTipoQuotaDx
        /// and read by Aggiorna and ECS900ImpostaQuotePiccole.
        /// </summary>
        private ECS900Def.eTipoQuota m_iTipoVisualizzazioneSecondaQuota;

		private short TimerLampeggio;

		/// <summary>
		/// Created in Load with useUserOverride false, so user regional settings cannot change the
		/// decimal separator; nfi stays null until then.
		/// </summary>
		private System.Globalization.CultureInfo MyCI;
		private System.Globalization.NumberFormatInfo nfi;

		private bool m_bAsseSelezionato;

		private short m_iDimensioneIconeStatiAsse;
		/// <summary>
		/// Chosen from the three designer ImageLists by ECS900ImpostaDimensioneIconeStatiAsse.
		/// </summary>
		private ImageList ListaIconeDaVisualizzare;


		/// <summary>
		/// Sends this control's axis index to Module1 as the selected axis; any exception is shown
		/// in a message box instead of propagating.
		/// </summary>
		private void lblNomeAsse_Click(object sender, System.EventArgs e) {
			try {
				Module1.InviaIndiceAsseSelezionato(IndiceAsse);
			} catch (System.Exception excep) {
				// This message shows the axis index and the exception text.
				ECS900MsgBox.Show(Messaggi.ECS900ReadMessage(IDMessaggi, 2758) + IndiceAsse.ToString() + "\n" + excep.Message, Messaggi.ECS900ReadMessage(IDMessaggi, 2759));
			}
		}


		/// <summary>
		/// Same axis selection as the big name label, for the compact view.
		/// </summary>
		private void lblNomeAsseQuotePiccole_Click(object sender, System.EventArgs e) {
			try {
				Module1.InviaIndiceAsseSelezionato(IndiceAsse);
			} catch (System.Exception excep) {
				ECS900MsgBox.Show(Messaggi.ECS900ReadMessage(IDMessaggi, 2758) + IndiceAsse + "\n" + excep.Message, Messaggi.ECS900ReadMessage(IDMessaggi, 2759));
			}
		}


		/// <summary>
		/// Writes QuotaLetta into the given label only when it differs from the cached value for
		/// the OldQuotaLetta slot, then caches it. Because the label is a parameter, one method
		/// serves the big, left and right displays.
		/// </summary>
		private void ScriveQuota(ECS900Def.eOldQuota OldQuotaLetta, double QuotaLetta, short Decimali, Label lblQuotaAsse) {
			double QuotaPrecedente = default(double);
			// A slot value not listed here leaves QuotaPrecedente at 0.
			switch (OldQuotaLetta) {
				case ECS900Def.eOldQuota.eOldQuotaNormale:
					QuotaPrecedente = OldQuotaNormale;
					break;
				case ECS900Def.eOldQuota.eOldQuotaPiccolaSx:
					QuotaPrecedente = OldQuotaPiccolaSx;
					break;
				case ECS900Def.eOldQuota.eOldQuotaPiccolaDxDistanceToGo:
					QuotaPrecedente = OldQuotaPiccolaDxDistanceToGo;
					break;
				case ECS900Def.eOldQuota.eOldQuotaPiccolaDxError:
					QuotaPrecedente = OldQuotaPiccolaDxError;
					break;
				case ECS900Def.eOldQuota.eOldQuotaPiccolaDxReal:
					QuotaPrecedente = OldQuotaPiccolaDxReal;
					break;
				case ECS900Def.eOldQuota.eOldQuotaPiccolaDxContiSA:
				case ECS900Def.eOldQuota.eOldQuotaPiccolaDxContiSB:
				case ECS900Def.eOldQuota.eOldQuotaCodeSwap:
					QuotaPrecedente = OldQuotaPiccolaDxContiSA;
					break;
				case ECS900Def.eOldQuota.eOldQuotaPiccolaDxDrf:
					QuotaPrecedente = OldQuotaPiccolaDxDrf;
					break;
			}
			// Exact comparison: an unchanged reading skips formatting and the Text assignment.
			if (QuotaLetta != QuotaPrecedente) {
				if (!(nfi == null)) {
					// The decimal count on nfi is reset to zero on every redraw, before any check
					// on Decimali. It is set again only when Decimali differs from OldDecimali.
					nfi.NumberDecimalDigits = 0;
				}
				// The format string is rebuilt only when the decimal count changes and is not
				// negative. With Decimali 3 it becomes "0.000", so 12.5 shows as "12.500". A negative
				// Decimali keeps the previous format.
				if (Decimali != OldDecimali && Decimali >= 0) {
					string Cnt = new string('0', Decimali);
					Formato = "0" + "." + Cnt.ToString();

					if (!(nfi == null)) {
						nfi.NumberDecimalDigits = Decimali;
					}
					// Recording the count means the format is rebuilt only when Decimali changes,
					// not for every new value.
					OldDecimali = Decimali;
				}
				// The code-swap slot shows the value as a hexadecimal word: 255.0 becomes 0xFF,
				// and the uint cast drops any fraction.
				if (OldQuotaLetta == ECS900Def.eOldQuota.eOldQuotaCodeSwap) {
					uint ValoreWord_ = (uint)QuotaLetta;
					lblQuotaAsse.Text = "0x" + ValoreWord_.ToString("X");
				} else {
					// The custom format rounds: with Formato "0.00", -3.14159 shows as -3.14. nfi
					// supplies the en-US point, or the current culture if Load has not yet run.
					lblQuotaAsse.Text = (QuotaLetta).ToString(Formato, nfi);
				}
			}
			// The value is cached even when nothing was written. ContiSB and CodeSwap cache
			// nothing, so they keep comparing against the ContiSA cache, and a value equal to that
			// cache is not written.
			switch (OldQuotaLetta) {
				case ECS900Def.eOldQuota.eOldQuotaNormale:
					OldQuotaNormale = QuotaLetta;
					break;
				case ECS900Def.eOldQuota.eOldQuotaPiccolaSx:
					OldQuotaPiccolaSx = QuotaLetta;
					break;
				case ECS900Def.eOldQuota.eOldQuotaPiccolaDxDistanceToGo:
					OldQuotaPiccolaDxDistanceToGo = QuotaLetta;
					break;
				case ECS900Def.eOldQuota.eOldQuotaPiccolaDxError:
					OldQuotaPiccolaDxError = QuotaLetta;
					break;
				case ECS900Def.eOldQuota.eOldQuotaPiccolaDxReal:
					OldQuotaPiccolaDxReal = QuotaLetta;
					break;
				case ECS900Def.eOldQuota.eOldQuotaPiccolaDxContiSA:
					OldQuotaPiccolaDxContiSA = QuotaLetta;
					break;
				case ECS900Def.eOldQuota.eOldQuotaPiccolaDxContiSB:
				case ECS900Def.eOldQuota.eOldQuotaCodeSwap:
					break;
				case ECS900Def.eOldQuota.eOldQuotaPiccolaDxDrf:
					OldQuotaPiccolaDxDrf = QuotaLetta;
					break;
			}
		}


		//Serve per resizare il font quando è visibile la quota grande
		private void pnlQuoteGrandi_Resize(object sender, System.EventArgs e) {
			ImpostaCaratteriQuoteGrandi();
		}


		//Serve per resizare il font quando è visibile la quota piccola
		private void pnlQuotePiccole_Resize(object sender, System.EventArgs e) {
			ImpostaCaratteriQuotePiccole();
		}


		private void ImpostaCaratteriQuoteGrandi() {
			// Font size follows panel width: 662 px gives 662 / 12.8 = 51.72 pt, and widths under
			// 76.8 px clamp to 6 pt.
			float FontPrimaQuota = (float)(pnlQuoteGrandi.Width / 12.8);
			if (FontPrimaQuota < 6) {
				FontPrimaQuota = 6;
			}
			// Each resize creates new Font objects; ECS900ImpostaFont disposes the ones they replace.
			CUtility.ECS900ImpostaFont(lblNomeAsse, new System.Drawing.Font("OCRATTRegular", FontPrimaQuota, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0));
			CUtility.ECS900ImpostaFont(lblQuotaAsse, new System.Drawing.Font("OCRATTRegular", FontPrimaQuota, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0));
		}


		private void ImpostaCaratteriQuotePiccole() {
			// Integer division happens before the float conversion: 662 px gives 20 pt, not 20.06,
			// and widths below 198 px give 5 or less, which clamps to 6 pt.
			float FontPrimaQuota = pnlQuotePiccole.Width / 33;
			if (FontPrimaQuota < 6) {
				FontPrimaQuota = 6;
			}
			CUtility.ECS900ImpostaFont(lblNomeAsseQuotePiccole, new System.Drawing.Font("OCRATTRegular", FontPrimaQuota, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0));
			CUtility.ECS900ImpostaFont(lblValoreQuotaSx, new System.Drawing.Font("OCRATTRegular", FontPrimaQuota, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0));
			CUtility.ECS900ImpostaFont(lblValoreQuotaDx, new System.Drawing.Font("OCRATTRegular", FontPrimaQuota, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0));
		}


		/// <summary>
		/// Status-control double-clicks reach subscribers as ECS900QuotaDestraDoubleClick, the same
		/// event as the right compact label.
		/// </summary>
		private void StatoAsse_ECS900StatoAsseDoubleClick(object sender, System.EventArgs e) {
			//Genera da parte sua un evento simile al doubleclick del controllo stato..
			raise_ECS900QuotaDestraDoubleClick(sender, e);
		}

		/// <summary>
		/// Limits-control double-clicks also surface as ECS900QuotaDestraDoubleClick.
		/// </summary>
		private void LimitiAsse_ECS900LimitiAsseDoubleClick(object sender, System.EventArgs e) {
			raise_ECS900QuotaDestraDoubleClick(sender, e);
		}


		[Category("ECS900")]
		public void ECS900ImpostaQuotePiccole(bool Stato)
		{
			// Stored for Aggiorna, which writes only the big label while this is false.
			m_bQuotePiccole = Stato;
			if (Stato == true) {
				//Laterale
				pnlQuoteGrandi.Visible = false;
				// The default label sits among the error-type cases, so those types and any
				// unlisted type all show the compact panel.
				switch (m_iTipoVisualizzazioneSecondaQuota) {
					case ECS900Def.eTipoQuota.eTipoQuotaErrore:
					case ECS900Def.eTipoQuota.eTipoQuotaFollowerError:
					case ECS900Def.eTipoQuota.eTipoQuotaDriftValue:
					case ECS900Def.eTipoQuota.eTipoQuotaLag:
					case ECS900Def.eTipoQuota.eTipoQuotaVelocitàEffettiva:
					case ECS900Def.eTipoQuota.eTipoQuotaTorque:
					case ECS900Def.eTipoQuota.eTipoQuotaFollowerTorque:
					default:
						pnlQuotePiccole.Visible = Stato;
						break;
					case ECS900Def.eTipoQuota.eTipoQuotaStato:
						pnlQuotePiccole.Visible = false;
						pnlStato.Visible = Stato;
						break;
					case ECS900Def.eTipoQuota.eTipoQuotaLimiti:
						pnlQuotePiccole.Visible = false;
						pnlLimiti.Visible = Stato;
						break;
					case ECS900Def.eTipoQuota.eTipoQuotaNascondi:
						// Nascosta e' solo la quota destra: nome e quota sinistra restano
						pnlQuotePiccole.Visible = Stato;
						break;
				}
			} else {
				//Principale
				pnlQuotePiccole.Visible = false;
				// Hides every secondary panel so that only the big view remains.
				pnlLimiti.Visible = false;
				pnlStato.Visible = false;
				pnlQuoteGrandi.Visible = true;
			}
		}


		[Category("ECS900")]
		public void ECS900ImpostaTipoQuotaDx(ECS900Def.eTipoQuota Tipo)
		{
			// Resetting the sentinels makes the next Aggiorna redraw every slot even when the
			// readings have not changed, since the right slot's meaning has just changed.
			m_iTipoVisualizzazioneSecondaQuota = Tipo;
			OldQuotaNormale = -99999999999.0;
			OldQuotaPiccolaSx = -99999999999.0;
			OldQuotaPiccolaDxDistanceToGo = -99999999999.0;
			OldQuotaPiccolaDxError = -99999999999.0;
			OldQuotaPiccolaDxReal = -99999999999.0;
			OldQuotaPiccolaDxContiSA = -99999999999.0;
			OldQuotaPiccolaDxDrf = -9999999999.0;
		}


		[Category("ECS900")]
		public void ECS900ImpostaDimensioneIconeStatiAsse(short Dimensione)
		{
			// Only 16, 24 and 32 select an ImageList; any other size keeps the previous list but
			// still sets the panel height, which ends at Dimensione.
			m_iDimensioneIconeStatiAsse = Dimensione;
			pnlStatiAsse.Height = Dimensione + 4;
			switch (m_iDimensioneIconeStatiAsse) {
				case 16:
					//Visualizzo quelle piccole
					ListaIconeDaVisualizzare = ListaIconeStatoAssi16;
					break;
				case 24:
					//Visualizzo quelle medie
					ListaIconeDaVisualizzare = ListaIconeStatoAssi24;
					break;
				case 32:
					//Visualizzo quelle grandi
					ListaIconeDaVisualizzare = ListaIconeStatoAssi32;
					break;
			}
			pnlStatiAsse.Height = Dimensione;
			pnlQuoteGrandi.Top = Dimensione;
			pnlQuotePiccole.Top = Dimensione;
		}


		[Category("ECS900")]
		public ECS900Def.eTipoQuota ECS900RestituisciTipoDiQuotaDx()
		{
			ECS900Def.eTipoQuota Tipo = m_iTipoVisualizzazioneSecondaQuota;
			return Tipo;
		}


		[Category("ECS900")]
		public void ECS900VisualizzaQuota(bool Stato)
		{
			//Visualizzo una quota singola grande a seconda se configurati Exsternal(gantry) o Internal axis(delta)
			pnlQuoteGrandi.Visible = Stato;
			//Visualizzo la quota piccola delle letture reali dell'asse
			pnlQuotePiccole.Visible = Stato;
			// True shows both value panels and hides status and limits; false hides both value
			// panels and shows both the status and limits panels.
			pnlLimiti.Visible = !Stato;
			pnlStato.Visible = !Stato;
		}


		[Category("ECS900")]
		public void ECS900VisualizzaStato(bool Stato)
		{
			// True leaves only the status panel; false shows both value panels and the limits
			// panel.
			pnlQuoteGrandi.Visible = !Stato;
			pnlQuotePiccole.Visible = !Stato;
			pnlLimiti.Visible = !Stato;
			pnlStato.Visible = Stato;
		}


		[Category("ECS900")]
		public void ECS900VisualizzaLimiti(bool Stato)
		{
			pnlQuoteGrandi.Visible = !Stato;
			pnlQuotePiccole.Visible = !Stato;
			pnlStato.Visible = !Stato;
			// Visible is assigned only when it changes, so a repeated call does not set it again.
			if (pnlLimiti.Visible != Stato) {
				pnlLimiti.Visible = Stato;
			}
		}


		/// <summary>
		/// Wired to both Click and DoubleClick, so a single click already raises the event.
		/// </summary>
		private void lblQuotaAsse_DoubleClick(object sender, System.EventArgs e) {
			raise_ECS900QuotaDoubleClick(sender, e);
		}


		/// <summary>
		/// Same wiring as the big label: a single click on the left compact value raises
		/// ECS900QuotaDoubleClick.
		/// </summary>
		private void lblValoreQuotaSx_DoubleClick(object sender, System.EventArgs e) {
			raise_ECS900QuotaDoubleClick(sender, e);
		}


		/// <summary>
		/// The right compact value raises the right-hand event instead, on a click or a double
		/// click.
		/// </summary>
		private void lblValoreQuotaDx_DoubleClick(object sender, System.EventArgs e) {
			raise_ECS900QuotaDestraDoubleClick(sender, e);
		}


		private void pnlStato_DoubleClick(object sender, System.EventArgs e) {
			//Genera da parte sua un evento simile al doubleclick del controllo stato..
			raise_ECS900QuotaDestraDoubleClick(sender, e);
		}


		private void pnlLimiti_DoubleClick(object sender, System.EventArgs e) {
			//Genera da parte sua un evento simile al doubleclick del controllo stato..
			raise_ECS900QuotaDestraDoubleClick(sender, e);
		}


		private void ECS900QuotaAsse2_Load(object sender, System.EventArgs e) {
			// The message texts are loaded here, so the click error boxes read their texts through
			// the IDMessaggi set at this point.
			IDMessaggi = Messaggi.ECS900LoadMessages("ECS900", "QUOTEASSI");
			//Le quote si scrivono sempre con il punto decimale
			MyCI = new System.Globalization.CultureInfo("en-US", false);
			nfi = MyCI.NumberFormat;
			// Fonts are sized from the panel widths at load time; later sizes follow through the
			// Resize handlers.
			ImpostaCaratteriQuoteGrandi();
			ImpostaCaratteriQuotePiccole();
		}


		//Legge dal CNC nome, quota e seconda quota dell'asse IndiceAsse e le visualizza
		[Category("ECS900")]
		public void Aggiorna()
		{
			// One decimal count serves every value written in this call, so the left and right
			// values share Formato.
			short Decimali = Module1.DecimaliQuote;
			m_sNomeAsse = Module1.NomeAsse[IndiceAsse];
			// The name labels are written only when the name changes; the compact label is updated
			// together with the big one, so only lblNomeAsse is compared.
			if (lblNomeAsse.Text != m_sNomeAsse) {
				lblNomeAsse.Text = m_sNomeAsse;
				lblNomeAsseQuotePiccole.Text = m_sNomeAsse;
			}
			// In the big view only the position is written, and the compact slots keep their
			// caches.
			if (m_bQuotePiccole == false) {
				ScriveQuota(ECS900Def.eOldQuota.eOldQuotaNormale, Module1.QuotaAsse[IndiceAsse], Decimali, lblQuotaAsse);
				return;
			}
			ScriveQuota(ECS900Def.eOldQuota.eOldQuotaPiccolaSx, Module1.QuotaAsse[IndiceAsse], Decimali, lblValoreQuotaSx);
			switch (m_iTipoVisualizzazioneSecondaQuota) {
				case ECS900Def.eTipoQuota.eTipoQuotaNascondi:
					// In hide mode the right label is cleared on every call.
					lblValoreQuotaDx.Text = "";
					break;
				case ECS900Def.eTipoQuota.eTipoQuotaStato:
					// The status and limits controls read their own data for this axis index.
					StatoAsse.Aggiorna(IndiceAsse);
					break;
				case ECS900Def.eTipoQuota.eTipoQuotaLimiti:
					LimitiAsse.Aggiorna(IndiceAsse, Decimali);
					break;
				default:
					// The enum's integer value is the second index into QuotaDxAsse, and every
					// type that reaches here shares the DxReal cache; after a type change, the
					// sentinels reset by ECS900ImpostaTipoQuotaDx force a redraw.
					ScriveQuota(ECS900Def.eOldQuota.eOldQuotaPiccolaDxReal, Module1.QuotaDxAsse[IndiceAsse, (int)m_iTipoVisualizzazioneSecondaQuota], Decimali, lblValoreQuotaDx);
					break;
			}
		}
	}
}
