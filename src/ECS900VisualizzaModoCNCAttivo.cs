/*
 * Shows the CNC's active mode, the single/continuous and test/execute sub-mode, the jog sub-mode
 * flags, the two step values and a local RTG flag on a three-column grid, and turns presses on
 * those elements into mode keys sent to the CNC. The host calls Aggiorna, which hides the control
 * when bit 64 of the display state is set and otherwise calls VisualizzaModoCncAttivo to read
 * everything from Module1 and redraw. The indicator bitmaps are built in the Load handler, so
 * before Load a refresh assigns null background images. Each clickable element sends its
 * eTastoModo code with 1 on mouse down and 0 on mouse up. The RTG flag is kept only in this
 * control and is never sent to the CNC.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

namespace QuabeLix
{
	public partial class ECS900VisualizzaModoCNCAttivo : UserControl
	{
		private IntPtr RTGhWnd;

		/// <summary>
		/// Toggled by clicking lblRTG or set by ImpostaStatoRTGAttiva, and shown as the text "RTG"
		/// when true.
		/// </summary>
		private bool RTGCicloAttivo;

		/// <summary>
		/// Mode word from the last refresh: bits 0 to 4 index NomiModi, bit 9 selects CNT over SNG
		/// and bit 8 selects EXE over TST.
		/// </summary>
		private short ModoCNC;

		private ushort SottoModoJogAttivo;

		private TableLayoutPanel tlpModiCnc;

		private Bitmap pVol;

		private Bitmap pNotVol;

		private Bitmap pRapido;

		private Bitmap pVelocita;

		private Bitmap pLavoro;

		private Bitmap pStep;

		private Bitmap pRTG;

		public ECS900Label lblModo;

		public ECS900Label lblSottoModi;

		private ECS900Label lblValoreStep;

		private ECS900Label lblValoreStepVolantino;

		private TableLayoutPanel tableLayoutPanel2;

		private PictureBox pbVolantino;

		private TableLayoutPanel tableLayoutPanel1;

		private PictureBox pbStepVelocita;

		private PictureBox pbRapidoLavoro;

		private ECS900Label lblRTG;

		private System.ComponentModel.Container components;

		public void ImpostaStatoRTGAttiva(bool Stato)
		{
			this.RTGCicloAttivo = Stato;
		}

		[Category("ECS900")]
		public bool RestitusceStatoRTGAttiva()
		{
			return this.RTGCicloAttivo;
		}

		public ECS900VisualizzaModoCNCAttivo()
		{
			try
			{
				// If building the child controls fails, the control is disposed before the
				// exception is rethrown, so partly created children are released.
				this.InitializeComponent();
				this.RTGCicloAttivo = false;
			}
			catch
			{
				base.Dispose(true);
				throw;
			}
		}

		[Category("ECS900")]
		public void Aggiorna()
		{
			ushort uStatoVisualizzazione = 0;
			try
			{
				// If the read throws, the state stays 0, so the control stays visible and still
				// refreshes.
				uStatoVisualizzazione = Module1.GesFormVisualizzazione();
			}
			catch (Exception)
			{
			}
			// Example: state 0x41 has bit 64 set, so the control is hidden and no CNC values are
			// read; state 0x01 shows the control and refreshes it.
			if ((uStatoVisualizzazione & 64) == 0)
			{
				this.Visible = true;
				this.VisualizzaModoCncAttivo();
				return;
			}
			this.Visible = false;
		}

		private void ECS900MostraStatoSingolaContinuaEsecuzioneTest()
		{
			// Example: ModoCNC 0x300 gives "CNT.EXE", 0x200 gives "CNT.TST" and 0 gives "SNG.TST".
			if ((this.ModoCNC & 512) == 0)
			{
				this.lblSottoModi.label1.Text = "SNG";
			}
			else
			{
				this.lblSottoModi.label1.Text = "CNT";
			}
			if ((this.ModoCNC & 256) == 0)
			{
				this.lblSottoModi.label1.Text = string.Concat(this.lblSottoModi.label1.Text, ".TST");
				return;
			}
			this.lblSottoModi.label1.Text = string.Concat(this.lblSottoModi.label1.Text, ".EXE");
		}

		/// <summary>
		/// Tasti di modo che il pannello invia al CNC (premuto 1, rilasciato 0).
		/// </summary>
		private enum eTastoModo
		{
			MODO = 1,
			SOTTOMODI = 2,
			RAPIDOLAVORO = 3,
			STEPVELOCITA = 4,
			VOLANTINO = 5,
			VALORESTEP = 6,
			VALORESTEPVOLANTINO = 7
		}

		// Nomi dei modi per bit della parola di modo: bit 4 (0x10) SET come in DORDANOR900ListaAssiDaFareSet;
		// gli altri bit non hanno nome nel codice: nomi scelti qui per i modi a cui il pannello serve
		// (esecuzione SNG/CNT, MDI, jog)
		private static readonly string[] NomiModi = { "AUTO", "SEMIAUTO", "MDI", "JOG", "SET" };

		/// <summary>
		/// Legge dal CNC modo, sottomodo jog e valori di step e mostra nomi, immagini e valori.
		/// </summary>
		private void VisualizzaModoCncAttivo()
		{
			// The en-US culture forces a dot as the decimal separator whatever the machine locale,
			// so 1.5 is shown as "1.500".
			System.Globalization.NumberFormatInfo nfi = new System.Globalization.CultureInfo("en-US", false).NumberFormat;
			this.ModoCNC = (short)Module1.modocnc();
			this.SottoModoJogAttivo = Module1.sottomodojog();
			// Cleared first so the label stays empty when none of bits 0 to 4 is set.
			this.lblModo.label1.Text = "";
			for (int i = 0; i < NomiModi.Length; i++)
			{
				// The lowest set bit wins because the loop stops at the first match: ModoCNC 0x0C
				// has bits 2 and 3 set and shows "MDI".
				if ((this.ModoCNC & (1 << i)) != 0)
				{
					this.lblModo.label1.Text = NomiModi[i];
					break;
				}
			}
			this.ECS900MostraStatoSingolaContinuaEsecuzioneTest();
			// Bit 0 rapido/lavoro, bit 1 step/velocita', bit 2 volantino attivo.
			this.pbRapidoLavoro.BackgroundImage = ((this.SottoModoJogAttivo & 1) != 0) ? this.pRapido : this.pLavoro;
			this.pbStepVelocita.BackgroundImage = ((this.SottoModoJogAttivo & 2) != 0) ? this.pStep : this.pVelocita;
			this.pbVolantino.BackgroundImage = ((this.SottoModoJogAttivo & 4) != 0) ? this.pVol : this.pNotVol;
			this.lblValoreStep.label1.Text = Module1.LeggeValoreStepJog().ToString("0.000", nfi);
			this.lblValoreStepVolantino.label1.Text = Module1.LeggeValoreStepVolantino().ToString("0.000", nfi);
			this.lblRTG.label1.Text = this.RTGCicloAttivo ? "RTG" : "";
		}

		/// <summary>
		/// Crea le immagini degli indicatori: una scritta sul colore dello stato.
		/// </summary>
		private static Bitmap CreaImmagine(string Testo, Color Colore)
		{
			// The size matches the 94 by 39 picture boxes. The caller keeps the returned bitmap,
			// while the graphics object and the font are released here.
			Bitmap Immagine = new Bitmap(94, 39);
			using (Graphics g = Graphics.FromImage(Immagine))
			using (Font Carattere = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold))
			{
				g.Clear(Colore);
				StringFormat Formato = new StringFormat();
				Formato.Alignment = StringAlignment.Center;
				Formato.LineAlignment = StringAlignment.Center;
				g.DrawString(Testo, Carattere, Brushes.Black, new RectangleF(0, 0, 94, 39), Formato);
			}
			return Immagine;
		}

		private void TastoModo(eTastoModo Tasto, short Stato)
		{
			// The enum value cast to short is the key code. Stato is 1 for a press and 0 for a
			// release.
			Module1.InviaTastoModo((short)Tasto, Stato);
		}

		private void pbVolantino_MouseDown(object sender, MouseEventArgs e)
		{
			this.TastoModo(eTastoModo.VOLANTINO, 1);
		}

		private void pbVolantino_MouseUp(object sender, MouseEventArgs e)
		{
			this.TastoModo(eTastoModo.VOLANTINO, 0);
		}

		private void pbStepVelocita_MouseDown(object sender, MouseEventArgs e)
		{
			this.TastoModo(eTastoModo.STEPVELOCITA, 1);
		}

		private void pbStepVelocita_MouseUp(object sender, MouseEventArgs e)
		{
			this.TastoModo(eTastoModo.STEPVELOCITA, 0);
		}

		private void pbRapidoLavoro_MouseDown(object sender, MouseEventArgs e)
		{
			this.TastoModo(eTastoModo.RAPIDOLAVORO, 1);
		}

		private void pbRapidoLavoro_MouseUp(object sender, MouseEventArgs e)
		{
			this.TastoModo(eTastoModo.RAPIDOLAVORO, 0);
		}

		private void lblSottoModi_ECS900MouseDown(object sender, MouseEventArgs e)
		{
			this.TastoModo(eTastoModo.SOTTOMODI, 1);
		}

		private void lblSottoModi_ECS900MouseUp(object sender, MouseEventArgs e)
		{
			this.TastoModo(eTastoModo.SOTTOMODI, 0);
		}

		private void lblModo_ECS900MouseDown(object sender, MouseEventArgs e)
		{
			this.TastoModo(eTastoModo.MODO, 1);
		}

		private void lblModo_ECS900MouseUp(object sender, MouseEventArgs e)
		{
			this.TastoModo(eTastoModo.MODO, 0);
		}

		private void lblValoreStep_ECS900MouseDown(object sender, MouseEventArgs e)
		{
			this.TastoModo(eTastoModo.VALORESTEP, 1);
		}

		private void lblValoreStep_ECS900MouseUp(object sender, MouseEventArgs e)
		{
			this.TastoModo(eTastoModo.VALORESTEP, 0);
		}

		private void lblValoreStepVolantino_ECS900MouseDown(object sender, MouseEventArgs e)
		{
			this.TastoModo(eTastoModo.VALORESTEPVOLANTINO, 1);
		}

		private void lblValoreStepVolantino_ECS900MouseUp(object sender, MouseEventArgs e)
		{
			this.TastoModo(eTastoModo.VALORESTEPVOLANTINO, 0);
		}

		// L'RTG resta locale (vedi lblRTG_ECS900Click): la pressione schiarisce l'etichetta, il
		// rilascio la riporta al nero e mostra lo stato RTG.
		private void lblRTG_ECS900MouseDown(object sender, MouseEventArgs e)
		{
			this.lblRTG.BackColor = Color.DimGray;
		}

		private void lblRTG_ECS900MouseUp(object sender, MouseEventArgs e)
		{
			this.lblRTG.BackColor = Color.Black;
			// Writes the text at once instead of waiting for the next Aggiorna.
			this.lblRTG.label1.Text = this.RTGCicloAttivo ? "RTG" : "";
		}

		private void ECS900VisualizzaModoCNCAttivo_Load(object sender, EventArgs e)
		{
			// Both volantino images carry the same text; only the colour tells active (lime) from
			// inactive (grey).
			this.pVol = CreaImmagine("VOL", Color.Lime);
			this.pNotVol = CreaImmagine("VOL", Color.DimGray);
			this.pRapido = CreaImmagine("RAP", Color.Orange);
			this.pLavoro = CreaImmagine("LAV", Color.Orange);
			this.pStep = CreaImmagine("STEP", Color.Orange);
			this.pVelocita = CreaImmagine("VEL", Color.Orange);
			this.lblModo.label1.Text = "";
			this.lblValoreStep.label1.Text = "";
			// Grey placeholders, replaced by the refresh at the end of this handler.
			this.pbStepVelocita.BackgroundImage = this.pNotVol;
			this.pbVolantino.BackgroundImage = this.pNotVol;
			this.pbRapidoLavoro.BackgroundImage = this.pNotVol;
			this.lblValoreStepVolantino.label1.Text = "";
			this.lblSottoModi.label1.Text = "";
			this.VisualizzaModoCncAttivo();
		}

		private void InitializeComponent()
		{
			this.tlpModiCnc = new TableLayoutPanel();
			this.tableLayoutPanel2 = new TableLayoutPanel();
			this.pbVolantino = new PictureBox();
			this.tableLayoutPanel1 = new TableLayoutPanel();
			this.pbStepVelocita = new PictureBox();
			this.pbRapidoLavoro = new PictureBox();
			this.lblRTG = new ECS900Label();
			this.lblSottoModi = new ECS900Label();
			this.lblModo = new ECS900Label();
			this.lblValoreStep = new ECS900Label();
			this.lblValoreStepVolantino = new ECS900Label();
			this.tlpModiCnc.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			((ISupportInitialize)this.pbVolantino).BeginInit();
			this.tableLayoutPanel1.SuspendLayout();
			((ISupportInitialize)this.pbStepVelocita).BeginInit();
			((ISupportInitialize)this.pbRapidoLavoro).BeginInit();
			base.SuspendLayout();
			this.tlpModiCnc.BackColor = Color.Black;
			this.tlpModiCnc.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
			this.tlpModiCnc.ColumnCount = 3;
			this.tlpModiCnc.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333f));
			this.tlpModiCnc.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333f));
			this.tlpModiCnc.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333f));
			this.tlpModiCnc.Controls.Add(this.tableLayoutPanel2, 1, 1);
			this.tlpModiCnc.Controls.Add(this.lblSottoModi, 0, 1);
			this.tlpModiCnc.Controls.Add(this.lblModo, 0, 0);
			this.tlpModiCnc.Controls.Add(this.lblValoreStep, 2, 0);
			this.tlpModiCnc.Controls.Add(this.lblValoreStepVolantino, 2, 1);
			this.tlpModiCnc.Controls.Add(this.tableLayoutPanel1, 1, 0);
			this.tlpModiCnc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlpModiCnc.GrowStyle = TableLayoutPanelGrowStyle.FixedSize;
			this.tlpModiCnc.Location = new Point(0, 0);
			this.tlpModiCnc.Name = "tlpModiCnc";
			this.tlpModiCnc.RowCount = 2;
			this.tlpModiCnc.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
			this.tlpModiCnc.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
			this.tlpModiCnc.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
			this.tlpModiCnc.Size = new Size(622, 106);
			this.tlpModiCnc.TabIndex = 0;
			this.tableLayoutPanel2.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
			this.tableLayoutPanel2.ColumnCount = 2;
			this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
			this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
			this.tableLayoutPanel2.Controls.Add(this.pbVolantino, 1, 0);
			this.tableLayoutPanel2.Controls.Add(this.lblRTG, 0, 0);
			this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel2.Location = new Point(208, 53);
			this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 1;
			this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			this.tableLayoutPanel2.Size = new Size(206, 52);
			this.tableLayoutPanel2.TabIndex = 8;
			this.pbVolantino.BackgroundImageLayout = ImageLayout.Zoom;
			this.pbVolantino.Cursor = Cursors.Hand;
			this.pbVolantino.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pbVolantino.Location = new Point(106, 4);
			this.pbVolantino.Name = "pbVolantino";
			this.pbVolantino.Size = new Size(96, 44);
			this.pbVolantino.TabIndex = 1;
			this.pbVolantino.TabStop = false;
			this.pbVolantino.MouseDown += new MouseEventHandler(this.pbVolantino_MouseDown);
			this.pbVolantino.MouseUp += new MouseEventHandler(this.pbVolantino_MouseUp);
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
			this.tableLayoutPanel1.Controls.Add(this.pbStepVelocita, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.pbRapidoLavoro, 0, 0);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new Point(211, 4);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 1;
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
			this.tableLayoutPanel1.Size = new Size(200, 45);
			this.tableLayoutPanel1.TabIndex = 7;
			this.pbStepVelocita.BackgroundImageLayout = ImageLayout.Zoom;
			this.pbStepVelocita.Cursor = Cursors.Hand;
			this.pbStepVelocita.Location = new Point(103, 3);
			this.pbStepVelocita.Name = "pbStepVelocita";
			this.pbStepVelocita.Size = new Size(94, 39);
			this.pbStepVelocita.TabIndex = 1;
			this.pbStepVelocita.TabStop = false;
			this.pbStepVelocita.MouseDown += new MouseEventHandler(this.pbStepVelocita_MouseDown);
			this.pbStepVelocita.MouseUp += new MouseEventHandler(this.pbStepVelocita_MouseUp);
			this.pbRapidoLavoro.Cursor = Cursors.Hand;
			this.pbRapidoLavoro.Location = new Point(3, 3);
			this.pbRapidoLavoro.Name = "pbRapidoLavoro";
			this.pbRapidoLavoro.Size = new Size(94, 39);
			this.pbRapidoLavoro.TabIndex = 0;
			this.pbRapidoLavoro.TabStop = false;
			this.pbRapidoLavoro.MouseDown += new MouseEventHandler(this.pbRapidoLavoro_MouseDown);
			this.pbRapidoLavoro.MouseUp += new MouseEventHandler(this.pbRapidoLavoro_MouseUp);
			this.lblRTG.BackColor = Color.Black;
			this.lblRTG.Cursor = Cursors.Hand;
			this.lblRTG.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblRTG.Location = new Point(4, 4);
			this.lblRTG.Name = "lblRTG";
			this.lblRTG.Size = new Size(95, 44);
			this.lblRTG.TabIndex = 2;
			this.lblRTG.ECS900Click += new EventHandler(this.lblRTG_ECS900Click);
			this.lblRTG.ECS900MouseDown += new MouseEventHandler(this.lblRTG_ECS900MouseDown);
			this.lblRTG.ECS900MouseUp += new MouseEventHandler(this.lblRTG_ECS900MouseUp);
			this.lblSottoModi.BackColor = Color.Black;
			this.lblSottoModi.Cursor = Cursors.Hand;
			this.lblSottoModi.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblSottoModi.Location = new Point(4, 56);
			this.lblSottoModi.Name = "lblSottoModi";
			this.lblSottoModi.Size = new Size(200, 46);
			this.lblSottoModi.TabIndex = 4;
			this.lblSottoModi.ECS900MouseDown += new MouseEventHandler(this.lblSottoModi_ECS900MouseDown);
			this.lblSottoModi.ECS900MouseUp += new MouseEventHandler(this.lblSottoModi_ECS900MouseUp);
			this.lblModo.BackColor = Color.Black;
			this.lblModo.Cursor = Cursors.Hand;
			this.lblModo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblModo.Location = new Point(4, 4);
			this.lblModo.Name = "lblModo";
			this.lblModo.Size = new Size(200, 45);
			this.lblModo.TabIndex = 0;
			this.lblModo.ECS900MouseDown += new MouseEventHandler(this.lblModo_ECS900MouseDown);
			this.lblModo.ECS900MouseUp += new MouseEventHandler(this.lblModo_ECS900MouseUp);
			this.lblValoreStep.BackColor = Color.Black;
			this.lblValoreStep.Cursor = Cursors.Hand;
			this.lblValoreStep.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblValoreStep.Location = new Point(418, 4);
			this.lblValoreStep.Name = "lblValoreStep";
			this.lblValoreStep.Size = new Size(200, 45);
			this.lblValoreStep.TabIndex = 5;
			this.lblValoreStep.ECS900MouseDown += new MouseEventHandler(this.lblValoreStep_ECS900MouseDown);
			this.lblValoreStep.ECS900MouseUp += new MouseEventHandler(this.lblValoreStep_ECS900MouseUp);
			this.lblValoreStepVolantino.BackColor = Color.Black;
			this.lblValoreStepVolantino.Cursor = Cursors.Hand;
			this.lblValoreStepVolantino.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblValoreStepVolantino.Location = new Point(418, 56);
			this.lblValoreStepVolantino.Name = "lblValoreStepVolantino";
			this.lblValoreStepVolantino.Size = new Size(200, 46);
			this.lblValoreStepVolantino.TabIndex = 6;
			this.lblValoreStepVolantino.ECS900MouseDown += new MouseEventHandler(this.lblValoreStepVolantino_ECS900MouseDown);
			this.lblValoreStepVolantino.ECS900MouseUp += new MouseEventHandler(this.lblValoreStepVolantino_ECS900MouseUp);
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this.tlpModiCnc);
			base.Name = "ECS900VisualizzaModoCNCAttivo";
			base.Size = new Size(622, 106);
			base.Load += new EventHandler(this.ECS900VisualizzaModoCNCAttivo_Load);
			this.tlpModiCnc.ResumeLayout(false);
			this.tableLayoutPanel2.ResumeLayout(false);
			((ISupportInitialize)this.pbVolantino).EndInit();
			this.tableLayoutPanel1.ResumeLayout(false);
			((ISupportInitialize)this.pbStepVelocita).EndInit();
			((ISupportInitialize)this.pbRapidoLavoro).EndInit();
			base.ResumeLayout(false);
		}

		private void lblRTG_ECS900Click(object sender, EventArgs e)
		{
			// Only flips the local flag; the label text follows on mouse up or on the next
			// refresh.
			this.RTGCicloAttivo = !this.RTGCicloAttivo;
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			// On the disposing path the base class is released in finally, so it runs even if
			// releasing the components throws; the finalizer path only calls the base.
			if (disposing)
			{
				try
				{
					this.DisposeComponents();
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

		private void DisposeComponents()
		{
			if (this.components != null)
			{
				this.components.Dispose();
			}
		}
	}
}
