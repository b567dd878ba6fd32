using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.ExceptionServices;
namespace QuabeLix
{
	public class ECS900VisualizzazionePartProgram : UserControl
	{
		private System.ComponentModel.Container components;
		protected bool mem_of_visible;
		private TableLayoutPanel tableLayoutPanel1;
		private ECS900VisualizzaPPInEsecuzione3 MostraPP;
		private ECS900Pulsante btnInterpolate;
		private ECS900Pulsante btnInterpretate;
		private ECS900Pulsante btnInterpolateHidden;
		private ECS900Pulsante btnInterpretateHidden;
		private TableLayoutPanel tableLayoutPanel2;
		private short iTipoDiVisualizzazione;
		private string StringaPPNome;
		private string StringaOldPPNomeSelezionato;
		private string StringaOldPPNomeAttuale;

		public ECS900VisualizzazionePartProgram()
		{
			bool bInizializzato = false;
			try
			{
				InitializeComponent();
				iTipoDiVisualizzazione = 0;
				mem_of_visible = false;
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
			tableLayoutPanel2 = new TableLayoutPanel();
			MostraPP = new ECS900VisualizzaPPInEsecuzione3();
			btnInterpretateHidden = new ECS900Pulsante();
			btnInterpolateHidden = new ECS900Pulsante();
			btnInterpretate = new ECS900Pulsante();
			btnInterpolate = new ECS900Pulsante();
			tableLayoutPanel1.SuspendLayout();
			tableLayoutPanel2.SuspendLayout();
			base.SuspendLayout();
			tableLayoutPanel1.ColumnCount = 2;
			tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 42f));
			tableLayoutPanel1.Controls.Add(MostraPP, 0, 0);
			tableLayoutPanel1.Controls.Add(tableLayoutPanel2, 1, 0);
			tableLayoutPanel1.Dock = DockStyle.Fill;
			tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			tableLayoutPanel1.Margin = new Padding(0);
			tableLayoutPanel1.Name = "tableLayoutPanel1";
			tableLayoutPanel1.RowCount = 1;
			tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			tableLayoutPanel1.Size = new System.Drawing.Size(640, 139);
			tableLayoutPanel1.TabIndex = 3;
			tableLayoutPanel2.ColumnCount = 1;
			tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			tableLayoutPanel2.Controls.Add(btnInterpretateHidden, 0, 3);
			tableLayoutPanel2.Controls.Add(btnInterpolateHidden, 0, 2);
			tableLayoutPanel2.Controls.Add(btnInterpretate, 0, 1);
			tableLayoutPanel2.Controls.Add(btnInterpolate, 0, 0);
			tableLayoutPanel2.Dock = DockStyle.Fill;
			tableLayoutPanel2.Location = new System.Drawing.Point(598, 0);
			tableLayoutPanel2.Margin = new Padding(0);
			tableLayoutPanel2.Name = "tableLayoutPanel2";
			tableLayoutPanel2.RowCount = 4;
			tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 25f));
			tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 25f));
			tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 25f));
			tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 25f));
			tableLayoutPanel2.Size = new System.Drawing.Size(42, 139);
			tableLayoutPanel2.TabIndex = 2;
			MostraPP.BackColor = Color.Black;
			MostraPP.BorderStyle = BorderStyle.FixedSingle;
			MostraPP.Dock = DockStyle.Fill;
			MostraPP.Location = new System.Drawing.Point(3, 3);
			MostraPP.Name = "MostraPP";
			MostraPP.Size = new System.Drawing.Size(592, 133);
			MostraPP.TabIndex = 1;
			btnInterpretateHidden.AutoSize = true;
			btnInterpretateHidden.BackColor = Color.Black;
			btnInterpretateHidden.BackgroundImageLayout = ImageLayout.None;
			btnInterpretateHidden.ComandoDaEseguire = ECS900Pulsante.eComandiDaEseguire.FREE_CUSTOM_USE;
			btnInterpretateHidden.DimensionePulsante = ECS900Pulsante.eDimensione.PICCOLO;
			btnInterpretateHidden.Dock = DockStyle.Fill;
			btnInterpretateHidden.ECS900IdentificationControlString = "";
			btnInterpretateHidden.ECS900Moveable = false;
			btnInterpretateHidden.ECS900PasswordLockable = false;
			btnInterpretateHidden.ECS900Resizeable = false;
			btnInterpretateHidden.Location = new System.Drawing.Point(0, 102);
			btnInterpretateHidden.Margin = new Padding(0);
			btnInterpretateHidden.Name = "btnInterpretateHidden";
			btnInterpretateHidden.Size = new System.Drawing.Size(33, 33);
			btnInterpretateHidden.TabIndex = 3;
			btnInterpretateHidden.TestoPulsante = "hR";
			btnInterpretateHidden.ECS900Click += btnInterpretateHidden_Click;
			btnInterpretateHidden.Click += btnInterpretateHidden_Click;
			btnInterpolateHidden.AutoSize = true;
			btnInterpolateHidden.BackColor = Color.Black;
			btnInterpolateHidden.BackgroundImageLayout = ImageLayout.None;
			btnInterpolateHidden.ComandoDaEseguire = ECS900Pulsante.eComandiDaEseguire.FREE_CUSTOM_USE;
			btnInterpolateHidden.DimensionePulsante = ECS900Pulsante.eDimensione.PICCOLO;
			btnInterpolateHidden.Dock = DockStyle.Fill;
			btnInterpolateHidden.ECS900IdentificationControlString = "";
			btnInterpolateHidden.ECS900Moveable = false;
			btnInterpolateHidden.ECS900PasswordLockable = false;
			btnInterpolateHidden.ECS900Resizeable = false;
			btnInterpolateHidden.Location = new System.Drawing.Point(0, 68);
			btnInterpolateHidden.Margin = new Padding(0);
			btnInterpolateHidden.Name = "btnInterpolateHidden";
			btnInterpolateHidden.Size = new System.Drawing.Size(33, 33);
			btnInterpolateHidden.TabIndex = 2;
			btnInterpolateHidden.TestoPulsante = "hW";
			btnInterpolateHidden.ECS900Click += btnInterpolateHidden_Click;
			btnInterpolateHidden.Click += btnInterpolateHidden_Click;
			btnInterpretate.AutoSize = true;
			btnInterpretate.BackColor = Color.Black;
			btnInterpretate.BackgroundImageLayout = ImageLayout.None;
			btnInterpretate.ComandoDaEseguire = ECS900Pulsante.eComandiDaEseguire.FREE_CUSTOM_USE;
			btnInterpretate.DimensionePulsante = ECS900Pulsante.eDimensione.PICCOLO;
			btnInterpretate.Dock = DockStyle.Fill;
			btnInterpretate.ECS900IdentificationControlString = "";
			btnInterpretate.ECS900Moveable = false;
			btnInterpretate.ECS900PasswordLockable = false;
			btnInterpretate.ECS900Resizeable = false;
			btnInterpretate.Location = new System.Drawing.Point(0, 34);
			btnInterpretate.Margin = new Padding(0);
			btnInterpretate.Name = "btnInterpretate";
			btnInterpretate.Size = new System.Drawing.Size(33, 33);
			btnInterpretate.TabIndex = 1;
			btnInterpretate.TestoPulsante = "R";
			btnInterpretate.ECS900Click += btnInterpretate_Click;
			btnInterpretate.Click += btnInterpretate_Click;
			btnInterpolate.AutoSize = true;
			btnInterpolate.BackColor = Color.Black;
			btnInterpolate.BackgroundImageLayout = ImageLayout.None;
			btnInterpolate.ComandoDaEseguire = ECS900Pulsante.eComandiDaEseguire.FREE_CUSTOM_USE;
			btnInterpolate.DimensionePulsante = ECS900Pulsante.eDimensione.PICCOLO;
			btnInterpolate.Dock = DockStyle.Fill;
			btnInterpolate.ECS900IdentificationControlString = "";
			btnInterpolate.ECS900Moveable = false;
			btnInterpolate.ECS900PasswordLockable = false;
			btnInterpolate.ECS900Resizeable = false;
			btnInterpolate.Location = new System.Drawing.Point(0, 0);
			btnInterpolate.Margin = new Padding(0);
			btnInterpolate.Name = "btnInterpolate";
			btnInterpolate.Size = new System.Drawing.Size(33, 33);
			btnInterpolate.TabIndex = 0;
			btnInterpolate.TestoPulsante = "W";
			btnInterpolate.ECS900Click += btnInterpolate_Click;
			btnInterpolate.Click += btnInterpolate_Click;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			BackColor = Color.Black;
			BorderStyle = BorderStyle.FixedSingle;
			base.Controls.Add(tableLayoutPanel1);
			base.Name = "ECS900VisualizzazionePartProgram";
			base.Size = new System.Drawing.Size(640, 139);
			base.Load += ECS900VisualizzazionePartProgram_Load;
			tableLayoutPanel1.ResumeLayout(false);
			tableLayoutPanel2.ResumeLayout(false);
			tableLayoutPanel2.PerformLayout();
			ResumeLayout(false);
		}

		public void ECS900ImpostaSizeFont(float dFontSize)
		{
			MostraPP.ECS900ImpostaSizeFont(dFontSize);
			Font = new System.Drawing.Font("Microsoft Sans Serif", dFontSize * 0.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		}

		/// <summary>
		/// Aggiornamento dall'host: segue la linea in esecuzione nel modo scelto con W o R.
		/// </summary>
		public void Aggiorna()
		{
			MostraPP.ECS900AggiornaVisualizzazione(iTipoDiVisualizzazione);
		}

		private void ECS900VisualizzazionePartProgram_Load(object sender, EventArgs e)
		{
			this.Text = "FINESTRAVISUALIZZAPP";
			btnInterpolateHidden.Visible = false;
			btnInterpretateHidden.Visible = false;
			btnInterpolate.ForeColor = Color.Black;
			btnInterpolateHidden.ForeColor = Color.Black;
			btnInterpretate.ForeColor = Color.Black;
			btnInterpretateHidden.ForeColor = Color.Black;
		}

		private void btnInterpolate_Click(object sender, EventArgs e)
		{
			iTipoDiVisualizzazione = 0;
			MostraPP.ECS900AggiornaVisualizzazione(0);
		}

		private void btnInterpretate_Click(object sender, EventArgs e)
		{
			iTipoDiVisualizzazione = 1;
			MostraPP.ECS900AggiornaVisualizzazione(1);
		}

		private void btnInterpolateHidden_Click(object sender, EventArgs e)
		{
			iTipoDiVisualizzazione = 2;
			MostraPP.ECS900AggiornaVisualizzazione(2);
		}

		private void btnInterpretateHidden_Click(object sender, EventArgs e)
		{
			iTipoDiVisualizzazione = 3;
			MostraPP.ECS900AggiornaVisualizzazione(3);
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
