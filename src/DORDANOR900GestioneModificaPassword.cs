/*
 * Shows a password table with one row for level 30, one for level 20 and ten operator rows for
 * levels 1 to 10, and opens a password-change dialog when a row is clicked. On Load the form asks
 * ECS900RichiestaPermessoAvvioProcedura for permission and closes at once if refused. Otherwise it
 * loads the message set, fills default texts, calls Aggiorna once and starts the timer. Each tick
 * calls Aggiorna, which reads the table status and current level from Module1 and rewrites all
 * twelve rows only when either value has changed. Three dialog instances are kept, and a row click
 * is ignored while a dialog of another group is visible.
 */
using System;
using System.Windows.Forms;
using System.Drawing;


namespace QuabeLix
{
	public partial class DORDANOR900GestioneModificaPassword : ECS900Form
	{
		private TableLayoutPanel tableLayoutPanel1;
		private ECS900Label lblStringaLivelloOperatore5;
		private ECS900Label lblStringaLivelloOperatore4;
		private ECS900Label lblStringaLivelloOperatore3;
		private ECS900Label lblStringaLivelloOperatore2;
		private ECS900Label lblStringaLivelloOperatore1;
		private ECS900Label lblStringaLivelloCostruttore;
		private ECS900Label lblStringaLivelloUtilizzatore;
		private ECS900Label lblStringaLivelloOperatore10;
		private ECS900Label lblStringaLivelloOperatore9;
		private ECS900Label lblStringaLivelloOperatore8;
		private ECS900Label lblStringaLivelloOperatore7;
		private ECS900Label lblStringaLivelloOperatore6;
		private ECS900Label lblTitoloLivello;
		private ECS900Label lblTitoloPassword;
		private ECS900Label lblTitoloStringaLivello;
		private ECS900Label lblLivelloOperatore1;
		private ECS900Label lblPasswordOperatore1;
		private ECS900Label lblLivelloOperatore2;
		private ECS900Label lblPasswordOperatore2;
		private ECS900Label lblLivelloOperatore3;
		private ECS900Label lblPasswordOperatore3;
		private ECS900Label lblLivelloOperatore4;
		private ECS900Label lblPasswordOperatore4;
		private ECS900Label lblLivelloOperatore5;
		private ECS900Label lblPasswordOperatore5;
		private ECS900Label lblLivelloOperatore6;
		private ECS900Label lblPasswordOperatore6;
		private ECS900Label lblLivelloOperatore7;
		private ECS900Label lblPasswordOperatore7;
		private ECS900Label lblLivelloOperatore8;
		private ECS900Label lblPasswordOperatore8;
		private ECS900Label lblLivelloOperatore9;
		private ECS900Label lblPasswordOperatore9;
		private ECS900Label lblLivelloOperatore10;
		private ECS900Label lblPasswordOperatore10;
		private ECS900Label lblLivelloUtilizzatore;
		private ECS900Label lblPasswordUtilizzatore;
		private ECS900Label lblLivelloCostruttore;
		private ECS900Label lblPasswordCostruttore;
		private System.Windows.Forms.Timer timerAggiornamento;
		private ECS900Label lblStringaUtenteOperatore1;
		private ECS900Label lblStringaUtenteOperatore2;
		private ECS900Label lblStringaUtenteOperatore3;
		private ECS900Label lblStringaUtenteOperatore4;
		private ECS900Label lblStringaUtenteOperatore5;
		private ECS900Label lblStringaUtenteOperatore6;
		private ECS900Label lblStringaUtenteOperatore7;
		private ECS900Label lblStringaUtenteOperatore8;
		private ECS900Label lblStringaUtenteOperatore9;
		private ECS900Label lblStringaUtenteOperatore10;
		private ECS900Label lblStringaUtenteUtilizzatore;
		private ECS900Label lblStringaUtenteCostruttore;
		private ECS900Label lblTitoloNomeUtente;
		/// <summary> 
		/// Variabile di progettazione necessaria.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Handle returned by ECS900LoadMessages in Load; it is passed to every ECS900ReadMessage
		/// call, so it is meaningful only after Load has passed the permission check.
		/// </summary>
		private int IDMessaggi;
		private CGestioneMessaggi Messaggi;
		/// <summary>
		/// Last status returned by LeggeStatoPassword. The -9999 value set in the constructor and
		/// on becoming visible makes the next Aggiorna redraw, unless Module1 returns exactly that
		/// value.
		/// </summary>
		private short OldRitorno;
		/// <summary>
		/// Default row names: indexes 0 to 9 are operators 1 to 10, 10 is level 20 and 11 is level
		/// 30; index 12 is not read in this file.
		/// </summary>
		private string[] strLivello;
		/// <summary>
		/// Last value of Module1.LivelloPasswordAttuale seen by Aggiorna; a change here also forces
		/// a full redraw.
		/// </summary>
		private short OldIndiceLivello;
		/// <summary>
		/// Dialogs are created on first click and then reused. pOperatori is shared by all ten
		/// operator rows, and its target level is switched with each click.
		/// </summary>
		private DORDANOR900CambiaPassword pCostruttore;
		private DORDANOR900CambiaPassword pUtilizzatore;
		private DORDANOR900CambiaPassword pOperatori;
		private bool m_bFlagCancellazione;

		//***************************************
		public DORDANOR900GestioneModificaPassword()
		{
			// Messaggi is created and its language read before InitializeComponent, so it is ready
			// before Load needs it.
			Messaggi = new CGestioneMessaggi(); // Accesso alla classe di gestione messaggi
			Messaggi.DORDANOR900LeggiELinguaImpostata();

			InitializeComponent();
			// These two sentinels differ from normal readings, so the first Aggiorna call rewrites
			// every row.
			OldIndiceLivello = -1;
			OldRitorno = -9999;
			m_bFlagCancellazione = false;
		}

		//***************************************
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Builds a 4-column, 14-row table. Columns 0, 2 and 3 are absolute with width 0, so only
		/// column 1, the user names, gets any width. For this reason the user-name labels carry the
		/// same click handlers as the password labels. Row 0 holds titles, row 1 level 30, row 2
		/// level 20, and rows 3 to 12 operators 10 down to 1. The timer Interval is not set, so it
		/// keeps the Windows Forms default of 100 ms.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.lblTitoloNomeUtente = new QuabeLix.ECS900Label();
			this.lblStringaUtenteOperatore1 = new QuabeLix.ECS900Label();
			this.lblStringaUtenteOperatore2 = new QuabeLix.ECS900Label();
			this.lblStringaUtenteOperatore3 = new QuabeLix.ECS900Label();
			this.lblStringaUtenteOperatore4 = new QuabeLix.ECS900Label();
			this.lblStringaUtenteOperatore5 = new QuabeLix.ECS900Label();
			this.lblStringaUtenteOperatore6 = new QuabeLix.ECS900Label();
			this.lblStringaUtenteOperatore7 = new QuabeLix.ECS900Label();
			this.lblStringaUtenteOperatore8 = new QuabeLix.ECS900Label();
			this.lblStringaUtenteOperatore9 = new QuabeLix.ECS900Label();
			this.lblStringaUtenteOperatore10 = new QuabeLix.ECS900Label();
			this.lblStringaUtenteUtilizzatore = new QuabeLix.ECS900Label();
			this.lblLivelloOperatore1 = new QuabeLix.ECS900Label();
			this.lblPasswordOperatore1 = new QuabeLix.ECS900Label();
			this.lblLivelloOperatore2 = new QuabeLix.ECS900Label();
			this.lblPasswordOperatore2 = new QuabeLix.ECS900Label();
			this.lblLivelloOperatore3 = new QuabeLix.ECS900Label();
			this.lblPasswordOperatore3 = new QuabeLix.ECS900Label();
			this.lblLivelloOperatore4 = new QuabeLix.ECS900Label();
			this.lblPasswordOperatore4 = new QuabeLix.ECS900Label();
			this.lblLivelloOperatore5 = new QuabeLix.ECS900Label();
			this.lblPasswordOperatore5 = new QuabeLix.ECS900Label();
			this.lblLivelloOperatore6 = new QuabeLix.ECS900Label();
			this.lblPasswordOperatore6 = new QuabeLix.ECS900Label();
			this.lblLivelloOperatore7 = new QuabeLix.ECS900Label();
			this.lblPasswordOperatore7 = new QuabeLix.ECS900Label();
			this.lblLivelloOperatore8 = new QuabeLix.ECS900Label();
			this.lblPasswordOperatore8 = new QuabeLix.ECS900Label();
			this.lblLivelloOperatore9 = new QuabeLix.ECS900Label();
			this.lblPasswordOperatore9 = new QuabeLix.ECS900Label();
			this.lblLivelloOperatore10 = new QuabeLix.ECS900Label();
			this.lblPasswordOperatore10 = new QuabeLix.ECS900Label();
			this.lblLivelloUtilizzatore = new QuabeLix.ECS900Label();
			this.lblPasswordUtilizzatore = new QuabeLix.ECS900Label();
			this.lblLivelloCostruttore = new QuabeLix.ECS900Label();
			this.lblTitoloLivello = new QuabeLix.ECS900Label();
			this.lblTitoloPassword = new QuabeLix.ECS900Label();
			this.lblStringaLivelloCostruttore = new QuabeLix.ECS900Label();
			this.lblStringaLivelloUtilizzatore = new QuabeLix.ECS900Label();
			this.lblStringaLivelloOperatore10 = new QuabeLix.ECS900Label();
			this.lblStringaLivelloOperatore9 = new QuabeLix.ECS900Label();
			this.lblStringaLivelloOperatore8 = new QuabeLix.ECS900Label();
			this.lblStringaLivelloOperatore7 = new QuabeLix.ECS900Label();
			this.lblStringaLivelloOperatore6 = new QuabeLix.ECS900Label();
			this.lblStringaLivelloOperatore5 = new QuabeLix.ECS900Label();
			this.lblStringaLivelloOperatore4 = new QuabeLix.ECS900Label();
			this.lblStringaLivelloOperatore3 = new QuabeLix.ECS900Label();
			this.lblStringaLivelloOperatore2 = new QuabeLix.ECS900Label();
			this.lblStringaLivelloOperatore1 = new QuabeLix.ECS900Label();
			this.lblPasswordCostruttore = new QuabeLix.ECS900Label();
			this.lblStringaUtenteCostruttore = new QuabeLix.ECS900Label();
			this.lblTitoloStringaLivello = new QuabeLix.ECS900Label();
			this.timerAggiornamento = new System.Windows.Forms.Timer(this.components);
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.BackColor = System.Drawing.Color.Black;
			this.tableLayoutPanel1.ColumnCount = 4;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 0F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 0F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 0F));
			this.tableLayoutPanel1.Controls.Add(this.lblTitoloNomeUtente, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.lblStringaUtenteOperatore1, 1, 12);
			this.tableLayoutPanel1.Controls.Add(this.lblStringaUtenteOperatore2, 1, 11);
			this.tableLayoutPanel1.Controls.Add(this.lblStringaUtenteOperatore3, 1, 10);
			this.tableLayoutPanel1.Controls.Add(this.lblStringaUtenteOperatore4, 1, 9);
			this.tableLayoutPanel1.Controls.Add(this.lblStringaUtenteOperatore5, 1, 8);
			this.tableLayoutPanel1.Controls.Add(this.lblStringaUtenteOperatore6, 1, 7);
			this.tableLayoutPanel1.Controls.Add(this.lblStringaUtenteOperatore7, 1, 6);
			this.tableLayoutPanel1.Controls.Add(this.lblStringaUtenteOperatore8, 1, 5);
			this.tableLayoutPanel1.Controls.Add(this.lblStringaUtenteOperatore9, 1, 4);
			this.tableLayoutPanel1.Controls.Add(this.lblStringaUtenteOperatore10, 1, 3);
			this.tableLayoutPanel1.Controls.Add(this.lblStringaUtenteUtilizzatore, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.lblLivelloOperatore1, 3, 12);
			this.tableLayoutPanel1.Controls.Add(this.lblPasswordOperatore1, 2, 12);
			this.tableLayoutPanel1.Controls.Add(this.lblLivelloOperatore2, 3, 11);
			this.tableLayoutPanel1.Controls.Add(this.lblPasswordOperatore2, 2, 11);
			this.tableLayoutPanel1.Controls.Add(this.lblLivelloOperatore3, 3, 10);
			this.tableLayoutPanel1.Controls.Add(this.lblPasswordOperatore3, 2, 10);
			this.tableLayoutPanel1.Controls.Add(this.lblLivelloOperatore4, 3, 9);
			this.tableLayoutPanel1.Controls.Add(this.lblPasswordOperatore4, 2, 9);
			this.tableLayoutPanel1.Controls.Add(this.lblLivelloOperatore5, 3, 8);
			this.tableLayoutPanel1.Controls.Add(this.lblPasswordOperatore5, 2, 8);
			this.tableLayoutPanel1.Controls.Add(this.lblLivelloOperatore6, 3, 7);
			this.tableLayoutPanel1.Controls.Add(this.lblPasswordOperatore6, 2, 7);
			this.tableLayoutPanel1.Controls.Add(this.lblLivelloOperatore7, 3, 6);
			this.tableLayoutPanel1.Controls.Add(this.lblPasswordOperatore7, 2, 6);
			this.tableLayoutPanel1.Controls.Add(this.lblLivelloOperatore8, 3, 5);
			this.tableLayoutPanel1.Controls.Add(this.lblPasswordOperatore8, 2, 5);
			this.tableLayoutPanel1.Controls.Add(this.lblLivelloOperatore9, 3, 4);
			this.tableLayoutPanel1.Controls.Add(this.lblPasswordOperatore9, 2, 4);
			this.tableLayoutPanel1.Controls.Add(this.lblLivelloOperatore10, 3, 3);
			this.tableLayoutPanel1.Controls.Add(this.lblPasswordOperatore10, 2, 3);
			this.tableLayoutPanel1.Controls.Add(this.lblLivelloUtilizzatore, 3, 2);
			this.tableLayoutPanel1.Controls.Add(this.lblPasswordUtilizzatore, 2, 2);
			this.tableLayoutPanel1.Controls.Add(this.lblLivelloCostruttore, 3, 1);
			this.tableLayoutPanel1.Controls.Add(this.lblTitoloLivello, 3, 0);
			this.tableLayoutPanel1.Controls.Add(this.lblTitoloPassword, 2, 0);
			this.tableLayoutPanel1.Controls.Add(this.lblStringaLivelloCostruttore, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.lblStringaLivelloUtilizzatore, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.lblStringaLivelloOperatore10, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this.lblStringaLivelloOperatore9, 0, 4);
			this.tableLayoutPanel1.Controls.Add(this.lblStringaLivelloOperatore8, 0, 5);
			this.tableLayoutPanel1.Controls.Add(this.lblStringaLivelloOperatore7, 0, 6);
			this.tableLayoutPanel1.Controls.Add(this.lblStringaLivelloOperatore6, 0, 7);
			this.tableLayoutPanel1.Controls.Add(this.lblStringaLivelloOperatore5, 0, 8);
			this.tableLayoutPanel1.Controls.Add(this.lblStringaLivelloOperatore4, 0, 9);
			this.tableLayoutPanel1.Controls.Add(this.lblStringaLivelloOperatore3, 0, 10);
			this.tableLayoutPanel1.Controls.Add(this.lblStringaLivelloOperatore2, 0, 11);
			this.tableLayoutPanel1.Controls.Add(this.lblStringaLivelloOperatore1, 0, 12);
			this.tableLayoutPanel1.Controls.Add(this.lblPasswordCostruttore, 2, 1);
			this.tableLayoutPanel1.Controls.Add(this.lblStringaUtenteCostruttore, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.lblTitoloStringaLivello, 0, 0);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(1, 1);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 14;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5.13834F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.905139F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.905139F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.905139F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.905139F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.905139F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.905139F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.905139F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.905139F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.905139F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.905139F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.905139F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.905139F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.Size = new System.Drawing.Size(471, 449);
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// lblTitoloNomeUtente
			// 
			this.lblTitoloNomeUtente.BackColor = System.Drawing.Color.Black;
			this.lblTitoloNomeUtente.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblTitoloNomeUtente.Location = new System.Drawing.Point(3, 3);
			this.lblTitoloNomeUtente.Name = "lblTitoloNomeUtente";
			this.lblTitoloNomeUtente.Size = new System.Drawing.Size(465, 17);
			this.lblTitoloNomeUtente.TabIndex = 52;
			this.lblTitoloNomeUtente.ECS900MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbl_DORDANOR900MouseDown);
			// 
			// lblStringaUtenteOperatore1
			// 
			this.lblStringaUtenteOperatore1.BackColor = System.Drawing.Color.Black;
			this.lblStringaUtenteOperatore1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblStringaUtenteOperatore1.Location = new System.Drawing.Point(3, 411);
			this.lblStringaUtenteOperatore1.Name = "lblStringaUtenteOperatore1";
			this.lblStringaUtenteOperatore1.Size = new System.Drawing.Size(465, 29);
			this.lblStringaUtenteOperatore1.TabIndex = 51;
			this.lblStringaUtenteOperatore1.ECS900Click += new System.EventHandler(this.lblPasswordOperatore1_DORDANOR900Click);
			this.lblStringaUtenteOperatore1.ECS900MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbl_DORDANOR900MouseDown);
			// 
			// lblStringaUtenteOperatore2
			// 
			this.lblStringaUtenteOperatore2.BackColor = System.Drawing.Color.Black;
			this.lblStringaUtenteOperatore2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblStringaUtenteOperatore2.Location = new System.Drawing.Point(3, 376);
			this.lblStringaUtenteOperatore2.Name = "lblStringaUtenteOperatore2";
			this.lblStringaUtenteOperatore2.Size = new System.Drawing.Size(465, 29);
			this.lblStringaUtenteOperatore2.TabIndex = 50;
			this.lblStringaUtenteOperatore2.ECS900Click += new System.EventHandler(this.lblPasswordOperatore2_DORDANOR900Click);
			this.lblStringaUtenteOperatore2.ECS900MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbl_DORDANOR900MouseDown);
			// 
			// lblStringaUtenteOperatore3
			// 
			this.lblStringaUtenteOperatore3.BackColor = System.Drawing.Color.Black;
			this.lblStringaUtenteOperatore3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblStringaUtenteOperatore3.Location = new System.Drawing.Point(3, 341);
			this.lblStringaUtenteOperatore3.Name = "lblStringaUtenteOperatore3";
			this.lblStringaUtenteOperatore3.Size = new System.Drawing.Size(465, 29);
			this.lblStringaUtenteOperatore3.TabIndex = 49;
			this.lblStringaUtenteOperatore3.ECS900Click += new System.EventHandler(this.lblPasswordOperatore3_DORDANOR900Click);
			this.lblStringaUtenteOperatore3.ECS900MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbl_DORDANOR900MouseDown);
			// 
			// lblStringaUtenteOperatore4
			// 
			this.lblStringaUtenteOperatore4.BackColor = System.Drawing.Color.Black;
			this.lblStringaUtenteOperatore4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblStringaUtenteOperatore4.Location = new System.Drawing.Point(3, 306);
			this.lblStringaUtenteOperatore4.Name = "lblStringaUtenteOperatore4";
			this.lblStringaUtenteOperatore4.Size = new System.Drawing.Size(465, 29);
			this.lblStringaUtenteOperatore4.TabIndex = 48;
			this.lblStringaUtenteOperatore4.ECS900Click += new System.EventHandler(this.lblPasswordOperatore4_DORDANOR900Click);
			this.lblStringaUtenteOperatore4.ECS900MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbl_DORDANOR900MouseDown);
			// 
			// lblStringaUtenteOperatore5
			// 
			this.lblStringaUtenteOperatore5.BackColor = System.Drawing.Color.Black;
			this.lblStringaUtenteOperatore5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblStringaUtenteOperatore5.Location = new System.Drawing.Point(3, 271);
			this.lblStringaUtenteOperatore5.Name = "lblStringaUtenteOperatore5";
			this.lblStringaUtenteOperatore5.Size = new System.Drawing.Size(465, 29);
			this.lblStringaUtenteOperatore5.TabIndex = 47;
			this.lblStringaUtenteOperatore5.ECS900Click += new System.EventHandler(this.lblPasswordOperatore5_DORDANOR900Click);
			this.lblStringaUtenteOperatore5.ECS900MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbl_DORDANOR900MouseDown);
			// 
			// lblStringaUtenteOperatore6
			// 
			this.lblStringaUtenteOperatore6.BackColor = System.Drawing.Color.Black;
			this.lblStringaUtenteOperatore6.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblStringaUtenteOperatore6.Location = new System.Drawing.Point(3, 236);
			this.lblStringaUtenteOperatore6.Name = "lblStringaUtenteOperatore6";
			this.lblStringaUtenteOperatore6.Size = new System.Drawing.Size(465, 29);
			this.lblStringaUtenteOperatore6.TabIndex = 46;
			this.lblStringaUtenteOperatore6.ECS900Click += new System.EventHandler(this.lblPasswordOperatore6_DORDANOR900Click);
			this.lblStringaUtenteOperatore6.ECS900MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbl_DORDANOR900MouseDown);
			// 
			// lblStringaUtenteOperatore7
			// 
			this.lblStringaUtenteOperatore7.BackColor = System.Drawing.Color.Black;
			this.lblStringaUtenteOperatore7.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblStringaUtenteOperatore7.Location = new System.Drawing.Point(3, 201);
			this.lblStringaUtenteOperatore7.Name = "lblStringaUtenteOperatore7";
			this.lblStringaUtenteOperatore7.Size = new System.Drawing.Size(465, 29);
			this.lblStringaUtenteOperatore7.TabIndex = 45;
			this.lblStringaUtenteOperatore7.ECS900Click += new System.EventHandler(this.lblPasswordOperatore7_DORDANOR900Click);
			this.lblStringaUtenteOperatore7.ECS900MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbl_DORDANOR900MouseDown);
			// 
			// lblStringaUtenteOperatore8
			// 
			this.lblStringaUtenteOperatore8.BackColor = System.Drawing.Color.Black;
			this.lblStringaUtenteOperatore8.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblStringaUtenteOperatore8.Location = new System.Drawing.Point(3, 166);
			this.lblStringaUtenteOperatore8.Name = "lblStringaUtenteOperatore8";
			this.lblStringaUtenteOperatore8.Size = new System.Drawing.Size(465, 29);
			this.lblStringaUtenteOperatore8.TabIndex = 44;
			this.lblStringaUtenteOperatore8.ECS900Click += new System.EventHandler(this.lblPasswordOperatore8_DORDANOR900Click);
			this.lblStringaUtenteOperatore8.ECS900MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbl_DORDANOR900MouseDown);
			// 
			// lblStringaUtenteOperatore9
			// 
			this.lblStringaUtenteOperatore9.BackColor = System.Drawing.Color.Black;
			this.lblStringaUtenteOperatore9.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblStringaUtenteOperatore9.Location = new System.Drawing.Point(3, 131);
			this.lblStringaUtenteOperatore9.Name = "lblStringaUtenteOperatore9";
			this.lblStringaUtenteOperatore9.Size = new System.Drawing.Size(465, 29);
			this.lblStringaUtenteOperatore9.TabIndex = 43;
			this.lblStringaUtenteOperatore9.ECS900Click += new System.EventHandler(this.lblPasswordOperatore9_DORDANOR900Click);
			this.lblStringaUtenteOperatore9.ECS900MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbl_DORDANOR900MouseDown);
			// 
			// lblStringaUtenteOperatore10
			// 
			this.lblStringaUtenteOperatore10.BackColor = System.Drawing.Color.Black;
			this.lblStringaUtenteOperatore10.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblStringaUtenteOperatore10.Location = new System.Drawing.Point(3, 96);
			this.lblStringaUtenteOperatore10.Name = "lblStringaUtenteOperatore10";
			this.lblStringaUtenteOperatore10.Size = new System.Drawing.Size(465, 29);
			this.lblStringaUtenteOperatore10.TabIndex = 42;
			this.lblStringaUtenteOperatore10.ECS900Click += new System.EventHandler(this.lblPasswordOperatore10_DORDANOR900Click);
			this.lblStringaUtenteOperatore10.ECS900MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbl_DORDANOR900MouseDown);
			// 
			// lblStringaUtenteUtilizzatore
			// 
			this.lblStringaUtenteUtilizzatore.BackColor = System.Drawing.Color.Black;
			this.lblStringaUtenteUtilizzatore.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblStringaUtenteUtilizzatore.Location = new System.Drawing.Point(3, 61);
			this.lblStringaUtenteUtilizzatore.Name = "lblStringaUtenteUtilizzatore";
			this.lblStringaUtenteUtilizzatore.Size = new System.Drawing.Size(465, 29);
			this.lblStringaUtenteUtilizzatore.TabIndex = 41;
			this.lblStringaUtenteUtilizzatore.ECS900Click += new System.EventHandler(this.lblPasswordUtilizzatore_DORDANOR900Click);
			this.lblStringaUtenteUtilizzatore.ECS900MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbl_DORDANOR900MouseDown);
			// 
			// lblLivelloOperatore1
			// 
			this.lblLivelloOperatore1.BackColor = System.Drawing.Color.Black;
			this.lblLivelloOperatore1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblLivelloOperatore1.Location = new System.Drawing.Point(474, 411);
			this.lblLivelloOperatore1.Name = "lblLivelloOperatore1";
			this.lblLivelloOperatore1.Size = new System.Drawing.Size(1, 29);
			this.lblLivelloOperatore1.TabIndex = 38;
			// 
			// lblPasswordOperatore1
			// 
			this.lblPasswordOperatore1.BackColor = System.Drawing.Color.Black;
			this.lblPasswordOperatore1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblPasswordOperatore1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblPasswordOperatore1.Location = new System.Drawing.Point(474, 411);
			this.lblPasswordOperatore1.Name = "lblPasswordOperatore1";
			this.lblPasswordOperatore1.Size = new System.Drawing.Size(1, 29);
			this.lblPasswordOperatore1.TabIndex = 37;
			this.lblPasswordOperatore1.ECS900Click += new System.EventHandler(this.lblPasswordOperatore1_DORDANOR900Click);
			// 
			// lblLivelloOperatore2
			// 
			this.lblLivelloOperatore2.BackColor = System.Drawing.Color.Black;
			this.lblLivelloOperatore2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblLivelloOperatore2.Location = new System.Drawing.Point(474, 376);
			this.lblLivelloOperatore2.Name = "lblLivelloOperatore2";
			this.lblLivelloOperatore2.Size = new System.Drawing.Size(1, 29);
			this.lblLivelloOperatore2.TabIndex = 36;
			// 
			// lblPasswordOperatore2
			// 
			this.lblPasswordOperatore2.BackColor = System.Drawing.Color.Black;
			this.lblPasswordOperatore2.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblPasswordOperatore2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblPasswordOperatore2.Location = new System.Drawing.Point(474, 376);
			this.lblPasswordOperatore2.Name = "lblPasswordOperatore2";
			this.lblPasswordOperatore2.Size = new System.Drawing.Size(1, 29);
			this.lblPasswordOperatore2.TabIndex = 35;
			this.lblPasswordOperatore2.ECS900Click += new System.EventHandler(this.lblPasswordOperatore2_DORDANOR900Click);
			// 
			// lblLivelloOperatore3
			// 
			this.lblLivelloOperatore3.BackColor = System.Drawing.Color.Black;
			this.lblLivelloOperatore3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblLivelloOperatore3.Location = new System.Drawing.Point(474, 341);
			this.lblLivelloOperatore3.Name = "lblLivelloOperatore3";
			this.lblLivelloOperatore3.Size = new System.Drawing.Size(1, 29);
			this.lblLivelloOperatore3.TabIndex = 34;
			// 
			// lblPasswordOperatore3
			// 
			this.lblPasswordOperatore3.BackColor = System.Drawing.Color.Black;
			this.lblPasswordOperatore3.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblPasswordOperatore3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblPasswordOperatore3.Location = new System.Drawing.Point(474, 341);
			this.lblPasswordOperatore3.Name = "lblPasswordOperatore3";
			this.lblPasswordOperatore3.Size = new System.Drawing.Size(1, 29);
			this.lblPasswordOperatore3.TabIndex = 33;
			this.lblPasswordOperatore3.ECS900Click += new System.EventHandler(this.lblPasswordOperatore3_DORDANOR900Click);
			// 
			// lblLivelloOperatore4
			// 
			this.lblLivelloOperatore4.BackColor = System.Drawing.Color.Black;
			this.lblLivelloOperatore4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblLivelloOperatore4.Location = new System.Drawing.Point(474, 306);
			this.lblLivelloOperatore4.Name = "lblLivelloOperatore4";
			this.lblLivelloOperatore4.Size = new System.Drawing.Size(1, 29);
			this.lblLivelloOperatore4.TabIndex = 32;
			// 
			// lblPasswordOperatore4
			// 
			this.lblPasswordOperatore4.BackColor = System.Drawing.Color.Black;
			this.lblPasswordOperatore4.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblPasswordOperatore4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblPasswordOperatore4.Location = new System.Drawing.Point(474, 306);
			this.lblPasswordOperatore4.Name = "lblPasswordOperatore4";
			this.lblPasswordOperatore4.Size = new System.Drawing.Size(1, 29);
			this.lblPasswordOperatore4.TabIndex = 31;
			this.lblPasswordOperatore4.ECS900Click += new System.EventHandler(this.lblPasswordOperatore4_DORDANOR900Click);
			// 
			// lblLivelloOperatore5
			// 
			this.lblLivelloOperatore5.BackColor = System.Drawing.Color.Black;
			this.lblLivelloOperatore5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblLivelloOperatore5.Location = new System.Drawing.Point(474, 271);
			this.lblLivelloOperatore5.Name = "lblLivelloOperatore5";
			this.lblLivelloOperatore5.Size = new System.Drawing.Size(1, 29);
			this.lblLivelloOperatore5.TabIndex = 30;
			// 
			// lblPasswordOperatore5
			// 
			this.lblPasswordOperatore5.BackColor = System.Drawing.Color.Black;
			this.lblPasswordOperatore5.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblPasswordOperatore5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblPasswordOperatore5.Location = new System.Drawing.Point(474, 271);
			this.lblPasswordOperatore5.Name = "lblPasswordOperatore5";
			this.lblPasswordOperatore5.Size = new System.Drawing.Size(1, 29);
			this.lblPasswordOperatore5.TabIndex = 29;
			this.lblPasswordOperatore5.ECS900Click += new System.EventHandler(this.lblPasswordOperatore5_DORDANOR900Click);
			// 
			// lblLivelloOperatore6
			// 
			this.lblLivelloOperatore6.BackColor = System.Drawing.Color.Black;
			this.lblLivelloOperatore6.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblLivelloOperatore6.Location = new System.Drawing.Point(474, 236);
			this.lblLivelloOperatore6.Name = "lblLivelloOperatore6";
			this.lblLivelloOperatore6.Size = new System.Drawing.Size(1, 29);
			this.lblLivelloOperatore6.TabIndex = 28;
			// 
			// lblPasswordOperatore6
			// 
			this.lblPasswordOperatore6.BackColor = System.Drawing.Color.Black;
			this.lblPasswordOperatore6.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblPasswordOperatore6.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblPasswordOperatore6.Location = new System.Drawing.Point(474, 236);
			this.lblPasswordOperatore6.Name = "lblPasswordOperatore6";
			this.lblPasswordOperatore6.Size = new System.Drawing.Size(1, 29);
			this.lblPasswordOperatore6.TabIndex = 27;
			this.lblPasswordOperatore6.ECS900Click += new System.EventHandler(this.lblPasswordOperatore6_DORDANOR900Click);
			// 
			// lblLivelloOperatore7
			// 
			this.lblLivelloOperatore7.BackColor = System.Drawing.Color.Black;
			this.lblLivelloOperatore7.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblLivelloOperatore7.Location = new System.Drawing.Point(474, 201);
			this.lblLivelloOperatore7.Name = "lblLivelloOperatore7";
			this.lblLivelloOperatore7.Size = new System.Drawing.Size(1, 29);
			this.lblLivelloOperatore7.TabIndex = 26;
			// 
			// lblPasswordOperatore7
			// 
			this.lblPasswordOperatore7.BackColor = System.Drawing.Color.Black;
			this.lblPasswordOperatore7.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblPasswordOperatore7.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblPasswordOperatore7.Location = new System.Drawing.Point(474, 201);
			this.lblPasswordOperatore7.Name = "lblPasswordOperatore7";
			this.lblPasswordOperatore7.Size = new System.Drawing.Size(1, 29);
			this.lblPasswordOperatore7.TabIndex = 25;
			this.lblPasswordOperatore7.ECS900Click += new System.EventHandler(this.lblPasswordOperatore7_DORDANOR900Click);
			// 
			// lblLivelloOperatore8
			// 
			this.lblLivelloOperatore8.BackColor = System.Drawing.Color.Black;
			this.lblLivelloOperatore8.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblLivelloOperatore8.Location = new System.Drawing.Point(474, 166);
			this.lblLivelloOperatore8.Name = "lblLivelloOperatore8";
			this.lblLivelloOperatore8.Size = new System.Drawing.Size(1, 29);
			this.lblLivelloOperatore8.TabIndex = 24;
			// 
			// lblPasswordOperatore8
			// 
			this.lblPasswordOperatore8.BackColor = System.Drawing.Color.Black;
			this.lblPasswordOperatore8.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblPasswordOperatore8.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblPasswordOperatore8.Location = new System.Drawing.Point(474, 166);
			this.lblPasswordOperatore8.Name = "lblPasswordOperatore8";
			this.lblPasswordOperatore8.Size = new System.Drawing.Size(1, 29);
			this.lblPasswordOperatore8.TabIndex = 23;
			this.lblPasswordOperatore8.ECS900Click += new System.EventHandler(this.lblPasswordOperatore8_DORDANOR900Click);
			// 
			// lblLivelloOperatore9
			// 
			this.lblLivelloOperatore9.BackColor = System.Drawing.Color.Black;
			this.lblLivelloOperatore9.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblLivelloOperatore9.Location = new System.Drawing.Point(474, 131);
			this.lblLivelloOperatore9.Name = "lblLivelloOperatore9";
			this.lblLivelloOperatore9.Size = new System.Drawing.Size(1, 29);
			this.lblLivelloOperatore9.TabIndex = 22;
			// 
			// lblPasswordOperatore9
			// 
			this.lblPasswordOperatore9.BackColor = System.Drawing.Color.Black;
			this.lblPasswordOperatore9.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblPasswordOperatore9.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblPasswordOperatore9.Location = new System.Drawing.Point(474, 131);
			this.lblPasswordOperatore9.Name = "lblPasswordOperatore9";
			this.lblPasswordOperatore9.Size = new System.Drawing.Size(1, 29);
			this.lblPasswordOperatore9.TabIndex = 21;
			this.lblPasswordOperatore9.ECS900Click += new System.EventHandler(this.lblPasswordOperatore9_DORDANOR900Click);
			// 
			// lblLivelloOperatore10
			// 
			this.lblLivelloOperatore10.BackColor = System.Drawing.Color.Black;
			this.lblLivelloOperatore10.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblLivelloOperatore10.Location = new System.Drawing.Point(474, 96);
			this.lblLivelloOperatore10.Name = "lblLivelloOperatore10";
			this.lblLivelloOperatore10.Size = new System.Drawing.Size(1, 29);
			this.lblLivelloOperatore10.TabIndex = 20;
			// 
			// lblPasswordOperatore10
			// 
			this.lblPasswordOperatore10.BackColor = System.Drawing.Color.Black;
			this.lblPasswordOperatore10.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblPasswordOperatore10.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblPasswordOperatore10.Location = new System.Drawing.Point(474, 96);
			this.lblPasswordOperatore10.Name = "lblPasswordOperatore10";
			this.lblPasswordOperatore10.Size = new System.Drawing.Size(1, 29);
			this.lblPasswordOperatore10.TabIndex = 19;
			this.lblPasswordOperatore10.ECS900Click += new System.EventHandler(this.lblPasswordOperatore10_DORDANOR900Click);
			// 
			// lblLivelloUtilizzatore
			// 
			this.lblLivelloUtilizzatore.BackColor = System.Drawing.Color.Black;
			this.lblLivelloUtilizzatore.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblLivelloUtilizzatore.Location = new System.Drawing.Point(474, 61);
			this.lblLivelloUtilizzatore.Name = "lblLivelloUtilizzatore";
			this.lblLivelloUtilizzatore.Size = new System.Drawing.Size(1, 29);
			this.lblLivelloUtilizzatore.TabIndex = 18;
			// 
			// lblPasswordUtilizzatore
			// 
			this.lblPasswordUtilizzatore.BackColor = System.Drawing.Color.Black;
			this.lblPasswordUtilizzatore.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblPasswordUtilizzatore.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblPasswordUtilizzatore.Location = new System.Drawing.Point(474, 61);
			this.lblPasswordUtilizzatore.Name = "lblPasswordUtilizzatore";
			this.lblPasswordUtilizzatore.Size = new System.Drawing.Size(1, 29);
			this.lblPasswordUtilizzatore.TabIndex = 17;
			this.lblPasswordUtilizzatore.ECS900Click += new System.EventHandler(this.lblPasswordUtilizzatore_DORDANOR900Click);
			// 
			// lblLivelloCostruttore
			// 
			this.lblLivelloCostruttore.BackColor = System.Drawing.Color.Black;
			this.lblLivelloCostruttore.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblLivelloCostruttore.Location = new System.Drawing.Point(474, 26);
			this.lblLivelloCostruttore.Name = "lblLivelloCostruttore";
			this.lblLivelloCostruttore.Size = new System.Drawing.Size(1, 29);
			this.lblLivelloCostruttore.TabIndex = 16;
			// 
			// lblTitoloLivello
			// 
			this.lblTitoloLivello.BackColor = System.Drawing.Color.Black;
			this.lblTitoloLivello.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblTitoloLivello.Location = new System.Drawing.Point(474, 3);
			this.lblTitoloLivello.Name = "lblTitoloLivello";
			this.lblTitoloLivello.Size = new System.Drawing.Size(1, 17);
			this.lblTitoloLivello.TabIndex = 14;
			// 
			// lblTitoloPassword
			// 
			this.lblTitoloPassword.BackColor = System.Drawing.Color.Black;
			this.lblTitoloPassword.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblTitoloPassword.Location = new System.Drawing.Point(474, 3);
			this.lblTitoloPassword.Name = "lblTitoloPassword";
			this.lblTitoloPassword.Size = new System.Drawing.Size(1, 17);
			this.lblTitoloPassword.TabIndex = 13;
			// 
			// lblStringaLivelloCostruttore
			// 
			this.lblStringaLivelloCostruttore.BackColor = System.Drawing.Color.Black;
			this.lblStringaLivelloCostruttore.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblStringaLivelloCostruttore.Location = new System.Drawing.Point(3, 26);
			this.lblStringaLivelloCostruttore.Name = "lblStringaLivelloCostruttore";
			this.lblStringaLivelloCostruttore.Size = new System.Drawing.Size(1, 29);
			this.lblStringaLivelloCostruttore.TabIndex = 0;
			// 
			// lblStringaLivelloUtilizzatore
			// 
			this.lblStringaLivelloUtilizzatore.BackColor = System.Drawing.Color.Black;
			this.lblStringaLivelloUtilizzatore.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblStringaLivelloUtilizzatore.Location = new System.Drawing.Point(3, 61);
			this.lblStringaLivelloUtilizzatore.Name = "lblStringaLivelloUtilizzatore";
			this.lblStringaLivelloUtilizzatore.Size = new System.Drawing.Size(1, 29);
			this.lblStringaLivelloUtilizzatore.TabIndex = 1;
			// 
			// lblStringaLivelloOperatore10
			// 
			this.lblStringaLivelloOperatore10.BackColor = System.Drawing.Color.Black;
			this.lblStringaLivelloOperatore10.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblStringaLivelloOperatore10.Location = new System.Drawing.Point(3, 96);
			this.lblStringaLivelloOperatore10.Name = "lblStringaLivelloOperatore10";
			this.lblStringaLivelloOperatore10.Size = new System.Drawing.Size(1, 29);
			this.lblStringaLivelloOperatore10.TabIndex = 2;
			// 
			// lblStringaLivelloOperatore9
			// 
			this.lblStringaLivelloOperatore9.BackColor = System.Drawing.Color.Black;
			this.lblStringaLivelloOperatore9.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblStringaLivelloOperatore9.Location = new System.Drawing.Point(3, 131);
			this.lblStringaLivelloOperatore9.Name = "lblStringaLivelloOperatore9";
			this.lblStringaLivelloOperatore9.Size = new System.Drawing.Size(1, 29);
			this.lblStringaLivelloOperatore9.TabIndex = 3;
			// 
			// lblStringaLivelloOperatore8
			// 
			this.lblStringaLivelloOperatore8.BackColor = System.Drawing.Color.Black;
			this.lblStringaLivelloOperatore8.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblStringaLivelloOperatore8.Location = new System.Drawing.Point(3, 166);
			this.lblStringaLivelloOperatore8.Name = "lblStringaLivelloOperatore8";
			this.lblStringaLivelloOperatore8.Size = new System.Drawing.Size(1, 29);
			this.lblStringaLivelloOperatore8.TabIndex = 4;
			// 
			// lblStringaLivelloOperatore7
			// 
			this.lblStringaLivelloOperatore7.BackColor = System.Drawing.Color.Black;
			this.lblStringaLivelloOperatore7.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblStringaLivelloOperatore7.Location = new System.Drawing.Point(3, 201);
			this.lblStringaLivelloOperatore7.Name = "lblStringaLivelloOperatore7";
			this.lblStringaLivelloOperatore7.Size = new System.Drawing.Size(1, 29);
			this.lblStringaLivelloOperatore7.TabIndex = 5;
			// 
			// lblStringaLivelloOperatore6
			// 
			this.lblStringaLivelloOperatore6.BackColor = System.Drawing.Color.Black;
			this.lblStringaLivelloOperatore6.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblStringaLivelloOperatore6.Location = new System.Drawing.Point(3, 236);
			this.lblStringaLivelloOperatore6.Name = "lblStringaLivelloOperatore6";
			this.lblStringaLivelloOperatore6.Size = new System.Drawing.Size(1, 29);
			this.lblStringaLivelloOperatore6.TabIndex = 6;
			// 
			// lblStringaLivelloOperatore5
			// 
			this.lblStringaLivelloOperatore5.BackColor = System.Drawing.Color.Black;
			this.lblStringaLivelloOperatore5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblStringaLivelloOperatore5.Location = new System.Drawing.Point(3, 271);
			this.lblStringaLivelloOperatore5.Name = "lblStringaLivelloOperatore5";
			this.lblStringaLivelloOperatore5.Size = new System.Drawing.Size(1, 29);
			this.lblStringaLivelloOperatore5.TabIndex = 7;
			// 
			// lblStringaLivelloOperatore4
			// 
			this.lblStringaLivelloOperatore4.BackColor = System.Drawing.Color.Black;
			this.lblStringaLivelloOperatore4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblStringaLivelloOperatore4.Location = new System.Drawing.Point(3, 306);
			this.lblStringaLivelloOperatore4.Name = "lblStringaLivelloOperatore4";
			this.lblStringaLivelloOperatore4.Size = new System.Drawing.Size(1, 29);
			this.lblStringaLivelloOperatore4.TabIndex = 8;
			// 
			// lblStringaLivelloOperatore3
			// 
			this.lblStringaLivelloOperatore3.BackColor = System.Drawing.Color.Black;
			this.lblStringaLivelloOperatore3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblStringaLivelloOperatore3.Location = new System.Drawing.Point(3, 341);
			this.lblStringaLivelloOperatore3.Name = "lblStringaLivelloOperatore3";
			this.lblStringaLivelloOperatore3.Size = new System.Drawing.Size(1, 29);
			this.lblStringaLivelloOperatore3.TabIndex = 9;
			// 
			// lblStringaLivelloOperatore2
			// 
			this.lblStringaLivelloOperatore2.BackColor = System.Drawing.Color.Black;
			this.lblStringaLivelloOperatore2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblStringaLivelloOperatore2.Location = new System.Drawing.Point(3, 376);
			this.lblStringaLivelloOperatore2.Name = "lblStringaLivelloOperatore2";
			this.lblStringaLivelloOperatore2.Size = new System.Drawing.Size(1, 29);
			this.lblStringaLivelloOperatore2.TabIndex = 10;
			// 
			// lblStringaLivelloOperatore1
			// 
			this.lblStringaLivelloOperatore1.BackColor = System.Drawing.Color.Black;
			this.lblStringaLivelloOperatore1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblStringaLivelloOperatore1.Location = new System.Drawing.Point(3, 411);
			this.lblStringaLivelloOperatore1.Name = "lblStringaLivelloOperatore1";
			this.lblStringaLivelloOperatore1.Size = new System.Drawing.Size(1, 29);
			this.lblStringaLivelloOperatore1.TabIndex = 11;
			// 
			// lblPasswordCostruttore
			// 
			this.lblPasswordCostruttore.BackColor = System.Drawing.Color.Black;
			this.lblPasswordCostruttore.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblPasswordCostruttore.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblPasswordCostruttore.Location = new System.Drawing.Point(474, 26);
			this.lblPasswordCostruttore.Name = "lblPasswordCostruttore";
			this.lblPasswordCostruttore.Size = new System.Drawing.Size(1, 29);
			this.lblPasswordCostruttore.TabIndex = 15;
			this.lblPasswordCostruttore.ECS900Click += new System.EventHandler(this.lblPasswordCostruttore_DORDANOR900Click);
			// 
			// lblStringaUtenteCostruttore
			// 
			this.lblStringaUtenteCostruttore.BackColor = System.Drawing.Color.Black;
			this.lblStringaUtenteCostruttore.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblStringaUtenteCostruttore.Location = new System.Drawing.Point(3, 26);
			this.lblStringaUtenteCostruttore.Name = "lblStringaUtenteCostruttore";
			this.lblStringaUtenteCostruttore.Size = new System.Drawing.Size(465, 29);
			this.lblStringaUtenteCostruttore.TabIndex = 39;
			this.lblStringaUtenteCostruttore.ECS900Click += new System.EventHandler(this.lblPasswordCostruttore_DORDANOR900Click);
			this.lblStringaUtenteCostruttore.ECS900MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbl_DORDANOR900MouseDown);
			// 
			// lblTitoloStringaLivello
			// 
			this.lblTitoloStringaLivello.BackColor = System.Drawing.Color.Black;
			this.lblTitoloStringaLivello.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblTitoloStringaLivello.ForeColor = System.Drawing.Color.White;
			this.lblTitoloStringaLivello.Location = new System.Drawing.Point(3, 3);
			this.lblTitoloStringaLivello.Name = "lblTitoloStringaLivello";
			this.lblTitoloStringaLivello.Size = new System.Drawing.Size(1, 17);
			this.lblTitoloStringaLivello.TabIndex = 12;
			// 
			// timerAggiornamento
			// 
			this.timerAggiornamento.Tick += new System.EventHandler(this.timerAggiornamento_Tick);
			// 
			// DORDANOR900GestioneModificaPassword
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
			this.ClientSize = new System.Drawing.Size(473, 451);
			this.Controls.Add(this.tableLayoutPanel1);
			this.ECS900Moveable = true;
			this.ECS900PasswordLockable = true;
			this.ECS900Resizeable = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "DORDANOR900GestioneModificaPassword";
			this.Padding = new System.Windows.Forms.Padding(1);
			this.Load += new System.EventHandler(this.DORDANOR900GestioneModificaPassword_Load);
			this.VisibleChanged += new System.EventHandler(this.DORDANOR900GestioneModificaPassword_VisibleChanged);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		//*********************************************************************************************
		private void DORDANOR900GestioneModificaPassword_Load(object sender, System.EventArgs e)
		{
			// Il form e' protetto da password: senza il livello richiesto si chiude senza leggere nulla dal CNC
			if (!ECS900RichiestaPermessoAvvioProcedura())
			{
				// Returning here skips message loading and never enables the timer, so Module1 is
				// never read for a refused open.
				Close();
				return;
			}
			// Message IDs 2841–2844 read below are looked up in the "GESPASSWORD" set loaded here,
			// so this call must run before any ECS900ReadMessage.
			IDMessaggi = Messaggi.ECS900LoadMessages("DORDANOR900", "GESPASSWORD");
			strLivello = new string[] {"OPERATORE","OPERATORE","OPERATORE","OPERATORE","OPERATORE","OPERATORE","OPERATORE", "OPERATORE", "OPERATORE", "OPERATORE", "UTILIZZATORE", "COSTRUTTORE", "DORDANOR"};

			//*************************
			// ASSEGNO LE STRINGHE
			//*************************
			lblTitoloStringaLivello.label1.Text = Messaggi.ECS900ReadMessage(IDMessaggi,2843);
			//
			lblTitoloNomeUtente.label1.ForeColor = System.Drawing.Color.LightGray;
			lblTitoloNomeUtente.label1.Text = Messaggi.ECS900ReadMessage(IDMessaggi,2841);
			//
			lblTitoloStringaLivello.label1.ForeColor = System.Drawing.Color.LightGray;
			lblTitoloLivello.label1.Text = Messaggi.ECS900ReadMessage(IDMessaggi,2844);
			lblTitoloLivello.label1.ForeColor = System.Drawing.Color.LightGray;
			//
			lblTitoloPassword.label1.Text = Messaggi.ECS900ReadMessage(IDMessaggi,2842);
			lblTitoloPassword.label1.ForeColor = System.Drawing.Color.LightGray;
			//
			lblStringaLivelloCostruttore.label1.Text = strLivello[11];
			lblStringaLivelloUtilizzatore.label1.Text = strLivello[10];
			lblStringaLivelloOperatore1.label1.Text = strLivello[0];
			lblStringaLivelloOperatore2.label1.Text = strLivello[1];
			lblStringaLivelloOperatore3.label1.Text = strLivello[2];
			lblStringaLivelloOperatore4.label1.Text = strLivello[3];
			lblStringaLivelloOperatore5.label1.Text = strLivello[4];
			lblStringaLivelloOperatore6.label1.Text = strLivello[5];
			lblStringaLivelloOperatore7.label1.Text = strLivello[6];
			lblStringaLivelloOperatore8.label1.Text = strLivello[7];
			lblStringaLivelloOperatore9.label1.Text = strLivello[8];
			lblStringaLivelloOperatore10.label1.Text = strLivello[9];
			//
			lblStringaUtenteCostruttore.label1.Text = strLivello[11];
			lblStringaUtenteUtilizzatore.label1.Text = strLivello[10];
			lblStringaUtenteOperatore1.label1.Text = strLivello[0];
			lblStringaUtenteOperatore2.label1.Text = strLivello[1];
			lblStringaUtenteOperatore3.label1.Text = strLivello[2];
			lblStringaUtenteOperatore4.label1.Text = strLivello[3];
			lblStringaUtenteOperatore5.label1.Text = strLivello[4];
			lblStringaUtenteOperatore6.label1.Text = strLivello[5];
			lblStringaUtenteOperatore7.label1.Text = strLivello[6];
			lblStringaUtenteOperatore8.label1.Text = strLivello[7];
			lblStringaUtenteOperatore9.label1.Text = strLivello[8];
			lblStringaUtenteOperatore10.label1.Text = strLivello[9];
			//
			lblLivelloCostruttore.label1.Text = "";
			lblLivelloUtilizzatore.label1.Text = "";
			lblLivelloOperatore1.label1.Text = "";
			lblLivelloOperatore2.label1.Text = "";
			lblLivelloOperatore3.label1.Text = "";
			lblLivelloOperatore4.label1.Text = "";
			lblLivelloOperatore5.label1.Text = "";
			lblLivelloOperatore6.label1.Text = "";
			lblLivelloOperatore7.label1.Text = "";
			lblLivelloOperatore8.label1.Text = "";
			lblLivelloOperatore9.label1.Text = "";
			lblLivelloOperatore10.label1.Text = "";
			lblPasswordCostruttore.label1.Text = "n.d.";
			lblPasswordUtilizzatore.label1.Text = "n.d.";
			lblPasswordOperatore1.label1.Text = "n.d.";
			lblPasswordOperatore2.label1.Text = "n.d.";
			lblPasswordOperatore3.label1.Text = "n.d.";
			lblPasswordOperatore4.label1.Text = "n.d.";
			lblPasswordOperatore5.label1.Text = "n.d.";
			lblPasswordOperatore6.label1.Text = "n.d.";
			lblPasswordOperatore7.label1.Text = "n.d.";
			lblPasswordOperatore8.label1.Text = "n.d.";
			lblPasswordOperatore9.label1.Text = "n.d.";
			lblPasswordOperatore10.label1.Text = "n.d.";
			Opacity = 1;
			// Runs once before the timer starts, so the table is filled without waiting for the
			// first tick.
			Aggiorna();
			timerAggiornamento.Enabled = true;
		}
		//*********************************************************************************************
		private void lblPasswordCostruttore_DORDANOR900Click(object sender, System.EventArgs e)
		{
			// Ignored while the operator or level-20 dialog is visible, so only one group's dialog
			// is open at a time.
			if ((pOperatori == null || pOperatori.Visible != true)  &&
				(pUtilizzatore == null || pUtilizzatore.Visible != true))
			{
				if (pCostruttore == null)
				{
					pCostruttore = new DORDANOR900CambiaPassword();
				}
				// Always true at this point, because the instance was just created if it was
				// missing.
				if (pCostruttore != null)
				{
					// A second click on the same row hides the dialog instead of opening a new
					// one.
					if (pCostruttore.Visible != true)
					{
						pCostruttore.Show(this);
					}
					else
					{
						pCostruttore.Visible = false;
					}
					// The level is set after both Show and hide, so the dialog always targets
					// level 30.
					pCostruttore.DORDANOR900ImpostaLivelloPasswordDaModificare((short)30);
				}
			}
		}
		//*********************************************************************************************
		private void lblPasswordUtilizzatore_DORDANOR900Click(object sender, System.EventArgs e)
		{
			// Same toggle pattern as the level-30 handler, with the other two dialogs as the guard
			// and level 20 as the target.
			if ((pOperatori == null || pOperatori.Visible != true)  &&
				(pCostruttore == null || pCostruttore.Visible != true))
			{
				if (pUtilizzatore == null)
				{
					pUtilizzatore = new DORDANOR900CambiaPassword();
				}
				if (pUtilizzatore != null)
				{
					if (pUtilizzatore.Visible != true)
					{
						pUtilizzatore.Show(this);
					}
					else
					{
						pUtilizzatore.Visible = false;
					}
					pUtilizzatore.DORDANOR900ImpostaLivelloPasswordDaModificare((short)20);
				}
			}
		}
		//*********************************************************************************************
		// I dieci operatori condividono un solo dialogo (pOperatori); l'operatore N ha livello N
		private void lblPasswordOperatore1_DORDANOR900Click(object sender, System.EventArgs e)
		{
			ModificaPasswordOperatore(1);
		}
		private void lblPasswordOperatore2_DORDANOR900Click(object sender, System.EventArgs e)
		{
			ModificaPasswordOperatore(2);
		}
		private void lblPasswordOperatore3_DORDANOR900Click(object sender, System.EventArgs e)
		{
			ModificaPasswordOperatore(3);
		}
		private void lblPasswordOperatore4_DORDANOR900Click(object sender, System.EventArgs e)
		{
			ModificaPasswordOperatore(4);
		}
		private void lblPasswordOperatore5_DORDANOR900Click(object sender, System.EventArgs e)
		{
			ModificaPasswordOperatore(5);
		}
		private void lblPasswordOperatore6_DORDANOR900Click(object sender, System.EventArgs e)
		{
			ModificaPasswordOperatore(6);
		}
		private void lblPasswordOperatore7_DORDANOR900Click(object sender, System.EventArgs e)
		{
			ModificaPasswordOperatore(7);
		}
		private void lblPasswordOperatore8_DORDANOR900Click(object sender, System.EventArgs e)
		{
			ModificaPasswordOperatore(8);
		}
		private void lblPasswordOperatore9_DORDANOR900Click(object sender, System.EventArgs e)
		{
			ModificaPasswordOperatore(9);
		}
		private void lblPasswordOperatore10_DORDANOR900Click(object sender, System.EventArgs e)
		{
			ModificaPasswordOperatore(10);
		}
		//*********************************************************************************************
		private void ModificaPasswordOperatore(short Livello)
		{
			// Come per costruttore e utilizzatore: ignorato mentre e' visibile uno degli altri due dialoghi
			if ((pCostruttore == null || pCostruttore.Visible != true)  &&
				(pUtilizzatore == null || pUtilizzatore.Visible != true))
			{
				// Example: clicking operator 3 shows the dialog with level 3. Clicking operator 5
				// next hides it and sets level 5. A third click shows it again, still targeting
				// level 5.
				if (pOperatori == null)
				{
					pOperatori = new DORDANOR900CambiaPassword();
				}
				if (pOperatori.Visible != true)
				{
					pOperatori.Show(this);
				}
				else
				{
					pOperatori.Visible = false;
				}
				pOperatori.DORDANOR900ImpostaLivelloPasswordDaModificare(Livello);
			}
		}
		//*********************************************************************************************
		// Legge dal CNC la tabella password; ridisegna solo se lo stato della tabella o il livello
		// attuale sono cambiati
		private void Aggiorna()
		{
			// Both values are read on every call; only a change in one of them causes the twelve
			// per-row reads that follow.
			short Ritorno = Module1.LeggeStatoPassword();
			short IndiceLivello = Module1.LivelloPasswordAttuale;
			// Example: status 0 with level 20 on two ticks in a row leaves the labels untouched.
			// Any change in status or level triggers a full redraw.
			if (Ritorno != OldRitorno || IndiceLivello != OldIndiceLivello)
			{
				OldRitorno = Ritorno;
				OldIndiceLivello = IndiceLivello;
				// Arguments are the Module1 level, the strLivello fallback index, and the user,
				// password and level labels of that row.
				AggiornaRiga(30, 11, lblStringaUtenteCostruttore, lblPasswordCostruttore, lblLivelloCostruttore);
				AggiornaRiga(20, 10, lblStringaUtenteUtilizzatore, lblPasswordUtilizzatore, lblLivelloUtilizzatore);
				AggiornaRiga(1, 0, lblStringaUtenteOperatore1, lblPasswordOperatore1, lblLivelloOperatore1);
				AggiornaRiga(2, 1, lblStringaUtenteOperatore2, lblPasswordOperatore2, lblLivelloOperatore2);
				AggiornaRiga(3, 2, lblStringaUtenteOperatore3, lblPasswordOperatore3, lblLivelloOperatore3);
				AggiornaRiga(4, 3, lblStringaUtenteOperatore4, lblPasswordOperatore4, lblLivelloOperatore4);
				AggiornaRiga(5, 4, lblStringaUtenteOperatore5, lblPasswordOperatore5, lblLivelloOperatore5);
				AggiornaRiga(6, 5, lblStringaUtenteOperatore6, lblPasswordOperatore6, lblLivelloOperatore6);
				AggiornaRiga(7, 6, lblStringaUtenteOperatore7, lblPasswordOperatore7, lblLivelloOperatore7);
				AggiornaRiga(8, 7, lblStringaUtenteOperatore8, lblPasswordOperatore8, lblLivelloOperatore8);
				AggiornaRiga(9, 8, lblStringaUtenteOperatore9, lblPasswordOperatore9, lblLivelloOperatore9);
				AggiornaRiga(10, 9, lblStringaUtenteOperatore10, lblPasswordOperatore10, lblLivelloOperatore10);
			}
		}
		//*********************************************************************************************
		// Una riga: nome utente (se il CNC non ne ha, il nome del livello), password ("n.d." se
		// manca) e livello
		private void AggiornaRiga(short Livello, int IndiceStringa, ECS900Label lblUtente, ECS900Label lblPassword, ECS900Label lblLivello)
		{
			string NomeUtente;
			string Password;
			// Reads the name and password stored for this level. An empty name or password is
			// shown as the default text instead.
			Module1.LeggePasswordLivello(Livello, out NomeUtente, out Password);
			// Example: Livello 20 with an empty name shows strLivello[10], "UTILIZZATORE", and the
			// level cell shows "20".
			lblUtente.label1.Text = (NomeUtente != "") ? NomeUtente : strLivello[IndiceStringa];
			lblPassword.label1.Text = (Password != "") ? Password : "n.d.";
			lblLivello.label1.Text = Livello.ToString();
		}
		//*********************************************************************************************
		private void timerAggiornamento_Tick(object sender, System.EventArgs e)
		{
			// Stopped during Aggiorna and restarted afterwards, so the interval counts from the
			// end of each refresh.
			timerAggiornamento.Enabled = false;
			Aggiorna();
			timerAggiornamento.Enabled = true;
		}
		//*************************************************************
		private void DORDANOR900GestioneModificaPassword_VisibleChanged(object sender, System.EventArgs e)
		{
			if(Visible == true)
			{
				// Forces the next tick to rewrite every row after the form is shown again, even if
				// status and level are unchanged.
				OldRitorno = -9999;
			}
		}
		
		/// <summary>
		/// Wired to the title and user-name labels that fill the only visible column, so a mouse
		/// press on them reaches the form handler.
		/// </summary>
		private void lbl_DORDANOR900MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			//
			// forwards mouse down events from controls to the parent form
			//
			ECS900Form_MouseDown(sender, e);
		}
	}
}
