using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.ExceptionServices;
namespace QuabeLix
{
	public partial class ECS900VisualizzaPPInEsecuzione3 : UserControl
	{
		private TableLayoutPanel tableLayoutPanel1;

		private Label lblTitolo;

		private ECS900TextBoxAvanzata rtbPP;

		private System.ComponentModel.Container components;

		private int IDMessaggi;

		private CGestioneMessaggi Messaggi = new CGestioneMessaggi();

		private int Offset;

		private int OffsetOld;

		private string str_1;

		private string str_2;

		private bool FineFileRaggiunta;

		private float dFontSize;

		private string StringaNome;

		private string PathPartProgram;

		private byte[] dataArray;

		private short iTipoDiVisualizzazione;

		private short OldiTipoDiVisualizzazione;

		private ECS900VisualizzaPPInEsecuzione3 pSottoPP;

		private string StringaPPNome;

		private string StringaPPNomeAttuale;

		private bool PPSpecifico;

		private string StringaOldPPNomeAttuale;

		private string StringaOldPPNome;

		public ECS900VisualizzaPPInEsecuzione3()
		{
			bool bInizializzato = false;
			try
			{
				StringaPPNome = "";
				InitializeComponent();
				OffsetOld = -1;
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

		private void InitializeComponent()
		{
			tableLayoutPanel1 = new TableLayoutPanel();
			lblTitolo = new Label();
			rtbPP = new ECS900TextBoxAvanzata();
			tableLayoutPanel1.SuspendLayout();
			base.SuspendLayout();
			tableLayoutPanel1.ColumnCount = 1;
			tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			tableLayoutPanel1.Controls.Add(lblTitolo, 0, 0);
			tableLayoutPanel1.Controls.Add(rtbPP, 0, 1);
			tableLayoutPanel1.Dock = DockStyle.Fill;
			tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			tableLayoutPanel1.Name = "tableLayoutPanel1";
			tableLayoutPanel1.RowCount = 2;
			tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 12f));
			tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 88f));
			tableLayoutPanel1.Size = new System.Drawing.Size(699, 130);
			tableLayoutPanel1.TabIndex = 25;
			lblTitolo.AutoEllipsis = true;
			lblTitolo.AutoSize = true;
			lblTitolo.Dock = DockStyle.Fill;
			lblTitolo.ForeColor = Color.FromArgb(255, 128, 0);
			lblTitolo.Location = new System.Drawing.Point(3, 0);
			lblTitolo.Name = "lblTitolo";
			lblTitolo.Size = new System.Drawing.Size(693, 15);
			lblTitolo.TabIndex = 25;
			lblTitolo.Text = "abcdefghijklmnopqrstuvwxyz";
			lblTitolo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			rtbPP.BackColor = Color.Black;
			rtbPP.BorderStyle = BorderStyle.FixedSingle;
			rtbPP.Dock = DockStyle.Fill;
			rtbPP.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			rtbPP.ForeColor = Color.FromArgb(255, 128, 0);
			rtbPP.Location = new System.Drawing.Point(0, 15);
			rtbPP.Margin = new Padding(0);
			rtbPP.Name = "rtbPP";
			rtbPP.Size = new System.Drawing.Size(699, 115);
			rtbPP.TabIndex = 26;
			base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 15f);
			base.AutoScaleMode = AutoScaleMode.Font;
			BackColor = Color.Black;
			BorderStyle = BorderStyle.FixedSingle;
			base.Controls.Add(tableLayoutPanel1);
			base.Name = "ECS900VisualizzaPPInEsecuzione3";
			base.Size = new System.Drawing.Size(699, 130);
			base.Load += ECS900VisualizzaPPInEsecuzione3_Load;
			tableLayoutPanel1.ResumeLayout(false);
			tableLayoutPanel1.PerformLayout();
			ResumeLayout(false);
		}

		public void ECS900ImpostaPPNome(string NomeSubPP, short TipoVisualizzazione)
		{
			StringaPPNome = NomeSubPP;
			iTipoDiVisualizzazione = TipoVisualizzazione;
			ECS900AggiornaVisualizzazione(TipoVisualizzazione);
			OffsetOld = -1;
		}

		public void ECS900ImpostaTipoDiVisualizzazione(short TipoVisualizzazione)
		{
			iTipoDiVisualizzazione = TipoVisualizzazione;
			ECS900AggiornaVisualizzazione(TipoVisualizzazione);
		}

		public void ECS900ChiudeSottoProgramma()
		{
			if (pSottoPP != null)
			{
				ECS900DebugConsole.ECS900ConsoleDebugWriteLine("Chiuso subroutine : " + pSottoPP.ECS900RestituisceNomeSubPP());
				pSottoPP.ECS900ChiudeSottoProgramma();
				Controls.Remove(pSottoPP);
				pSottoPP.Dispose();
				pSottoPP = null;
			}
		}

		public string ECS900RestituisceNomeSubPP()
		{
			return StringaPPNome;
		}

		public void ECS900ChiudiProgramma()
		{
			rtbPP.ECS900ChiudeFile();
			Offset = 0;
			OffsetOld = -1;
			if (!string.IsNullOrEmpty(PathPartProgram))
			{
				string sPathChiuso = PathPartProgram;
				PathPartProgram = "";
				ECS900DebugConsole.ECS900ConsoleDebugWriteLine("Si chiude il PP " + sPathChiuso);
			}
		}

		public void ECS900ImpostaSizeFont(float dFontSize)
		{
			this.dFontSize = ((dFontSize > 0f) ? dFontSize : 10f);
			if (pSottoPP != null)
			{
				pSottoPP.ECS900ImpostaSizeFont(this.dFontSize);
			}
			rtbPP.ECS900ImpostaSizeFont(this.dFontSize);
		}

		private void ECS900VisualizzaPPInEsecuzione3_Load(object sender, EventArgs e)
		{
			IDMessaggi = Messaggi.ECS900LoadMessages("ECS900", "VISPP");
			Offset = 0;
			OffsetOld = -1;
			FineFileRaggiunta = false;
			dataArray = new byte[1001];
			if (!base.DesignMode)
			{
				rtbPP.Text = "";
			}
			lblTitolo.ForeColor = Color.LightGreen;
			lblTitolo.Text = "";
			lblTitolo.Text = "Linea Interpolata";
		}

		private void lblRigaPP_Resize(object sender, EventArgs e)
		{
			float dSizeFont = (float)(base.Height * 0.1);
			if (dSizeFont < 6f)
			{
				dSizeFont = 6f;
			}
			lblTitolo.Font = new System.Drawing.Font("OCRATTRegular", dSizeFont, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			rtbPP.Font = new System.Drawing.Font("OCRATTRegular", dSizeFont, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		}

		private void lblRigaPP_Paint(object sender, PaintEventArgs e)
		{
			float dSizeFont = (float)(base.Height * 0.1);
			if (dSizeFont < 6f)
			{
				dSizeFont = 6f;
			}
			lblTitolo.Font = new System.Drawing.Font("OCRATTRegular", dSizeFont, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			rtbPP.Font = new System.Drawing.Font("OCRATTRegular", dSizeFont, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseComponents();
					return;
				}
				finally
				{
					base.Dispose(true);
				}
			}
			base.Dispose(false);
		}
		void ReleaseComponents()
		{
			if (components != null)
			{
				components.Dispose();
			}
		}
	}
}
