/*
 * A black host control whose Aggiorna call passes its visibility to Module1.StatisticsShow and
 * then calls Module1.StatisticsRun.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace QuabeLix
{
	public class ECS900VisualizzaStatistiche : UserControl
	{
		private Container components = null;

		public ECS900VisualizzaStatistiche()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			base.SuspendLayout();
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			base.BackColor = System.Drawing.Color.Black;
			base.ForeColor = System.Drawing.Color.WhiteSmoke;
			base.Name = "ECS900VisualizzaStatistiche";
			base.Size = new System.Drawing.Size(1000, 176);
			base.Load += new System.EventHandler(this.ECS900VisualizzaStatistiche_Load);
			base.ResumeLayout(false);
		}

		public void Aggiorna()
		{
			// Any exception from either call is caught and ignored, so the caller is never told
			// that a refresh failed.
			try
			{
				// Visible is sent as 1 or 0.
				Module1.StatisticsShow(Visible ? 1 : 0);
				Module1.StatisticsRun();
			}
			catch (Exception)
			{
			}
		}

		private void ECS900VisualizzaStatistiche_Load(object sender, EventArgs e)
		{
			base.Text = "FINESTRASTATISTICHE";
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
