/*
 * Shows the status word from Module1.statocnc as fourteen indicator labels in a 7-by-2 grid. The
 * labels are redrawn when the control loads and again on each call to Aggiorna.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace QuabeLix
{
	public partial class ECS900VisualizzaStatiCNC : UserControl
	{
		private TableLayoutPanel panelStatiCnc;
		private ECS900Label lbl14;
		private ECS900Label lbl13;
		private ECS900Label lbl12;
		private ECS900Label lbl11;
		private ECS900Label lbl10;
		private ECS900Label lbl9;
		private ECS900Label lbl8;
		private ECS900Label lbl7;
		private ECS900Label lbl6;
		private ECS900Label lbl5;
		private ECS900Label lbl4;
		private ECS900Label lbl3;
		private ECS900Label lbl2;
		private ECS900Label lbl1;

		private Container components = null;

		/// <summary>
		/// Holds the last status word that was read. Each refresh overwrites it, and only bits 0 to
		/// 13 are ever shown.
		/// </summary>
		private int StatoCNC;

		public ECS900VisualizzaStatiCNC()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.panelStatiCnc = new System.Windows.Forms.TableLayoutPanel();
			this.lbl14 = new QuabeLix.ECS900Label();
			this.lbl13 = new QuabeLix.ECS900Label();
			this.lbl12 = new QuabeLix.ECS900Label();
			this.lbl11 = new QuabeLix.ECS900Label();
			this.lbl10 = new QuabeLix.ECS900Label();
			this.lbl9 = new QuabeLix.ECS900Label();
			this.lbl8 = new QuabeLix.ECS900Label();
			this.lbl7 = new QuabeLix.ECS900Label();
			this.lbl6 = new QuabeLix.ECS900Label();
			this.lbl5 = new QuabeLix.ECS900Label();
			this.lbl4 = new QuabeLix.ECS900Label();
			this.lbl3 = new QuabeLix.ECS900Label();
			this.lbl2 = new QuabeLix.ECS900Label();
			this.lbl1 = new QuabeLix.ECS900Label();
			this.panelStatiCnc.SuspendLayout();
			this.SuspendLayout();
			this.panelStatiCnc.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
			this.panelStatiCnc.ColumnCount = 7;
			this.panelStatiCnc.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.28571f));
			this.panelStatiCnc.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.28571f));
			this.panelStatiCnc.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.28571f));
			this.panelStatiCnc.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.28571f));
			this.panelStatiCnc.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.28571f));
			this.panelStatiCnc.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.28571f));
			this.panelStatiCnc.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.28571f));
			this.panelStatiCnc.Controls.Add(this.lbl14, 6, 1);
			this.panelStatiCnc.Controls.Add(this.lbl13, 5, 1);
			this.panelStatiCnc.Controls.Add(this.lbl12, 4, 1);
			this.panelStatiCnc.Controls.Add(this.lbl11, 3, 1);
			this.panelStatiCnc.Controls.Add(this.lbl10, 2, 1);
			this.panelStatiCnc.Controls.Add(this.lbl9, 1, 1);
			this.panelStatiCnc.Controls.Add(this.lbl8, 0, 1);
			this.panelStatiCnc.Controls.Add(this.lbl7, 6, 0);
			this.panelStatiCnc.Controls.Add(this.lbl6, 5, 0);
			this.panelStatiCnc.Controls.Add(this.lbl5, 4, 0);
			this.panelStatiCnc.Controls.Add(this.lbl4, 3, 0);
			this.panelStatiCnc.Controls.Add(this.lbl3, 2, 0);
			this.panelStatiCnc.Controls.Add(this.lbl2, 1, 0);
			this.panelStatiCnc.Controls.Add(this.lbl1, 0, 0);
			this.panelStatiCnc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelStatiCnc.Location = new System.Drawing.Point(0, 0);
			this.panelStatiCnc.Name = "panelStatiCnc";
			this.panelStatiCnc.RowCount = 2;
			this.panelStatiCnc.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.panelStatiCnc.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.panelStatiCnc.Size = new System.Drawing.Size(719, 74);
			this.panelStatiCnc.TabIndex = 0;
			this.lbl14.BackColor = System.Drawing.Color.Black;
			this.lbl14.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbl14.Location = new System.Drawing.Point(616, 40);
			this.lbl14.Name = "lbl14";
			this.lbl14.Size = new System.Drawing.Size(99, 30);
			this.lbl14.TabIndex = 13;
			this.lbl13.BackColor = System.Drawing.Color.Black;
			this.lbl13.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbl13.Location = new System.Drawing.Point(514, 40);
			this.lbl13.Name = "lbl13";
			this.lbl13.Size = new System.Drawing.Size(95, 30);
			this.lbl13.TabIndex = 12;
			this.lbl12.BackColor = System.Drawing.Color.Black;
			this.lbl12.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbl12.Location = new System.Drawing.Point(412, 40);
			this.lbl12.Name = "lbl12";
			this.lbl12.Size = new System.Drawing.Size(95, 30);
			this.lbl12.TabIndex = 11;
			this.lbl11.BackColor = System.Drawing.Color.Black;
			this.lbl11.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbl11.Location = new System.Drawing.Point(310, 40);
			this.lbl11.Name = "lbl11";
			this.lbl11.Size = new System.Drawing.Size(95, 30);
			this.lbl11.TabIndex = 10;
			this.lbl10.BackColor = System.Drawing.Color.Black;
			this.lbl10.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbl10.Location = new System.Drawing.Point(208, 40);
			this.lbl10.Name = "lbl10";
			this.lbl10.Size = new System.Drawing.Size(95, 30);
			this.lbl10.TabIndex = 9;
			this.lbl9.BackColor = System.Drawing.Color.Black;
			this.lbl9.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbl9.Location = new System.Drawing.Point(106, 40);
			this.lbl9.Name = "lbl9";
			this.lbl9.Size = new System.Drawing.Size(95, 30);
			this.lbl9.TabIndex = 8;
			this.lbl8.BackColor = System.Drawing.Color.Black;
			this.lbl8.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbl8.Location = new System.Drawing.Point(4, 40);
			this.lbl8.Name = "lbl8";
			this.lbl8.Size = new System.Drawing.Size(95, 30);
			this.lbl8.TabIndex = 7;
			this.lbl7.BackColor = System.Drawing.Color.Black;
			this.lbl7.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbl7.Location = new System.Drawing.Point(616, 4);
			this.lbl7.Name = "lbl7";
			this.lbl7.Size = new System.Drawing.Size(99, 29);
			this.lbl7.TabIndex = 6;
			this.lbl6.BackColor = System.Drawing.Color.Black;
			this.lbl6.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbl6.Location = new System.Drawing.Point(514, 4);
			this.lbl6.Name = "lbl6";
			this.lbl6.Size = new System.Drawing.Size(95, 29);
			this.lbl6.TabIndex = 5;
			this.lbl5.BackColor = System.Drawing.Color.Black;
			this.lbl5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbl5.Location = new System.Drawing.Point(412, 4);
			this.lbl5.Name = "lbl5";
			this.lbl5.Size = new System.Drawing.Size(95, 29);
			this.lbl5.TabIndex = 4;
			this.lbl4.BackColor = System.Drawing.Color.Black;
			this.lbl4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbl4.Location = new System.Drawing.Point(310, 4);
			this.lbl4.Name = "lbl4";
			this.lbl4.Size = new System.Drawing.Size(95, 29);
			this.lbl4.TabIndex = 3;
			this.lbl3.BackColor = System.Drawing.Color.Black;
			this.lbl3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbl3.Location = new System.Drawing.Point(208, 4);
			this.lbl3.Name = "lbl3";
			this.lbl3.Size = new System.Drawing.Size(95, 29);
			this.lbl3.TabIndex = 2;
			this.lbl2.BackColor = System.Drawing.Color.Black;
			this.lbl2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbl2.Location = new System.Drawing.Point(106, 4);
			this.lbl2.Name = "lbl2";
			this.lbl2.Size = new System.Drawing.Size(95, 29);
			this.lbl2.TabIndex = 1;
			this.lbl1.BackColor = System.Drawing.Color.Black;
			this.lbl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbl1.Location = new System.Drawing.Point(4, 4);
			this.lbl1.Name = "lbl1";
			this.lbl1.Size = new System.Drawing.Size(95, 29);
			this.lbl1.TabIndex = 0;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panelStatiCnc);
			this.Name = "ECS900VisualizzaStatiCNC";
			this.Size = new System.Drawing.Size(719, 74);
			this.Load += new System.EventHandler(this.ECS900VisualizzaStatiCNC_Load);
			this.panelStatiCnc.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// This is the public refresh entry point. It runs the same routine the Load handler uses.
		/// </summary>
		[Category("ECS900")]
		public void Aggiorna()
		{
			AggiornamentoStatoCnc();
		}

		/// <summary>
		/// Legge la parola di stato del CNC e mostra ogni bit, da lbl1 (bit 0) a lbl14 (bit 13):
		/// acceso in verde, spento in grigio. Il codice non da' nomi ai bit: ogni etichetta porta il
		/// numero del suo.
		/// </summary>
		private void AggiornamentoStatoCnc()
		{
			// The array order decides which bit each label shows: index i shows bit i. So lbl1
			// (column 0, row 0) is bit 0 and lbl8 (column 0, row 1) is bit 7.
			ECS900Label[] Etichette = { lbl1, lbl2, lbl3, lbl4, lbl5, lbl6, lbl7, lbl8, lbl9, lbl10, lbl11, lbl12, lbl13, lbl14 };
			StatoCNC = (int)Module1.statocnc();
			for (int i = 0; i < Etichette.Length; i++)
			{
				Etichette[i].label1.Text = "BIT " + i.ToString();
				// For example, a word of 5 (binary 101) shows BIT 0 and BIT 2 in lime and the
				// other twelve in gray.
				Etichette[i].label1.ForeColor = ((StatoCNC & (1 << i)) != 0) ? Color.Lime : Color.DimGray;
			}
		}

		private void ECS900VisualizzaStatiCNC_Load(object sender, EventArgs e)
		{
			AggiornamentoStatoCnc();
		}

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
	}
}
