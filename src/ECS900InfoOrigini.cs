/*
 * Shows a strip of four command buttons for origins, each given its machine command through
 * ComandoDaEseguire. On Load it reads its caption from the INFOORIGINI message set, disables the
 * origin-form button and hands the containing form to all four buttons. A click on any of three
 * buttons hides the strip, and their mouse-downs go to the base control's handler. Whenever it
 * becomes visible, the strip brings itself to the front.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO.Ports;

namespace QuabeLix
{
	/// <summary>
	/// Descrizione di riepilogo per ECS900InfoOrigini.
	/// </summary>
	public partial class ECS900InfoOrigini : ECS900UserControl
	{
		private ECS900Pulsante btnMostraOrigini;
		private System.Windows.Forms.Timer timer1;
		private ECS900Pulsante btnModificaOrigini;
		private ECS900Pulsante btnFormaOrigini;
		private ECS900Pulsante btnMostraOrigineAttuale;
		private System.ComponentModel.IContainer components;

		private int IDMessaggi; 
    	private CGestioneMessaggi Messaggi = new CGestioneMessaggi();

		public ECS900InfoOrigini() : base()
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
			this.components = new System.ComponentModel.Container();
			this.btnMostraOrigini = new QuabeLix.ECS900Pulsante();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.btnModificaOrigini = new QuabeLix.ECS900Pulsante();
			this.btnFormaOrigini = new QuabeLix.ECS900Pulsante();
			this.btnMostraOrigineAttuale = new QuabeLix.ECS900Pulsante();
			this.SuspendLayout();
			// 
			// btnMostraOrigini
			// 
			this.btnMostraOrigini.AutoSize = true;
			this.btnMostraOrigini.BackColor = System.Drawing.Color.Black;
			this.btnMostraOrigini.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnMostraOrigini.ComandoDaEseguire = ECS900Pulsante.eComandiDaEseguire.ORIGVIEW_ALL_MCODE;
			this.btnMostraOrigini.DimensionePulsante = ECS900Pulsante.eDimensione.NORMALE;
			this.btnMostraOrigini.ECS900IdentificationControlString = "";
			this.btnMostraOrigini.ECS900Moveable = false;
			this.btnMostraOrigini.ECS900PasswordLockable = false;
			this.btnMostraOrigini.ECS900Resizeable = false;
			this.btnMostraOrigini.ForeColor = System.Drawing.Color.Black;
			this.btnMostraOrigini.Location = new System.Drawing.Point(209, 0);
			this.btnMostraOrigini.Margin = new System.Windows.Forms.Padding(0);
			this.btnMostraOrigini.Name = "btnMostraOrigini";
			this.btnMostraOrigini.Size = new System.Drawing.Size(70, 67);
			this.btnMostraOrigini.TabIndex = 164;
			this.btnMostraOrigini.TestoPulsante = null;
			this.btnMostraOrigini.ECS900Click += new System.EventHandler(this.btn_ECS900Click);
			this.btnMostraOrigini.ECS900MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_MouseDown);
			this.btnMostraOrigini.ECS900MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_MouseUp);
			//
			// timer1
			//
			this.timer1.Enabled = true;
			this.timer1.Interval = 500;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// btnModificaOrigini
			// 
			this.btnModificaOrigini.AutoSize = true;
			this.btnModificaOrigini.BackColor = System.Drawing.Color.Black;
			this.btnModificaOrigini.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnModificaOrigini.ComandoDaEseguire = ECS900Pulsante.eComandiDaEseguire.ORIGMODIFY_MCODE;
			this.btnModificaOrigini.DimensionePulsante = ECS900Pulsante.eDimensione.NORMALE;
			this.btnModificaOrigini.ECS900IdentificationControlString = "";
			this.btnModificaOrigini.ECS900Moveable = false;
			this.btnModificaOrigini.ECS900PasswordLockable = false;
			this.btnModificaOrigini.ECS900Resizeable = false;
			this.btnModificaOrigini.ForeColor = System.Drawing.Color.Black;
			this.btnModificaOrigini.Location = new System.Drawing.Point(69, 0);
			this.btnModificaOrigini.Margin = new System.Windows.Forms.Padding(0);
			this.btnModificaOrigini.Name = "btnModificaOrigini";
			this.btnModificaOrigini.Size = new System.Drawing.Size(70, 67);
			this.btnModificaOrigini.TabIndex = 165;
			this.btnModificaOrigini.TestoPulsante = null;
			this.btnModificaOrigini.ECS900Click += new System.EventHandler(this.btn_ECS900Click);
			this.btnModificaOrigini.ECS900MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_MouseDown);
			this.btnModificaOrigini.ECS900MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_MouseUp);
			// 
			// btnFormaOrigini
			// 
			this.btnFormaOrigini.AutoSize = true;
			this.btnFormaOrigini.BackColor = System.Drawing.Color.Black;
			this.btnFormaOrigini.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnFormaOrigini.ComandoDaEseguire = ECS900Pulsante.eComandiDaEseguire.ORIGFORM_MCODE;
			this.btnFormaOrigini.DimensionePulsante = ECS900Pulsante.eDimensione.NORMALE;
			this.btnFormaOrigini.ECS900IdentificationControlString = "";
			this.btnFormaOrigini.ECS900Moveable = false;
			this.btnFormaOrigini.ECS900PasswordLockable = false;
			this.btnFormaOrigini.ECS900Resizeable = false;
			this.btnFormaOrigini.ForeColor = System.Drawing.Color.Black;
			this.btnFormaOrigini.Location = new System.Drawing.Point(139, 0);
			this.btnFormaOrigini.Margin = new System.Windows.Forms.Padding(0);
			this.btnFormaOrigini.Name = "btnFormaOrigini";
			this.btnFormaOrigini.Size = new System.Drawing.Size(70, 67);
			this.btnFormaOrigini.TabIndex = 166;
			this.btnFormaOrigini.TestoPulsante = null;
			this.btnFormaOrigini.ECS900Click += new System.EventHandler(this.btn_ECS900Click);
			this.btnFormaOrigini.ECS900MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_MouseDown);
			this.btnFormaOrigini.ECS900MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_MouseUp);
			// 
			// btnMostraOrigineAttuale
			// 
			this.btnMostraOrigineAttuale.AutoSize = true;
			this.btnMostraOrigineAttuale.BackColor = System.Drawing.Color.Black;
			this.btnMostraOrigineAttuale.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnMostraOrigineAttuale.ComandoDaEseguire = ECS900Pulsante.eComandiDaEseguire.ORIGVIEW_ACTIVE_MCODE;
			this.btnMostraOrigineAttuale.DimensionePulsante = ECS900Pulsante.eDimensione.NORMALE;
			this.btnMostraOrigineAttuale.ECS900IdentificationControlString = "";
			this.btnMostraOrigineAttuale.ECS900Moveable = false;
			this.btnMostraOrigineAttuale.ECS900PasswordLockable = false;
			this.btnMostraOrigineAttuale.ECS900Resizeable = false;
			this.btnMostraOrigineAttuale.ForeColor = System.Drawing.Color.Black;
			this.btnMostraOrigineAttuale.Location = new System.Drawing.Point(-1, 0);
			this.btnMostraOrigineAttuale.Margin = new System.Windows.Forms.Padding(0);
			this.btnMostraOrigineAttuale.Name = "btnMostraOrigineAttuale";
			this.btnMostraOrigineAttuale.Size = new System.Drawing.Size(70, 67);
			this.btnMostraOrigineAttuale.TabIndex = 167;
			this.btnMostraOrigineAttuale.TestoPulsante = null;
			// 
			// ECS900InfoOrigini
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.BackColor = System.Drawing.Color.Black;
			this.Controls.Add(this.btnMostraOrigineAttuale);
			this.Controls.Add(this.btnFormaOrigini);
			this.Controls.Add(this.btnModificaOrigini);
			this.Controls.Add(this.btnMostraOrigini);
			this.ECS900IdentificationControlString = "ORIGINS_INFO_BUTTONS";
			this.ECS900Moveable = true;
			this.ECS900PasswordLockable = true;
			this.ECS900Resizeable = true;
			this.Name = "ECS900InfoOrigini";
			this.Size = new System.Drawing.Size(356, 70);
			this.Load += new System.EventHandler(this.ECS900InfoOrigini_Load);
			this.VisibleChanged += new System.EventHandler(this.ECS900InfoOrigini_VisibleChanged);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// FindForm returns null while the control is not yet on a form, so this handler depends on
		/// the strip having been added to a form before it loads.
		/// </summary>
		private void ECS900InfoOrigini_Load(object sender, System.EventArgs e)
		{
			// IDMessaggi is the handle every later ECS900ReadMessage call needs, so loading the
			// set must come first; message 2801 gives the caption.
			IDMessaggi = Messaggi.ECS900LoadMessages("ECS900", "INFOORIGINI");

			this.Text = Messaggi.ECS900ReadMessage(IDMessaggi, 2801);
			// Nothing in this class enables this button again, and timer1_Tick is empty, so it
			// stays disabled after Load.
			this.btnFormaOrigini.Enabled = false;
			this.btnFormaOrigini.ECS900AltroFormAppoggioControllo(this.FindForm());
			this.btnModificaOrigini.ECS900AltroFormAppoggioControllo(this.FindForm());
			this.btnMostraOrigineAttuale.ECS900AltroFormAppoggioControllo(this.FindForm());
			this.btnMostraOrigini.ECS900AltroFormAppoggioControllo(this.FindForm());
		}

		#region "Eventi"
		/// <summary>
		/// Wired only to the show-all, modify and form buttons; the current-origin button has no
		/// click handler here, so clicking it leaves the strip open.
		/// </summary>
		private void btn_ECS900Click(object sender, System.EventArgs e)
		{ this.Hide(); }

		/// <summary>
		/// Raised on both show and hide; only the show case raises the strip above its siblings and
		/// writes a debug line.
		/// </summary>
		private void ECS900InfoOrigini_VisibleChanged(object sender, EventArgs e)
		{
			if (this.Visible == true)
			{
				this.BringToFront();
				ECS900DebugConsole.ECS900ConsoleDebugWriteLine("Oggetto " + this.Name + " ha richiesto il BringToFront()");
			}
		}
		#endregion

		private void btn_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			ECS900UserControl_MouseDown(sender,e);
		}

		private void btn_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
		}

		/// <summary>
		/// Nessuno stato da aggiornare: il pulsante delle forme origini resta disabilitato.
		/// </summary>
		private void timer1_Tick(object sender, System.EventArgs e)
		{
		}
	}
}
