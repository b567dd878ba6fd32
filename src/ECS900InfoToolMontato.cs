/*
 * A movable, resizable grid panel of five tool displays: active corrector, radius and length in
 * the first column, and quadrant and second length in the second. It refreshes all five every 500
 * ms. Load records the second column's designed share and a full width of 322. While
 * Module1.TipoUtensileAttuale is 0, the second column is collapsed to zero. Mouse-downs on three
 * children are forwarded to the base ECS900UserControl handler.
 */
using System;
using System.Windows.Forms;
using System.Runtime.ExceptionServices;
using System.Security;
using System.Drawing;

namespace QuabeLix
{
	public partial class ECS900InfoToolMontato : ECS900UserControl
	{
		private ECS900LunghezzaUtensileMontato lblLunghezzaUtensile;
		private ECS900RaggioUtensileMontato lblRaggioUtensile;
		private ECS900CorrettoreAttivo CorrettoreAttivo;
		private System.Windows.Forms.Timer timer1;
		private TableLayoutPanel tableLayoutPanel1;
		private ECS900LunghezzaUtensileMontato lblSecondaLunghezzaUtensile;
		private ECS900QuadranteUtensileMontato lblQuadrante;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Percent share of the second column (50) as designed, captured at Load and restored when
		/// the tool type is nonzero.
		/// </summary>
		private float LarghezzaColonna1;
		private short LarghezzaControllo;

		public ECS900InfoToolMontato()
		{
			bool inizializzato = false;
			try
			{
				this.InitializeComponent();
				inizializzato = true;
			}
			finally
			{
				// Disposes the partly built control if InitializeComponent throws.
				if (!inizializzato)
				{
					this.Dispose(true);
				}
			}
		}

		private void DisposeComponents()
		{
			if (this.components != null)
			{
				this.components.Dispose();
			}
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.lblLunghezzaUtensile = new ECS900LunghezzaUtensileMontato();
			this.lblRaggioUtensile = new ECS900RaggioUtensileMontato();
			this.CorrettoreAttivo = new ECS900CorrettoreAttivo();
			this.tableLayoutPanel1 = new TableLayoutPanel();
			this.lblSecondaLunghezzaUtensile = new ECS900LunghezzaUtensileMontato();
			this.lblQuadrante = new ECS900QuadranteUtensileMontato();
			this.tableLayoutPanel1.SuspendLayout();
			base.SuspendLayout();
			this.timer1.Enabled = true;
			this.timer1.Interval = 500;
			this.timer1.Tick += new EventHandler(this.timer1_Tick);
			this.lblLunghezzaUtensile.BackColor = Color.Black;
			this.lblLunghezzaUtensile.Dock = DockStyle.Fill;
			this.lblLunghezzaUtensile.Location = new Point(3, 51);
			this.lblLunghezzaUtensile.Name = "lblLunghezzaUtensile";
			this.lblLunghezzaUtensile.Size = new Size(155, 18);
			this.lblLunghezzaUtensile.TabIndex = 158;
			this.lblLunghezzaUtensile.TipoLunghezza = ECS900LunghezzaUtensileMontato.eTipoLunghezza.LUNGHEZZAUTENSILE;
			this.lblLunghezzaUtensile.ECS900MouseDown += new MouseEventHandler(this.Click_ECS900MouseDown);
			this.lblLunghezzaUtensile.MouseDown += new MouseEventHandler(this.Click_MouseDown);
			this.lblRaggioUtensile.BackColor = Color.Black;
			this.lblRaggioUtensile.Dock = DockStyle.Fill;
			this.lblRaggioUtensile.Location = new Point(3, 27);
			this.lblRaggioUtensile.Name = "lblRaggioUtensile";
			this.lblRaggioUtensile.Size = new Size(155, 18);
			this.lblRaggioUtensile.TabIndex = 157;
			this.lblRaggioUtensile.ECS900MouseDown += new MouseEventHandler(this.Click_ECS900MouseDown);
			this.lblRaggioUtensile.MouseDown += new MouseEventHandler(this.Click_MouseDown);
			this.CorrettoreAttivo.BackColor = Color.Black;
			this.CorrettoreAttivo.Dock = DockStyle.Fill;
			this.CorrettoreAttivo.Location = new Point(3, 3);
			this.CorrettoreAttivo.Name = "CorrettoreAttivo";
			this.CorrettoreAttivo.Size = new Size(155, 18);
			this.CorrettoreAttivo.TabIndex = 156;
			this.CorrettoreAttivo.ECS900MouseDown += new MouseEventHandler(this.Click_ECS900MouseDown);
			this.CorrettoreAttivo.MouseDown += new MouseEventHandler(this.Click_MouseDown);
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
			this.tableLayoutPanel1.Controls.Add(this.CorrettoreAttivo, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.lblLunghezzaUtensile, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.lblRaggioUtensile, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.lblSecondaLunghezzaUtensile, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.lblQuadrante, 1, 1);
			this.tableLayoutPanel1.Dock = DockStyle.Fill;
			this.tableLayoutPanel1.Location = new Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 4;
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33332f));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33334f));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33334f));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.Size = new Size(322, 73);
			this.tableLayoutPanel1.TabIndex = 159;
			this.lblSecondaLunghezzaUtensile.BackColor = Color.Black;
			this.lblSecondaLunghezzaUtensile.Dock = DockStyle.Fill;
			this.lblSecondaLunghezzaUtensile.Location = new Point(164, 51);
			this.lblSecondaLunghezzaUtensile.Name = "lblSecondaLunghezzaUtensile";
			this.lblSecondaLunghezzaUtensile.Size = new Size(155, 18);
			this.lblSecondaLunghezzaUtensile.TabIndex = 159;
			this.lblSecondaLunghezzaUtensile.TipoLunghezza = ECS900LunghezzaUtensileMontato.eTipoLunghezza.SECONDALUNGHEZZAUTENSILE;
			this.lblQuadrante.BackColor = Color.Black;
			this.lblQuadrante.Dock = DockStyle.Fill;
			this.lblQuadrante.Location = new Point(164, 27);
			this.lblQuadrante.Name = "lblQuadrante";
			this.lblQuadrante.Size = new Size(155, 18);
			this.lblQuadrante.TabIndex = 160;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.Black;
			base.BorderStyle = BorderStyle.Fixed3D;
			base.Controls.Add(this.tableLayoutPanel1);
			this.ECS900IdentificationControlString = "TOOL_INFO";
			this.ECS900Moveable = true;
			this.ECS900Resizeable = true;
			base.Name = "ECS900InfoToolMontato";
			base.Size = new Size(322, 73);
			base.Load += new EventHandler(this.ECS900InfoToolMontato_Load);
			this.tableLayoutPanel1.ResumeLayout(false);
			base.ResumeLayout(false);
		}

		/// <summary>
		/// Both branches set the full width, and only the second column's share changes. So with
		/// type 0, Load first halves the width to 161, and the first tick restores 322 with the
		/// first column filling it.
		/// </summary>
		private void timer1_Tick(object sender, EventArgs e)
		{
			// These styles use SizeType.Percent, so Width values are percentages, not pixels.
			TableLayoutColumnStyleCollection colonne = this.tableLayoutPanel1.ColumnStyles;
			if (this.RilevamentoTipoUtensileAttuale() != 0)
			{
				colonne[1].Width = this.LarghezzaColonna1;
				base.Width = this.LarghezzaControllo;
			}
			else
			{
				colonne[1].Width = 0f;
				base.Width = this.LarghezzaControllo;
			}
			this.lblLunghezzaUtensile.Aggiorna();
			this.lblSecondaLunghezzaUtensile.Aggiorna();
			this.lblRaggioUtensile.Aggiorna();
			this.CorrettoreAttivo.Aggiorna();
			this.lblQuadrante.Aggiorna();
		}

		private void ECS900InfoToolMontato_Load(object sender, EventArgs e)
		{
			TableLayoutColumnStyleCollection colonne = this.tableLayoutPanel1.ColumnStyles;
			this.LarghezzaColonna1 = colonne[1].Width;
			this.LarghezzaControllo = 322;
			if (this.RilevamentoTipoUtensileAttuale() == 0)
			{
				colonne[1].Width = 0f;
				base.Width = this.LarghezzaControllo / 2;
			}
		}

		/// <summary>
		/// Legge dal CNC il tipo dell'utensile montato: 0 = senza seconda lunghezza e quadrante.
		/// </summary>
		private int RilevamentoTipoUtensileAttuale()
		{
			return Module1.TipoUtensileAttuale;
		}

		/// <summary>
		/// Both event kinds are routed to the same base handler, so a press on a child is handled
		/// as a press on this control.
		/// </summary>
		private void Click_MouseDown(object sender, MouseEventArgs e)
		{
			this.ECS900UserControl_MouseDown(sender, e);
		}

		private void Click_ECS900MouseDown(object sender, MouseEventArgs e)
		{
			this.ECS900UserControl_MouseDown(sender, e);
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// The finally block makes the base disposal run even if disposing the timer's
				// container throws.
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
	}
}
