using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO.Ports;

namespace QuabeLix
{
	/// <summary>
	/// Descrizione di riepilogo per ECS900OrigineAttiva.
	/// </summary>
	public class ECS900OrigineAttiva : ECS900DoppiaLabel
	{
		private System.ComponentModel.Container components = null;

		private int IDMessaggi;
    	private CGestioneMessaggi Messaggi = new CGestioneMessaggi();
		
		private System.Globalization.CultureInfo MyCI;
        private System.Globalization.NumberFormatInfo nfi;

		private Control pfO;
		
		public ECS900OrigineAttiva() : base()
		{
			// Chiamata richiesta da Progettazione Windows Form.
			InitializeComponent();
		}

		/// <summary> 
		/// Pulire le risorse in uso.
		/// </summary>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				try
				{
					if(components != null)
					{
						components.Dispose();
					}
				}
				finally
				{
					base.Dispose( disposing );
				}
			}
			else
				base.Dispose ( disposing );
		}

		#region Codice generato da Progettazione componenti
		/// <summary> 
		/// Metodo necessario per il supporto della finestra di progettazione. Non modificare 
		/// il contenuto del metodo con l'editor di codice.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// ECS900OrigineAttiva
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "ECS900OrigineAttiva";
			this.Load += new System.EventHandler(this.ECS900OrigineAttiva_Load);
			this.ECS900DoubleClick += new System.EventHandler(this.ECS900OrigineAttiva_ECS900DoubleClick);
			this.ECS900Click += new System.EventHandler(this.ECS900OrigineAttiva_ECS900DoubleClick);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void ECS900OrigineAttiva_Load(object sender, System.EventArgs e)
		{
			// The handle from this load is what every later ECS900ReadMessage call in this control
			// reads from.
			IDMessaggi = Messaggi.ECS900LoadMessages("ECS900", "VISORIGINEATTIVA");
			
			this.label1.Text="O";
			this.label2.Text="1";
			
			MyCI = new System.Globalization.CultureInfo("en-US",false);
			nfi = MyCI.NumberFormat;
            nfi.NumberDecimalDigits = 0; 
						
			// One tooltip serves both halves of the label with the same text, so hovering either
			// part shows the same hint.
			ToolTip tTipOrigine = new ToolTip();
			tTipOrigine.AutoPopDelay = 5000;
            tTipOrigine.InitialDelay = 1000;
            tTipOrigine.ReshowDelay  = 500;
            tTipOrigine.ShowAlways   = true;
            tTipOrigine.BackColor    = Color.Black;
            tTipOrigine.ForeColor    = Color.White;
            
			tTipOrigine.SetToolTip(this.label1, Messaggi.ECS900ReadMessage(IDMessaggi, 2789));
			tTipOrigine.SetToolTip(this.label2, Messaggi.ECS900ReadMessage(IDMessaggi, 2789));
		}

		/// <summary>
		/// Both Click and DoubleClick are wired here, and each call flips the panel's visibility.
		/// </summary>
		private void ECS900OrigineAttiva_ECS900DoubleClick(object sender, EventArgs e)
		{
			// The panel is created only once and added to the hosting form, so it is not clipped
			// to this label. FindForm returns null when the label is not on a form, and Add would
			// then throw.
			if(pfO==null)
			{
              pfO = new ECS900InfoOrigini();
			  this.FindForm().Controls.Add(pfO);
			  // Nascosto dopo l'aggiunta (il Load ha gia' letto le impostazioni): il test sotto lo
			  // mostra a questo primo clic
			  pfO.Hide();
			}
			if (pfO.Visible != true)
			{
				// BringToFront keeps the panel above other controls already on the form.
				pfO.Show();
				pfO.BringToFront();
			}
			else
			{
				pfO.Hide();
			}
		}
	}
}
