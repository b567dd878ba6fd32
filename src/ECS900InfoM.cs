/*
 * Hosts an M-function display that fills a small movable, resizable panel and keeps it current. A
 * 500 ms timer, enabled as soon as InitializeComponent runs, calls the display's Aggiorna on each
 * tick. Mouse-down events raised by the display are passed on to the base control's mouse-down
 * handling.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;
using System.Security.Cryptography; 

namespace QuabeLix
{
	/// <summary>
	/// Descrizione di riepilogo per ECS900InfoM.
	/// </summary>
	public class ECS900InfoM : ECS900UserControl
	{
		private ECS900VisualizzazioniFunzioniM ECS900VisualizzazioniFunzioniM1;
		private System.Windows.Forms.Timer timer1;
		private System.ComponentModel.IContainer components;

		public ECS900InfoM() : base()
		{
			// Chiamata richiesta da Progettazione Windows Form.
			InitializeComponent();
		}

		/// <summary> 
		/// Pulire le risorse in uso.
		/// </summary>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			// The container, which owns timer1, is released only on explicit disposal;
			// base.Dispose sits in finally so it still runs if releasing the components throws.
			if( disposing )
			{
				try
				{
					if ( components != null) 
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
			this.components = new System.ComponentModel.Container();
			this.ECS900VisualizzazioniFunzioniM1 = new QuabeLix.ECS900VisualizzazioniFunzioniM();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// ECS900VisualizzazioniFunzioniM1
			// 
			this.ECS900VisualizzazioniFunzioniM1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ECS900VisualizzazioniFunzioniM1.ECS900IdentificationControlString = "";
			this.ECS900VisualizzazioniFunzioniM1.ECS900Moveable = false;
			this.ECS900VisualizzazioniFunzioniM1.ECS900PasswordLockable = false;
			this.ECS900VisualizzazioniFunzioniM1.ECS900Resizeable = false;
			this.ECS900VisualizzazioniFunzioniM1.Location = new System.Drawing.Point(0, 0);
			this.ECS900VisualizzazioniFunzioniM1.Name = "ECS900VisualizzazioniFunzioniM1";
			this.ECS900VisualizzazioniFunzioniM1.Size = new System.Drawing.Size(196, 30);
			this.ECS900VisualizzazioniFunzioniM1.TabIndex = 164;
			this.ECS900VisualizzazioniFunzioniM1.ECS900MouseDown += new System.Windows.Forms.MouseEventHandler(this.ECS900VisualizzazioniFunzioniM1_ECS900MouseDown);
			//
			// timer1
			//
			this.timer1.Enabled = true;
			this.timer1.Interval = 500;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// ECS900InfoM
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.Controls.Add(this.ECS900VisualizzazioniFunzioniM1);
			this.ECS900IdentificationControlString = "M_FUNCTION_INFO";
			this.ECS900Moveable = true;
			this.ECS900Resizeable = true;
			this.Name = "ECS900InfoM";
			this.Size = new System.Drawing.Size(196, 30);
			this.ResumeLayout(false);

		}
		#endregion

		#region "Eventi"

		private void Uscita_ECS900Click(object sender, System.EventArgs e)
		{ this.Hide(); }

		/// <summary>
		/// A Windows Forms timer ticks on the UI thread, so the child's labels can be rewritten
		/// here directly; each tick rereads the current values.
		/// </summary>
		private void timer1_Tick(object sender, EventArgs e)
		{
			ECS900VisualizzazioniFunzioniM1.Aggiorna();
		}
		
		#endregion

		/// <summary>
		/// The child is docked to fill the whole control, so a press anywhere lands on it; without
		/// this forwarding the base handler would never see it.
		/// </summary>
		private void ECS900VisualizzazioniFunzioniM1_ECS900MouseDown(object sender, MouseEventArgs e)
		{
			ECS900UserControl_MouseDown(sender,e);
		}
	}
}
