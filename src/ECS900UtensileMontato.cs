/*
 * A two-label field showing "T" and "1" whose click or double-click toggles an ECS900InfoTools bar
 * on the parent form. The same handler flips the shared Module1.mu between 1 and 2 and resizes
 * label2's font to match. Each constructor resets mu to 1.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Timers;

namespace QuabeLix
{
	//*****************************************************************************************************************************
	public class ECS900UtensileMontato : ECS900DoppiaLabel
	{
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Created lazily on the first click and reused afterward.
		/// </summary>
		private ECS900InfoTools pInfoTools;

		private int IDMessaggi;
		private CGestioneMessaggi Messaggi = new CGestioneMessaggi();
        /// <summary>
        /// Set in Load to en-US number format with zero decimal digits.
        /// </summary>
        private System.Globalization.NumberFormatInfo nfi;

		public ECS900UtensileMontato()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();

			//
			init_tool_vismode();
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// ECS900UtensileMontato
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "ECS900UtensileMontato";
			this.Size = new System.Drawing.Size(150, 26);
			this.Load += new System.EventHandler(this.ECS900UtensileMontato_Load);
			this.ECS900Click += new System.EventHandler(this.ECS900UtensileMontato_ECS900DoubleClick);
			this.ECS900DoubleClick += new System.EventHandler(this.ECS900UtensileMontato_ECS900DoubleClick);
			this.ResumeLayout(false);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing) { try { 
				if (components != null)
				{
					components.Dispose();
				}
			}
			finally { base.Dispose(true); } } else base.Dispose(false);
		}

		protected void init_tool_vismode()
		{
              // Module1.mu is shared state, and each new instance resets it to 1 so that the first
              // click switches to the 0.54 font factor.
              Module1.mu = 1;
		}

		private void ECS900UtensileMontato_Load(object sender, EventArgs e)
		{
			// Must run before the ECS900ReadMessage calls below, which use the returned ID.
			IDMessaggi = Messaggi.ECS900LoadMessages("ECS900", "VISUTEMONTATO");

			nfi = new CultureInfo("en-US", false).NumberFormat;

			nfi.NumberDecimalDigits = 0;

			//
			label1.Text = "T";
            label2.Text = "1";

			//
			ToolTip tt = new ToolTip();
			tt.AutoPopDelay = 5000;
			tt.InitialDelay = 1000;
			tt.ReshowDelay = 500;
			tt.ShowAlways = true;
			tt.BackColor = System.Drawing.Color.Black;
			tt.ForeColor = System.Drawing.Color.White;
            tt.SetToolTip(this.label1, Messaggi.ECS900ReadMessage(IDMessaggi, 2749));
            tt.SetToolTip(this.label2, Messaggi.ECS900ReadMessage(IDMessaggi, 2749));
		}

		/// <summary>
		/// Wired to both ECS900Click and ECS900DoubleClick.
		/// </summary>
		private void ECS900UtensileMontato_ECS900DoubleClick(object sender, EventArgs e)
		{
			//
			if (pInfoTools == null)
			{
				pInfoTools = new ECS900InfoTools();
				// Requires this control to sit on a form, because the bar is added to that form.
				this.FindForm().Controls.Add(pInfoTools);
				// The first click creates the bar and shows it. Later clicks toggle its
				// visibility.
				pInfoTools.Show();
				pInfoTools.BringToFront(); // sopra i controlli gia' presenti nella form
			}
			else
			{
				if (!pInfoTools.Visible)
				{
					pInfoTools.Show();
				}
				else
				{
					pInfoTools.Hide();
				}
			}

            // mu 1 switches to 2 with font factor 0.54. Any other value resets to 1 with
            // def_font_factor.
            if (Module1.mu == 1)
            {
                Module1.mu = 2;

                CUtility.ECS900ImpostaFont(this.label2, new System.Drawing.Font("OCRATTRegular", ECS900DoppiaLabel.get_font_size(this, 0.54), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))));
            }
            else
            {
                Module1.mu = 1;

                CUtility.ECS900ImpostaFont(this.label2, new System.Drawing.Font("OCRATTRegular", ECS900DoppiaLabel.get_font_size(this, ECS900DoppiaLabel.def_font_factor), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))));
            }
		}



	}
	//*****************************************************************************************************************************
}
