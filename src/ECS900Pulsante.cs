using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace QuabeLix
{
	/// <summary>
	/// Pulsante dei pannelli: la faccia (btnPulsante) riempie il controllo e mostra TestoPulsante
	/// con il carattere della classe di dimensione. Premuto, lancia ECS900Click; se il comando da
	/// eseguire non e' FREE_CUSTOM_USE lo consegna anche al CNC, che lo esegue.
	/// </summary>
	public class ECS900Pulsante : ECS900UserControl
	{
		/// <summary>
		/// Classe di dimensione: sceglie la grandezza del carattere, non la Size del controllo.
		/// </summary>
		public enum eDimensione
		{
			PICCOLO,
			MEDIO,
			NORMALE
		}

		/// <summary>
		/// Comandi che un pulsante consegna al CNC. FREE_CUSTOM_USE: nessun comando, il click lo
		/// gestisce chi ospita il pulsante.
		/// </summary>
		public enum eComandiDaEseguire
		{
			FREE_CUSTOM_USE,
			MENU_CONFIGURABILE,
			AMBIENTEPRG,
			AMBIENTEMU,
			AMBIENTEPLC,
			AMBIENTESETUP,
			AMBIENTEHELP,
			AMBIENTEOROLOGIO,
			PLC_LOGICA_PLC,
			PLC_OSCILLOSCOPIO,
			HLP_INFOALARMCODE,
			CFG_TESTASSI,
			CFG_AXIS_ERROR_CORRECTION,
			CFG_LOGANAL,
			CFG_INFOGEN,
			PRG_VIEW_PART_PROGRAM,
			PRG_AUTOAPPRENDIMENTO,
			PRG_INFOCONTOURING,
			PRG_INFOFORFLAFORMATWRITE,
			PRG_INFOSOVRAMETALLO,
			PRG_INFOPROGRAM,
			PRG_INFOREPEATPP,
			PRG_INFOMACROTORNIO,
			PRG_INFOKEYCNC,
			PRG_INFOEXECUTIONTIMEPP,
			VARIABILI_CNC_ATTIVA_VISUALIZZAZIONE,
			CAMTORNI_EDITOR_MDI,
			CAMTORNI_EDITOR_BLOCCHI,
			CAMTORNI_SIMULAZIONE,
			ORIGVIEW_ALL_MCODE,
			ORIGMODIFY_MCODE,
			ORIGFORM_MCODE,
			ORIGVIEW_ACTIVE_MCODE,
			TOOLINFO_UTENSILE_ATTIVO,
			TOOLVIEW_MCODE,
			TOOLMODIFY_MCODE,
			TOOLMODIF_OFFSET_MCODE,
			TOOLPRESET_MCODE,
			TOOLPRESET_L1O_MCODE,
			TOOLPRESET_L1V_MCODE,
			TOOLPRESET_L2O_MCODE,
			TOOLPRESET_L2V_MCODE,
			TOOLINFO_UTENSILE_ATTIVO_LATHE,
			RTGRICERCAGRAFICA,
			RTGRICERCAGRAFICAAVANZATA,
			RTGVISTA1,
			RTGVISTA2,
			RTGVISTA12,
			RTGVISTA13,
			RTGVISTA23,
			RTGZOOMTUTTO,
			RTGZOOMPIU,
			RTGVISUALIZZAUTENSILE,
			RTGRIDISEGNA,
			RTGCANCELLA,
			RTGSIZ,
			RTGTESTOPP,
			RTGBIGWIN,
			RTGRUOTA90,
			RITORNO
		}

		private Button btnPulsante;
		private string m_sTestoPulsante;
		private eDimensione m_eDimensionePulsante = eDimensione.NORMALE;
		private eComandiDaEseguire m_eComandoDaEseguire = eComandiDaEseguire.FREE_CUSTOM_USE;
		private Form m_fAltroFormAppoggio;

		public ECS900Pulsante() : base()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.btnPulsante = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// btnPulsante
			// 
			this.btnPulsante.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
			// Ancorata e non Dock Fill: con AutoSize il controllo resta grande quanto la faccia
			this.btnPulsante.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.btnPulsante.Size = new System.Drawing.Size(68, 65);
			this.btnPulsante.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnPulsante.Location = new System.Drawing.Point(1, 1);
			this.btnPulsante.Margin = new System.Windows.Forms.Padding(0);
			this.btnPulsante.Name = "btnPulsante";
			this.btnPulsante.TabIndex = 0;
			this.btnPulsante.UseVisualStyleBackColor = false;
			this.btnPulsante.Click += new System.EventHandler(this.btnPulsante_Click);
			this.btnPulsante.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnPulsante_MouseDown);
			this.btnPulsante.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnPulsante_MouseUp);
			// 
			// ECS900Pulsante
			// 
			this.Controls.Add(this.btnPulsante);
			this.Name = "ECS900Pulsante";
			this.Padding = new System.Windows.Forms.Padding(1);
			this.Size = new System.Drawing.Size(70, 67);
			this.ResumeLayout(false);
			ImpostaCarattere();
		}

		#region ProprietàPubbliche

		/// <summary>
		/// Testo mostrato sul pulsante; null o "" per nessun testo.
		/// </summary>
		[Category("ECS900")]
		public string TestoPulsante
		{
			get
			{
				return m_sTestoPulsante;
			}
			set
			{
				m_sTestoPulsante = value;
				btnPulsante.Text = value;
			}
		}

		[Category("ECS900")]
		public eDimensione DimensionePulsante
		{
			get
			{
				return m_eDimensionePulsante;
			}
			set
			{
				m_eDimensionePulsante = value;
				ImpostaCarattere();
			}
		}

		[Category("ECS900")]
		public eComandiDaEseguire ComandoDaEseguire
		{
			get
			{
				return m_eComandoDaEseguire;
			}
			set
			{
				m_eComandoDaEseguire = value;
			}
		}

		#endregion

		#region Eventi

		[Category("CALMERIO")]
		public event EventHandler ECS900Click;
		[Category("CALMERIO")]
		public event MouseEventHandler ECS900MouseUp;
		[Category("CALMERIO")]
		public event MouseEventHandler ECS900MouseDown;

		/// <summary>
		/// Il click sulla faccia e' il click del pulsante: prima lo riceve chi lo ospita, poi un
		/// comando diverso da FREE_CUSTOM_USE va al CNC.
		/// </summary>
		private void btnPulsante_Click(object sender, EventArgs e)
		{
			// Un pulsante protetto da password sotto il livello richiesto non fa nulla.
			if (!ECS900RichiestaPermessoAvvioProcedura())
			{
				return;
			}
			EventHandler eventHandler = ECS900Click;
			if (eventHandler != null)
			{
				eventHandler(this, e);
			}
			if (m_eComandoDaEseguire != eComandiDaEseguire.FREE_CUSTOM_USE)
			{
				Module1.EseguiComando((int)m_eComandoDaEseguire);
			}
		}

		private void btnPulsante_MouseDown(object sender, MouseEventArgs e)
		{
			MouseEventHandler mouseEventHandler = ECS900MouseDown;
			if (mouseEventHandler != null)
			{
				mouseEventHandler(this, e);
			}
		}

		private void btnPulsante_MouseUp(object sender, MouseEventArgs e)
		{
			MouseEventHandler mouseEventHandler = ECS900MouseUp;
			if (mouseEventHandler != null)
			{
				mouseEventHandler(this, e);
			}
		}

		#endregion

		/// <summary>
		/// Form di appoggio su cui si apre cio' che il pulsante richiede; null per nessuno.
		/// </summary>
		public void ECS900AltroFormAppoggioControllo(Form pForm)
		{
			m_fAltroFormAppoggio = pForm;
		}

		/// <summary>
		/// Mostra l'icona alternativa (true: faccia bianca) o quella normale (false: faccia
		/// arancione).
		/// </summary>
		public void ECS900ImpostaIconaAlternativa(bool Stato)
		{
			if (Stato)
			{
				btnPulsante.BackColor = Color.White;
			}
			else
			{
				btnPulsante.BackColor = Color.FromArgb(255, 128, 0);
			}
		}

		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);
			ImpostaCarattere();
		}

		/// <summary>
		/// Carattere della faccia: la famiglia del controllo, grassetto, grandezza dalla classe di
		/// dimensione.
		/// </summary>
		private void ImpostaCarattere()
		{
			float Grandezza = 9F;
			if (m_eDimensionePulsante == eDimensione.MEDIO)
			{
				Grandezza = 8.25F;
			}
			else if (m_eDimensionePulsante == eDimensione.PICCOLO)
			{
				Grandezza = 6.75F;
			}
			btnPulsante.Font = new Font(this.Font.FontFamily, Grandezza, FontStyle.Bold, GraphicsUnit.Point, 0);
		}
	}
}
