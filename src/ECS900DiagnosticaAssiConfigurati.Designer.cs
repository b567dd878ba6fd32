using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace QuabeLix
{
	public partial class ECS900DiagnosticaAssiConfigurati : UserControl
	{
		public ECS900DiagnosticaAssiConfigurati()
		{
			try
			{
				InitializeComponent();

			}
			catch
			{
				Dispose();	//Uso questa modalità perchè è sicuro che venga chiamato il Dispose anche in caso di eccezione (le eccezioni potrebbero avvenire nell'inizializzazione dei componenti)
				throw;
			}
		}
		#region InitializeComponent

		private System.Windows.Forms.FlowLayoutPanel flp1;
		private System.Windows.Forms.TableLayoutPanel tlp1;
		private ECS900Pulsante btnRefreshAll;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private ECS900Pulsante btnVisualizzazione1;
		private ECS900Pulsante btnVisualizzazione2;
		private System.Windows.Forms.Timer tmrAggiornamento;
		private System.ComponentModel.IContainer components;
		private ECS900Label lblCaption;
		private System.Windows.Forms.TrackBar tbRefreshTime;
		private ECS900Label lblRefreshTime;

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
            components = new System.ComponentModel.Container();
            this.flp1 = new System.Windows.Forms.FlowLayoutPanel();
            this.tlp1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnRefreshAll = new ECS900Pulsante();
            this.btnVisualizzazione1 = new ECS900Pulsante();
            this.btnVisualizzazione2 = new ECS900Pulsante();
            this.lblRefreshTime = new ECS900Label();
            this.tbRefreshTime = new System.Windows.Forms.TrackBar();
            this.lblCaption = new ECS900Label();
            this.tmrAggiornamento = new System.Windows.Forms.Timer(this.components);
            this.tlp1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbRefreshTime)).BeginInit();
            this.SuspendLayout();
            // 
            // flp1
            // 
            this.flp1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flp1.Location = new System.Drawing.Point(6, 43);
            this.flp1.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.flp1.Name = "flp1";
            this.flp1.Size = new System.Drawing.Size(1011, 434);
            this.flp1.TabIndex = 0;
            // 
            // tlp1
            // 
            this.tlp1.ColumnCount = 1;
            this.tlp1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp1.Controls.Add(this.tableLayoutPanel1, 0, 2);
            this.tlp1.Controls.Add(this.flp1, 0, 1);
            this.tlp1.Controls.Add(this.lblCaption, 0, 0);
            this.tlp1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp1.Location = new System.Drawing.Point(0, 0);
            this.tlp1.Name = "tlp1";
            this.tlp1.RowCount = 3;
            this.tlp1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlp1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlp1.Size = new System.Drawing.Size(1020, 520);
            this.tlp1.TabIndex = 1;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 7;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 301F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.btnRefreshAll, 6, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnVisualizzazione1, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnVisualizzazione2, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblRefreshTime, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.tbRefreshTime, 2, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 483);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1014, 34);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // btnRefreshAll
            // 
            this.btnRefreshAll.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnRefreshAll.AutoSize = true;
            this.btnRefreshAll.BackColor = System.Drawing.Color.Black;
            this.btnRefreshAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnRefreshAll.ComandoDaEseguire = ECS900Pulsante.eComandiDaEseguire.FREE_CUSTOM_USE;
            this.btnRefreshAll.DimensionePulsante = ECS900Pulsante.eDimensione.MEDIO;
            this.btnRefreshAll.ECS900IdentificationControlString = "";
            this.btnRefreshAll.ECS900Moveable = false;
            this.btnRefreshAll.ECS900PasswordLockable = false;
            this.btnRefreshAll.ECS900Resizeable = false;
            this.btnRefreshAll.Location = new System.Drawing.Point(944, 0);
            this.btnRefreshAll.Margin = new System.Windows.Forms.Padding(0);
            this.btnRefreshAll.Name = "btnRefreshAll";
            this.btnRefreshAll.Size = new System.Drawing.Size(70, 33);
            this.btnRefreshAll.TabIndex = 1;
            this.btnRefreshAll.TestoPulsante = "Refr.";
            this.btnRefreshAll.ECS900Click += new System.EventHandler(this.btnRefreshAll_Click);
            // 
            // btnVisualizzazione1
            // 
            this.btnVisualizzazione1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnVisualizzazione1.AutoSize = true;
            this.btnVisualizzazione1.BackColor = System.Drawing.Color.Black;
            this.btnVisualizzazione1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnVisualizzazione1.ComandoDaEseguire = ECS900Pulsante.eComandiDaEseguire.FREE_CUSTOM_USE;
            this.btnVisualizzazione1.DimensionePulsante = ECS900Pulsante.eDimensione.MEDIO;
            this.btnVisualizzazione1.ECS900IdentificationControlString = "";
            this.btnVisualizzazione1.ECS900Moveable = false;
            this.btnVisualizzazione1.ECS900PasswordLockable = false;
            this.btnVisualizzazione1.ECS900Resizeable = false;
            this.btnVisualizzazione1.Location = new System.Drawing.Point(804, 0);
            this.btnVisualizzazione1.Margin = new System.Windows.Forms.Padding(0);
            this.btnVisualizzazione1.Name = "btnVisualizzazione1";
            this.btnVisualizzazione1.Size = new System.Drawing.Size(70, 33);
            this.btnVisualizzazione1.TabIndex = 2;
            this.btnVisualizzazione1.TestoPulsante = "1-10";
            this.btnVisualizzazione1.ECS900Click += new System.EventHandler(this.btnVisualizzazione1_Click);
            // 
            // btnVisualizzazione2
            // 
            this.btnVisualizzazione2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnVisualizzazione2.AutoSize = true;
            this.btnVisualizzazione2.BackColor = System.Drawing.Color.Black;
            this.btnVisualizzazione2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnVisualizzazione2.ComandoDaEseguire = ECS900Pulsante.eComandiDaEseguire.FREE_CUSTOM_USE;
            this.btnVisualizzazione2.DimensionePulsante = ECS900Pulsante.eDimensione.MEDIO;
            this.btnVisualizzazione2.ECS900IdentificationControlString = "";
            this.btnVisualizzazione2.ECS900Moveable = false;
            this.btnVisualizzazione2.ECS900PasswordLockable = false;
            this.btnVisualizzazione2.ECS900Resizeable = false;
            this.btnVisualizzazione2.Location = new System.Drawing.Point(874, 0);
            this.btnVisualizzazione2.Margin = new System.Windows.Forms.Padding(0);
            this.btnVisualizzazione2.Name = "btnVisualizzazione2";
            this.btnVisualizzazione2.Size = new System.Drawing.Size(70, 33);
            this.btnVisualizzazione2.TabIndex = 3;
            this.btnVisualizzazione2.TestoPulsante = "11-16";
            this.btnVisualizzazione2.ECS900Click += new System.EventHandler(this.btnVisualizzazione2_Click);
            // 
            // lblRefreshTime
            // 
            this.lblRefreshTime.BackColor = System.Drawing.Color.Black;
            this.lblRefreshTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRefreshTime.Location = new System.Drawing.Point(346, 9);
            this.lblRefreshTime.Margin = new System.Windows.Forms.Padding(3, 9, 3, 9);
            this.lblRefreshTime.Name = "lblRefreshTime";
            this.lblRefreshTime.Size = new System.Drawing.Size(295, 16);
            this.lblRefreshTime.TabIndex = 5;
            // 
            // tbRefreshTime
            // 
            this.tbRefreshTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbRefreshTime.LargeChange = 1;
            this.tbRefreshTime.Location = new System.Drawing.Point(644, 0);
            this.tbRefreshTime.Margin = new System.Windows.Forms.Padding(0);
            this.tbRefreshTime.Minimum = 1;
            this.tbRefreshTime.Name = "tbRefreshTime";
            this.tbRefreshTime.Size = new System.Drawing.Size(110, 34);
            this.tbRefreshTime.TabIndex = 4;
            this.tbRefreshTime.Value = 1;
            this.tbRefreshTime.ValueChanged += new System.EventHandler(this.tbRefreshTime_ValueChanged);
            // 
            // lblCaption
            // 
            this.lblCaption.BackColor = System.Drawing.Color.Black;
            this.lblCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCaption.Location = new System.Drawing.Point(3, 3);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(1014, 34);
            this.lblCaption.TabIndex = 1;
            // 
            // tmrAggiornamento
            // 
            this.tmrAggiornamento.Interval = 10000;
            this.tmrAggiornamento.Tick += new System.EventHandler(this.tmrAggiornamento_Tick);
            // 
            // ECS900DiagnosticaAssiConfigurati
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Controls.Add(this.tlp1);
            this.DoubleBuffered = true;
            this.Name = "ECS900DiagnosticaAssiConfigurati";
            this.Size = new System.Drawing.Size(1020, 520);
            this.Load += new System.EventHandler(this.ECS900DiagnosticaAssiConfigurati_Load);
            this.tlp1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbRefreshTime)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion InitializeComponent

		private int IDMessaggi = 0;
		private CGestioneMessaggi Messaggi = new CGestioneMessaggi();

		private ECS900DiagnosticaDriveAsse[] aDiagnosticaAsse;
		private ValueType[] aNomeAssi;

		private short m_iNumeroAssiConfigurati = 16; //Number of configured drives
		private short m_iNumeroAssiVisualizzbili = 10;
		private short m_iVisualizzazioneAttiva = 1;

		//-------------------------------------------------------
		public void Aggiorna()
		{
			for (int i = 0; i < 16; i += 1)
			{
				ECS900DiagnosticaDriveAsse oDiagnosticaAsse = aDiagnosticaAsse[i];
				if (oDiagnosticaAsse != null)
					oDiagnosticaAsse.Aggiorna();
			}

		}

		//-------------------------------------------------------
		void ECS900ChiudeVisualizzazione()
		{
			{
				Enabled = false;

				short i = 0;
				if (i < m_iNumeroAssiConfigurati)
				{
					while (i < m_iNumeroAssiVisualizzbili)
					{

						aDiagnosticaAsse[i].ECS900SpegniLeds();
						aDiagnosticaAsse[i].Enabled = false;
						if (++i >= m_iNumeroAssiConfigurati)
							break;
					}
				}
			}
		}
		//-------------------------------------------------------
		void btnRefreshAll_Click(object sender, System.EventArgs e)
		{
			Aggiorna();
		}
		//-------------------------------------------------------
		void tbRefreshTime_ValueChanged(object sender, System.EventArgs e)
		{
			tmrAggiornamento.Interval = tbRefreshTime.Value * 1000;

			lblRefreshTime.label1.Text = Messaggi.ECS900ReadMessage(IDMessaggi, 2915) + " " + tbRefreshTime.Value.ToString("00") + "s";
		}

		bool m_bOldCnDiNuovoInExe;


	}
}
