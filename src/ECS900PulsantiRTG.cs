/*
 * A borderless, taskbar-less strip of command buttons that starts hidden and collapsed to a 75x68
 * translucent box showing only the return button. Each return click re-reads the CNC mode, shows
 * the base group and toggles between collapsed (opacity .3) and expanded (opacity .8) states. The
 * Views and Find buttons swap the base group for their own group. Any other command button
 * collapses the strip again.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace QuabeLix
{
	/// <summary>
	/// Descrizione di ECS900PulsantiRTG.
	/// </summary>
	public class ECS900PulsantiRTG : ECS900Form
	{
		private ECS900Pulsante btnFindGrafico;
		private ECS900Pulsante btnVis2;
		private ECS900Pulsante btnVis1;
		private ECS900Pulsante btnTestoPP;
		private ECS900Pulsante btnVistaYZ;
		private ECS900Pulsante btnXZ;
		private ECS900Pulsante btnXY;
		private ECS900Pulsante btnAll;
		private ECS900Pulsante btnTool;
		private ECS900Pulsante btnDraw;
		private ECS900Pulsante btnCanc;
		private ECS900Pulsante btnUscita;
		private ECS900Pulsante btnSize;
		private ECS900Pulsante btnViste;
		private ECS900Pulsante btnZoomPiu;
		private ECS900Pulsante btnBigWin;
		private ECS900Pulsante btnRotazione90;
		private ECS900Pulsante btnFindAvanzato;
		private ECS900Pulsante btnFind;
		ushort oldModoCNC  = 0;
		/// <summary>
		/// Holds the last mode read in Uscita_ECS900Click and is overwritten on every return click.
		/// </summary>
		ushort ModoCNC;
		/// <summary> 
		/// Descrive costanti necessarie alla progettazione.
		/// </summary>
		private System.ComponentModel.Container components = null;
		[Category("ECS900")]
		public Control RTGFormHandle;
		[Category("ECS900")]
		public bool RTGTastieraVisibile = false;

		#region Codice generato da Progettazione Windows Form
		public ECS900PulsantiRTG()
		{
			//
			// Per il supporto della finestra di progettazione
			//
			InitializeComponent();
			

		}
 
		/// <summary> 
		/// Pulire le risorse in uso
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

		/// <summary>
		/// Buttons of different groups share the same slots. For example btnZoomPiu, btnXZ and
		/// btnTestoPP all sit at y=67, so only one group may be visible at a time.
		/// </summary>
		private void InitializeComponent()
		{
			btnFindGrafico = new ECS900Pulsante();
			btnVis2 = new ECS900Pulsante();
			btnVis1 = new ECS900Pulsante();
			btnVistaYZ = new ECS900Pulsante();
			btnXZ = new ECS900Pulsante();
			btnXY = new ECS900Pulsante();
			btnAll = new ECS900Pulsante();
			btnTool = new ECS900Pulsante();
			btnDraw = new ECS900Pulsante();
			btnCanc = new ECS900Pulsante();
			btnUscita = new ECS900Pulsante();
			btnSize = new ECS900Pulsante();
			btnViste = new ECS900Pulsante();
			btnTestoPP = new ECS900Pulsante();
			btnZoomPiu = new ECS900Pulsante();
			btnBigWin = new ECS900Pulsante();
			btnRotazione90 = new ECS900Pulsante();
			btnFindAvanzato = new ECS900Pulsante();
			btnFind = new ECS900Pulsante();
			this.SuspendLayout();
			// 
			// btnFindGrafico
			// 
			this.btnFindGrafico.AutoSize = true;
			this.btnFindGrafico.BackColor = System.Drawing.Color.Black;
			this.btnFindGrafico.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnFindGrafico.ComandoDaEseguire = QuabeLix.ECS900Pulsante.eComandiDaEseguire.RTGRICERCAGRAFICA;
			this.btnFindGrafico.DimensionePulsante = QuabeLix.ECS900Pulsante.eDimensione.MEDIO;
			this.btnFindGrafico.ECS900IdentificationControlString = "";
			this.btnFindGrafico.ECS900Moveable = false;
			this.btnFindGrafico.ECS900PasswordLockable = false;
			this.btnFindGrafico.ECS900Resizeable = false;
			this.btnFindGrafico.Location = new System.Drawing.Point(0, -1);
			this.btnFindGrafico.Margin = new System.Windows.Forms.Padding(0);
			this.btnFindGrafico.Name = "btnFindGrafico";
			this.btnFindGrafico.Size = new System.Drawing.Size(70, 33);
			this.btnFindGrafico.TabIndex = 11;
			this.btnFindGrafico.TestoPulsante = "Graf.";
			this.btnFindGrafico.Visible = false;
			this.btnFindGrafico.ECS900Click += new System.EventHandler(this.btn_ECS900Click);
			// 
			// btnVis2
			// 
			this.btnVis2.AutoSize = true;
			this.btnVis2.BackColor = System.Drawing.Color.Black;
			this.btnVis2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnVis2.ComandoDaEseguire = QuabeLix.ECS900Pulsante.eComandiDaEseguire.RTGVISTA2;
			this.btnVis2.DimensionePulsante = QuabeLix.ECS900Pulsante.eDimensione.MEDIO;
			this.btnVis2.ECS900IdentificationControlString = "";
			this.btnVis2.ECS900Moveable = false;
			this.btnVis2.ECS900PasswordLockable = false;
			this.btnVis2.ECS900Resizeable = false;
			this.btnVis2.Location = new System.Drawing.Point(0, 32);
			this.btnVis2.Margin = new System.Windows.Forms.Padding(0);
			this.btnVis2.Name = "btnVis2";
			this.btnVis2.Size = new System.Drawing.Size(70, 33);
			this.btnVis2.TabIndex = 10;
			this.btnVis2.TestoPulsante = "Vis2";
			this.btnVis2.Visible = false;
			this.btnVis2.ECS900Click += new System.EventHandler(this.btn_ECS900Click);
			// 
			// btnVis1
			// 
			this.btnVis1.AutoSize = true;
			this.btnVis1.BackColor = System.Drawing.Color.Black;
			this.btnVis1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnVis1.ComandoDaEseguire = QuabeLix.ECS900Pulsante.eComandiDaEseguire.RTGVISTA1;
			this.btnVis1.DimensionePulsante = QuabeLix.ECS900Pulsante.eDimensione.MEDIO;
			this.btnVis1.ECS900IdentificationControlString = "";
			this.btnVis1.ECS900Moveable = false;
			this.btnVis1.ECS900PasswordLockable = false;
			this.btnVis1.ECS900Resizeable = false;
			this.btnVis1.Location = new System.Drawing.Point(0, -1);
			this.btnVis1.Margin = new System.Windows.Forms.Padding(0);
			this.btnVis1.Name = "btnVis1";
			this.btnVis1.Size = new System.Drawing.Size(70, 33);
			this.btnVis1.TabIndex = 9;
			this.btnVis1.TestoPulsante = "Vis1";
			this.btnVis1.Visible = false;
			this.btnVis1.ECS900Click += new System.EventHandler(this.btn_ECS900Click);
			// 
			// btnVistaYZ
			// 
			this.btnVistaYZ.AutoSize = true;
			this.btnVistaYZ.BackColor = System.Drawing.Color.Black;
			this.btnVistaYZ.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnVistaYZ.ComandoDaEseguire = QuabeLix.ECS900Pulsante.eComandiDaEseguire.RTGVISTA23;
			this.btnVistaYZ.DimensionePulsante = QuabeLix.ECS900Pulsante.eDimensione.MEDIO;
			this.btnVistaYZ.ECS900IdentificationControlString = "";
			this.btnVistaYZ.ECS900Moveable = false;
			this.btnVistaYZ.ECS900PasswordLockable = false;
			this.btnVistaYZ.ECS900Resizeable = false;
			this.btnVistaYZ.Location = new System.Drawing.Point(0, 102);
			this.btnVistaYZ.Margin = new System.Windows.Forms.Padding(0);
			this.btnVistaYZ.Name = "btnVistaYZ";
			this.btnVistaYZ.Size = new System.Drawing.Size(70, 33);
			this.btnVistaYZ.TabIndex = 8;
			this.btnVistaYZ.TestoPulsante = "YZ";
			this.btnVistaYZ.Visible = false;
			this.btnVistaYZ.ECS900Click += new System.EventHandler(this.btn_ECS900Click);
			// 
			// btnXZ
			// 
			this.btnXZ.AutoSize = true;
			this.btnXZ.BackColor = System.Drawing.Color.Black;
			this.btnXZ.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnXZ.ComandoDaEseguire = QuabeLix.ECS900Pulsante.eComandiDaEseguire.RTGVISTA13;
			this.btnXZ.DimensionePulsante = QuabeLix.ECS900Pulsante.eDimensione.MEDIO;
			this.btnXZ.ECS900IdentificationControlString = "";
			this.btnXZ.ECS900Moveable = false;
			this.btnXZ.ECS900PasswordLockable = false;
			this.btnXZ.ECS900Resizeable = false;
			this.btnXZ.Location = new System.Drawing.Point(0, 67);
			this.btnXZ.Margin = new System.Windows.Forms.Padding(0);
			this.btnXZ.Name = "btnXZ";
			this.btnXZ.Size = new System.Drawing.Size(70, 33);
			this.btnXZ.TabIndex = 7;
			this.btnXZ.TestoPulsante = "XZ";
			this.btnXZ.Visible = false;
			this.btnXZ.ECS900Click += new System.EventHandler(this.btn_ECS900Click);
			// 
			// btnXY
			// 
			this.btnXY.AutoSize = true;
			this.btnXY.BackColor = System.Drawing.Color.Black;
			this.btnXY.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnXY.ComandoDaEseguire = QuabeLix.ECS900Pulsante.eComandiDaEseguire.RTGVISTA12;
			this.btnXY.DimensionePulsante = QuabeLix.ECS900Pulsante.eDimensione.MEDIO;
			this.btnXY.ECS900IdentificationControlString = "";
			this.btnXY.ECS900Moveable = false;
			this.btnXY.ECS900PasswordLockable = false;
			this.btnXY.ECS900Resizeable = false;
			this.btnXY.Location = new System.Drawing.Point(0, 135);
			this.btnXY.Margin = new System.Windows.Forms.Padding(0);
			this.btnXY.Name = "btnXY";
			this.btnXY.Size = new System.Drawing.Size(70, 33);
			this.btnXY.TabIndex = 6;
			this.btnXY.TestoPulsante = "XY";
			this.btnXY.Visible = false;
			this.btnXY.ECS900Click += new System.EventHandler(this.btn_ECS900Click);
			// 
			// btnAll
			// 
			this.btnAll.AutoSize = true;
			this.btnAll.BackColor = System.Drawing.Color.Black;
			this.btnAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnAll.ComandoDaEseguire = QuabeLix.ECS900Pulsante.eComandiDaEseguire.RTGZOOMTUTTO;
			this.btnAll.DimensionePulsante = QuabeLix.ECS900Pulsante.eDimensione.MEDIO;
			this.btnAll.ECS900IdentificationControlString = "";
			this.btnAll.ECS900Moveable = false;
			this.btnAll.ECS900PasswordLockable = false;
			this.btnAll.ECS900Resizeable = false;
			this.btnAll.Location = new System.Drawing.Point(0, 33);
			this.btnAll.Margin = new System.Windows.Forms.Padding(0);
			this.btnAll.Name = "btnAll";
			this.btnAll.Size = new System.Drawing.Size(70, 33);
			this.btnAll.TabIndex = 4;
			this.btnAll.TestoPulsante = "All";
			this.btnAll.Visible = false;
			this.btnAll.ECS900Click += new System.EventHandler(this.btn_ECS900Click);
			// 
			// btnTool
			// 
			this.btnTool.AutoSize = true;
			this.btnTool.BackColor = System.Drawing.Color.Black;
			this.btnTool.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnTool.ComandoDaEseguire = QuabeLix.ECS900Pulsante.eComandiDaEseguire.RTGVISUALIZZAUTENSILE;
			this.btnTool.DimensionePulsante = QuabeLix.ECS900Pulsante.eDimensione.MEDIO;
			this.btnTool.ECS900IdentificationControlString = "";
			this.btnTool.ECS900Moveable = false;
			this.btnTool.ECS900PasswordLockable = false;
			this.btnTool.ECS900Resizeable = false;
			this.btnTool.Location = new System.Drawing.Point(0, 136);
			this.btnTool.Margin = new System.Windows.Forms.Padding(0);
			this.btnTool.Name = "btnTool";
			this.btnTool.Size = new System.Drawing.Size(70, 33);
			this.btnTool.TabIndex = 3;
			this.btnTool.TestoPulsante = "Tool";
			this.btnTool.Visible = false;
			this.btnTool.ECS900Click += new System.EventHandler(this.btn_ECS900Click);
			// 
			// btnDraw
			// 
			this.btnDraw.AutoSize = true;
			this.btnDraw.BackColor = System.Drawing.Color.Black;
			this.btnDraw.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnDraw.ComandoDaEseguire = QuabeLix.ECS900Pulsante.eComandiDaEseguire.RTGRIDISEGNA;
			this.btnDraw.DimensionePulsante = QuabeLix.ECS900Pulsante.eDimensione.MEDIO;
			this.btnDraw.ECS900IdentificationControlString = "";
			this.btnDraw.ECS900Moveable = false;
			this.btnDraw.ECS900PasswordLockable = false;
			this.btnDraw.ECS900Resizeable = false;
			this.btnDraw.Location = new System.Drawing.Point(0, 204);
			this.btnDraw.Margin = new System.Windows.Forms.Padding(0);
			this.btnDraw.Name = "btnDraw";
			this.btnDraw.Size = new System.Drawing.Size(70, 33);
			this.btnDraw.TabIndex = 2;
			this.btnDraw.TestoPulsante = "Draw";
			this.btnDraw.Visible = false;
			this.btnDraw.ECS900Click += new System.EventHandler(this.btn_ECS900Click);
			// 
			// btnCanc
			// 
			this.btnCanc.AutoSize = true;
			this.btnCanc.BackColor = System.Drawing.Color.Black;
			this.btnCanc.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnCanc.ComandoDaEseguire = QuabeLix.ECS900Pulsante.eComandiDaEseguire.RTGCANCELLA;
			this.btnCanc.DimensionePulsante = QuabeLix.ECS900Pulsante.eDimensione.MEDIO;
			this.btnCanc.ECS900IdentificationControlString = "";
			this.btnCanc.ECS900Moveable = false;
			this.btnCanc.ECS900PasswordLockable = false;
			this.btnCanc.ECS900Resizeable = false;
			this.btnCanc.Location = new System.Drawing.Point(0, 169);
			this.btnCanc.Margin = new System.Windows.Forms.Padding(0);
			this.btnCanc.Name = "btnCanc";
			this.btnCanc.Size = new System.Drawing.Size(70, 33);
			this.btnCanc.TabIndex = 1;
			this.btnCanc.TestoPulsante = "Canc";
			this.btnCanc.Visible = false;
			this.btnCanc.ECS900Click += new System.EventHandler(this.btn_ECS900Click);
			// 
			// btnUscita
			// 
			this.btnUscita.AutoSize = true;
			this.btnUscita.BackColor = System.Drawing.Color.Black;
			this.btnUscita.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnUscita.ComandoDaEseguire = QuabeLix.ECS900Pulsante.eComandiDaEseguire.RITORNO;
			this.btnUscita.DimensionePulsante = QuabeLix.ECS900Pulsante.eDimensione.NORMALE;
			this.btnUscita.ECS900IdentificationControlString = "";
			this.btnUscita.ECS900Moveable = false;
			this.btnUscita.ECS900PasswordLockable = false;
			this.btnUscita.ECS900Resizeable = false;
			this.btnUscita.Location = new System.Drawing.Point(0, -1);
			this.btnUscita.Margin = new System.Windows.Forms.Padding(0);
			this.btnUscita.Name = "btnUscita";
			this.btnUscita.Size = new System.Drawing.Size(70, 67);
			this.btnUscita.TabIndex = 12;
			this.btnUscita.TestoPulsante = null;
			this.btnUscita.ECS900Click += new System.EventHandler(this.Uscita_ECS900Click);
			// 
			// btnSize
			// 
			this.btnSize.AutoSize = true;
			this.btnSize.BackColor = System.Drawing.Color.Black;
			this.btnSize.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnSize.ComandoDaEseguire = QuabeLix.ECS900Pulsante.eComandiDaEseguire.RTGSIZ;
			this.btnSize.DimensionePulsante = QuabeLix.ECS900Pulsante.eDimensione.MEDIO;
			this.btnSize.ECS900IdentificationControlString = "";
			this.btnSize.ECS900Moveable = false;
			this.btnSize.ECS900PasswordLockable = false;
			this.btnSize.ECS900Resizeable = false;
			this.btnSize.Location = new System.Drawing.Point(0, 170);
			this.btnSize.Margin = new System.Windows.Forms.Padding(0);
			this.btnSize.Name = "btnSize";
			this.btnSize.Size = new System.Drawing.Size(70, 33);
			this.btnSize.TabIndex = 13;
			this.btnSize.TestoPulsante = "Size";
			this.btnSize.Visible = false;
			this.btnSize.ECS900Click += new System.EventHandler(this.btn_ECS900Click);
			// 
			// btnViste
			// 
			this.btnViste.AutoSize = true;
			this.btnViste.BackColor = System.Drawing.Color.Black;
			this.btnViste.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnViste.ComandoDaEseguire = QuabeLix.ECS900Pulsante.eComandiDaEseguire.FREE_CUSTOM_USE;
			this.btnViste.DimensionePulsante = QuabeLix.ECS900Pulsante.eDimensione.MEDIO;
			this.btnViste.ECS900IdentificationControlString = "";
			this.btnViste.ECS900Moveable = false;
			this.btnViste.ECS900PasswordLockable = false;
			this.btnViste.ECS900Resizeable = false;
			this.btnViste.Location = new System.Drawing.Point(0, 0);
			this.btnViste.Margin = new System.Windows.Forms.Padding(0);
			this.btnViste.Name = "btnViste";
			this.btnViste.Size = new System.Drawing.Size(70, 33);
			this.btnViste.TabIndex = 14;
			this.btnViste.TestoPulsante = "Views";
			this.btnViste.Visible = false;
			this.btnViste.ECS900Click += new System.EventHandler(this.btnViste_ECS900Click);
			// 
			// btnTestoPP
			// 
			this.btnTestoPP.AutoSize = true;
			this.btnTestoPP.BackColor = System.Drawing.Color.Black;
			this.btnTestoPP.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnTestoPP.ComandoDaEseguire = QuabeLix.ECS900Pulsante.eComandiDaEseguire.RTGTESTOPP;
			this.btnTestoPP.DimensionePulsante = QuabeLix.ECS900Pulsante.eDimensione.MEDIO;
			this.btnTestoPP.ECS900IdentificationControlString = "";
			this.btnTestoPP.ECS900Moveable = false;
			this.btnTestoPP.ECS900PasswordLockable = false;
			this.btnTestoPP.ECS900Resizeable = false;
			this.btnTestoPP.Location = new System.Drawing.Point(0, 67);
			this.btnTestoPP.Margin = new System.Windows.Forms.Padding(0);
			this.btnTestoPP.Name = "btnTestoPP";
			this.btnTestoPP.Size = new System.Drawing.Size(70, 33);
			this.btnTestoPP.TabIndex = 14;
			this.btnTestoPP.TestoPulsante = "TextPP";
			this.btnTestoPP.Visible = false;
			this.btnTestoPP.ECS900Click += new System.EventHandler(this.btn_ECS900Click);
			// 
			// btnZoomPiu
			// 
			this.btnZoomPiu.AutoSize = true;
			this.btnZoomPiu.BackColor = System.Drawing.Color.Black;
			this.btnZoomPiu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnZoomPiu.ComandoDaEseguire = QuabeLix.ECS900Pulsante.eComandiDaEseguire.RTGZOOMPIU;
			this.btnZoomPiu.DimensionePulsante = QuabeLix.ECS900Pulsante.eDimensione.MEDIO;
			this.btnZoomPiu.ECS900IdentificationControlString = "";
			this.btnZoomPiu.ECS900Moveable = false;
			this.btnZoomPiu.ECS900PasswordLockable = false;
			this.btnZoomPiu.ECS900Resizeable = false;
			this.btnZoomPiu.Location = new System.Drawing.Point(0, 67);
			this.btnZoomPiu.Margin = new System.Windows.Forms.Padding(0);
			this.btnZoomPiu.Name = "btnZoomPiu";
			this.btnZoomPiu.Size = new System.Drawing.Size(70, 33);
			this.btnZoomPiu.TabIndex = 15;
			this.btnZoomPiu.TestoPulsante = "Zoom+";
			this.btnZoomPiu.Visible = false;
			this.btnZoomPiu.ECS900Click += new System.EventHandler(this.btn_ECS900Click);
			// 
			// btnBigWin
			// 
			this.btnBigWin.AutoSize = true;
			this.btnBigWin.BackColor = System.Drawing.Color.Black;
			this.btnBigWin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnBigWin.ComandoDaEseguire = QuabeLix.ECS900Pulsante.eComandiDaEseguire.RTGBIGWIN;
			this.btnBigWin.DimensionePulsante = QuabeLix.ECS900Pulsante.eDimensione.MEDIO;
			this.btnBigWin.ECS900IdentificationControlString = "";
			this.btnBigWin.ECS900Moveable = false;
			this.btnBigWin.ECS900PasswordLockable = false;
			this.btnBigWin.ECS900Resizeable = false;
			this.btnBigWin.Location = new System.Drawing.Point(0, 237);
			this.btnBigWin.Margin = new System.Windows.Forms.Padding(0);
			this.btnBigWin.Name = "btnBigWin";
			this.btnBigWin.Size = new System.Drawing.Size(70, 33);
			this.btnBigWin.TabIndex = 16;
			this.btnBigWin.TestoPulsante = "BigWin";
			this.btnBigWin.Visible = false;
			this.btnBigWin.ECS900Click += new System.EventHandler(this.btn_ECS900Click);
			// 
			// btnRotazione90
			// 
			this.btnRotazione90.AutoSize = true;
			this.btnRotazione90.BackColor = System.Drawing.Color.Black;
			this.btnRotazione90.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnRotazione90.ComandoDaEseguire = QuabeLix.ECS900Pulsante.eComandiDaEseguire.RTGRUOTA90;
			this.btnRotazione90.DimensionePulsante = QuabeLix.ECS900Pulsante.eDimensione.MEDIO;
			this.btnRotazione90.ECS900IdentificationControlString = "";
			this.btnRotazione90.ECS900Moveable = false;
			this.btnRotazione90.ECS900PasswordLockable = false;
			this.btnRotazione90.ECS900Resizeable = false;
			this.btnRotazione90.Location = new System.Drawing.Point(0, 203);
			this.btnRotazione90.Margin = new System.Windows.Forms.Padding(0);
			this.btnRotazione90.Name = "btnRotazione90";
			this.btnRotazione90.Size = new System.Drawing.Size(70, 33);
			this.btnRotazione90.TabIndex = 17;
			this.btnRotazione90.TestoPulsante = "Rot.";
			this.btnRotazione90.Visible = false;
			this.btnRotazione90.ECS900Click += new System.EventHandler(this.btn_ECS900Click);
			// 
			// btnFindAvanzato
			// 
			this.btnFindAvanzato.AutoSize = true;
			this.btnFindAvanzato.BackColor = System.Drawing.Color.Black;
			this.btnFindAvanzato.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnFindAvanzato.ComandoDaEseguire = QuabeLix.ECS900Pulsante.eComandiDaEseguire.RTGRICERCAGRAFICAAVANZATA;
			this.btnFindAvanzato.DimensionePulsante = QuabeLix.ECS900Pulsante.eDimensione.MEDIO;
			this.btnFindAvanzato.ECS900IdentificationControlString = "";
			this.btnFindAvanzato.ECS900Moveable = false;
			this.btnFindAvanzato.ECS900PasswordLockable = false;
			this.btnFindAvanzato.ECS900Resizeable = false;
			this.btnFindAvanzato.Location = new System.Drawing.Point(0, 32);
			this.btnFindAvanzato.Margin = new System.Windows.Forms.Padding(0);
			this.btnFindAvanzato.Name = "btnFindAvanzato";
			this.btnFindAvanzato.Size = new System.Drawing.Size(70, 33);
			this.btnFindAvanzato.TabIndex = 18;
			this.btnFindAvanzato.TestoPulsante = "Avanz.";
			this.btnFindAvanzato.Visible = false;
			this.btnFindAvanzato.ECS900Click += new System.EventHandler(this.btn_ECS900Click);
			// 
			// btnFind
			// 
			this.btnFind.AutoSize = true;
			this.btnFind.BackColor = System.Drawing.Color.Black;
			this.btnFind.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnFind.ComandoDaEseguire = QuabeLix.ECS900Pulsante.eComandiDaEseguire.FREE_CUSTOM_USE;
			this.btnFind.DimensionePulsante = QuabeLix.ECS900Pulsante.eDimensione.MEDIO;
			this.btnFind.ECS900IdentificationControlString = "";
			this.btnFind.ECS900Moveable = false;
			this.btnFind.ECS900PasswordLockable = false;
			this.btnFind.ECS900Resizeable = false;
			this.btnFind.Enabled = false;
			this.btnFind.Location = new System.Drawing.Point(0, 103);
			this.btnFind.Margin = new System.Windows.Forms.Padding(0);
			this.btnFind.Name = "btnFind";
			this.btnFind.Size = new System.Drawing.Size(70, 33);
			this.btnFind.TabIndex = 19;
			this.btnFind.TestoPulsante = "Find";
			this.btnFind.Visible = false;
			this.btnFind.ECS900Click += new System.EventHandler(this.btnFind_ECS900Click);
			// 
			// ECS900PulsantiRTG
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			// Nessuna scala: i tasti hanno posizioni fisse in pixel (anche nel codice), come la loro dimensione
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(70, 274);
			this.Controls.Add(this.btnFindAvanzato);
			this.Controls.Add(this.btnFindGrafico);
			this.Controls.Add(this.btnTestoPP);
			this.Controls.Add(this.btnRotazione90);
			this.Controls.Add(this.btnCanc);
			this.Controls.Add(this.btnVistaYZ);
			this.Controls.Add(this.btnXY);
			this.Controls.Add(this.btnVis2);
			this.Controls.Add(this.btnVis1);
			this.Controls.Add(this.btnXZ);
			this.Controls.Add(this.btnBigWin);
			this.Controls.Add(this.btnZoomPiu);
			this.Controls.Add(this.btnFind);
			this.Controls.Add(this.btnTool);
			this.Controls.Add(this.btnSize);
			this.Controls.Add(this.btnViste);
			this.Controls.Add(this.btnAll);
			this.Controls.Add(this.btnDraw);
			this.Controls.Add(this.btnUscita);
			this.ECS900IdentificationControlString = "RTG_BUTTONS_CONTROL";
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.KeyPreview = false;
			this.Name = "ECS900PulsantiRTG";
			this.Opacity = 1;
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.ECS900PulsantiRTG_Load);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.ECS900PulsantiRTG_Paint);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void Uscita_ECS900Click(object sender, System.EventArgs e)
		{
		 
			//Cambio trasparenza movimento
			// Il tasto Find si abilita solo con il bit 1024 del modo CNC, come in DORDANOR900ComandiRTG
			ModoCNC = Module1.modocnc();
			btnFind.Enabled = (ModoCNC & 1024) != 0;
			MostraTastiBase(true);
			// Only the two exact opacities set by this class are toggled. Any other value leaves
			// size and opacity unchanged, and only the base group is shown.
			if(this.Opacity == .8)
			{
				this.Opacity = .3;
				this.Width = 75;
				this.Height =  68;
				btnUscita.Visible = true;
				btnUscita.Top = -1;
			}
			else if(this.Opacity == .3)
			{
				this.Opacity = .8;
				this.Width = 75;
				// The 273 pixels of buttons plus the 68-pixel return button give a height of 341.
				this.Height =  273 + 68;
				// Il tasto di ritorno resta visibile sotto i tasti base, per richiudere la tastiera
				btnUscita.Top = 273;
			}
		}

		private void ECS900PulsantiRTG_Load(object sender, System.EventArgs e)
		{
			this.Opacity = .3;
			this.Width = 75;
			this.Height =  68;
			btnUscita.Visible = true;
			// Il tasto di ritorno sta sopra i tasti dei gruppi che restano visibili a tastiera chiusa
			btnUscita.BringToFront();
			// The form is hidden after loading and stays so until other code sets Visible again.
			this.Visible = false;
		}

		private void ECS900PulsantiRTG_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{

		}

		private void btn_ECS900Click(object sender, System.EventArgs e)
		{
			// This collapses the strip to the same state as Load but keeps the current group
			// visibility. The next expansion resets it through MostraTastiBase.
			this.Opacity = .3;
			this.Width = 75;
			this.Height =  68;
			btnUscita.Visible = true;			
			btnUscita.Top = -1;
		}

		private void btnViste_ECS900Click(object sender, System.EventArgs e)
		{
			MostraTastiViste(true);
		}

		/// <summary>
		/// With true, the view group is shown and the base and find groups are hidden, leaving one
		/// group on screen.
		/// </summary>
		private void MostraTastiViste(bool Stato)
		{
			btnCanc.Visible = Stato;
			btnVis1.Visible = Stato;
			btnVis2.Visible = Stato;
			btnVistaYZ.Visible = Stato;
			btnXY.Visible = Stato;
			btnXZ.Visible = Stato;
			btnRotazione90.Visible = Stato;
			
			btnViste.Visible = !Stato;
			btnAll.Visible = !Stato;
			btnFind.Visible = !Stato;
			btnTool.Visible = !Stato;
			btnSize.Visible = !Stato;
			btnDraw.Visible = !Stato;
			btnBigWin.Visible = !Stato;
			btnZoomPiu.Visible = !Stato;
			btnFindAvanzato.Visible = !Stato;
			btnFindGrafico.Visible = !Stato;
			btnTestoPP.Visible = !Stato;
		}

		/// <summary>
		/// With true, the find group is shown and the base and view groups are hidden.
		/// </summary>
		private void MostraTastiFind(bool Stato)
		{
			btnFindAvanzato.Visible = Stato;
			btnFindGrafico.Visible = Stato;	
			btnTestoPP.Visible = Stato;

			btnViste.Visible = !Stato;
			btnAll.Visible = !Stato;
			btnZoomPiu.Visible = !Stato;
			btnFind.Visible = !Stato;
			btnTool.Visible = !Stato;
			btnSize.Visible = !Stato;
			btnDraw.Visible = !Stato;
			btnBigWin.Visible = !Stato;
			btnZoomPiu.Visible = !Stato;
			btnCanc.Visible = !Stato;
			btnVis1.Visible = !Stato;
			btnVis2.Visible = !Stato;
			btnVistaYZ.Visible = !Stato;
			btnXY.Visible = !Stato;
			btnXZ.Visible = !Stato;
			btnRotazione90.Visible = !Stato;
		}

		/// <summary>
		/// This is called with true on each return click, so an expanded strip always opens on the
		/// base group.
		/// </summary>
		private void MostraTastiBase(bool Stato)
		{
			btnViste.Visible = Stato;
			btnAll.Visible = Stato;
			btnFind.Visible = Stato;
			btnTool.Visible = Stato;
			btnSize.Visible = Stato;
			btnDraw.Visible = Stato;
			btnBigWin.Visible = Stato;
			btnZoomPiu.Visible = Stato;
			
			btnCanc.Visible = !Stato;
			btnVis1.Visible = !Stato;
			btnVis2.Visible = !Stato;
			btnVistaYZ.Visible = !Stato;
			btnXY.Visible = !Stato;
			btnXZ.Visible = !Stato;
			btnRotazione90.Visible = !Stato;

			btnFindAvanzato.Visible = !Stato;
			btnFindGrafico.Visible = !Stato;
			btnTestoPP.Visible = !Stato;
		}

		private void btnFind_ECS900Click(object sender, System.EventArgs e)
		{
			MostraTastiFind(true);
		}
	}
}
