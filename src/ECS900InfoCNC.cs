/*
 * A black picture-box control that, once loaded, polls every 500 ms to decide whether to pop up
 * the list of items to reposition, and also hands out a tool-info control and thin wrappers over
 * Module1 calls. The list must first be created with
 * ECS900VisualizzaListaOrganiDaRiposizionare(true). Aggiorna acts only while that list exists and
 * is hidden. PrecedenteNumeroOrganiDaRiposizionare remembers the last count shown, so the list
 * reappears only when the count drops or GesFormAutomatici returns 150.
 */
using System;
using System.Windows.Forms;
using System.Runtime.ExceptionServices;
using System.Security;
using System.Drawing;

namespace QuabeLix
{
	public partial class ECS900InfoCNC : UserControl{

		private PictureBox pictureBox1;
		private System.Windows.Forms.Timer timer1;
		private System.ComponentModel.IContainer components;
		private int IDMessaggi;
		private CGestioneMessaggi Messaggi;
		private Form pfRTG;
		private ECS900InfoToolMontato pfTool;
		private ECS900ListaOrganiDaRiposizionare pfRip;
		private short PrecedenteNumeroOrganiDaRiposizionare;
		/// <summary>
		/// Static, so it is shared by every instance, and each constructor call sets it back to 1.
		/// </summary>
		private static ECS900Def.LivelliDiProtezione m_iLivelloDiSicurezzaAttivo;

		public ECS900InfoCNC()
		{
			bool inizializzato = false;
			try
			{
				this.InitializeComponent();
				ECS900InfoCNC.m_iLivelloDiSicurezzaAttivo = (ECS900Def.LivelliDiProtezione)1;
				// Any positive count below 101 passes the drop test in Aggiorna, so the first
				// non-empty list is shown.
				this.PrecedenteNumeroOrganiDaRiposizionare = 101;
				this.Messaggi = new CGestioneMessaggi();
				this.IDMessaggi = this.Messaggi.ECS900LoadMessages("ECS900", "INFOCNC");
				inizializzato = true;
			}
			finally
			{
				// If InitializeComponent or message loading throws, the flag stays false and the
				// partly built control is disposed before the exception propagates.
				if (!inizializzato)
				{
					base.Dispose(true);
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

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(ECS900InfoCNC));
			this.pictureBox1 = new PictureBox();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)this.pictureBox1).BeginInit();
			base.SuspendLayout();
			this.pictureBox1.BackColor = Color.Black;
			this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pictureBox1.Image = (Image)componentResourceManager.GetObject("pictureBox1.Image");
			this.pictureBox1.Location = new Point(0, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new Size(69, 71);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = Color.Black;
			base.Controls.Add(this.pictureBox1);
			base.Name = "ECS900InfoCNC";
			base.Size = new System.Drawing.Size(69, 71);
			base.Load += new System.EventHandler(this.ECS900InfoCNC_Load);
			((System.ComponentModel.ISupportInitialize)this.pictureBox1).EndInit();
			base.ResumeLayout(false);
		} 

		/// <summary>
		/// Avvia il timer che ogni 500 ms chiama Aggiorna.
		/// </summary>
		private void ECS900InfoCNC_Load(object sender, EventArgs e)
		{
			// The timer starts in Load, not the constructor, so ticks begin only after the control
			// is loaded.
			this.timer1.Interval = 500;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			this.timer1.Enabled = true;
		}

		private void timer1_Tick(object sender, EventArgs e)
		{
			this.Aggiorna();
		}

		[System.ComponentModel.Category("ECS900")]
		public ECS900InfoToolMontato ECS900VisualizzaInfoToolMontato(double fOpacity)
		{
			// Built lazily, and the same instance is returned on later calls.
			if (this.pfTool == null)
			{
				this.pfTool = new ECS900InfoToolMontato();
			}
			this.pfTool.Visible = true;
			return this.pfTool;
		}


		[System.ComponentModel.Category("ECS900")]
		public void ECS900VisualizzaListaOrganiDaRiposizionare(bool Stato)
		{
			// True only creates the list without showing it, and Aggiorna does the showing; false
			// closes it and resets the sentinel.
			if (Stato)
			{
				if (this.pfRip == null)
				{
					this.pfRip = new ECS900ListaOrganiDaRiposizionare();
				}
				return;
			}
			if (this.pfRip != null)
			{
				this.pfRip.Close();
				this.PrecedenteNumeroOrganiDaRiposizionare = 101;
				this.pfRip = null;
			}
		}

		[System.ComponentModel.Category("ECS900")]
		public void Aggiorna()
		{
			// A visible list is not refilled, so no further checks run until it is hidden again.
			if (this.pfRip != null && !this.pfRip.Visible)
			{
				short numeroOrgani = this.pfRip.CompilaListaOrganiDaRiposizionare();
				// With a previous count of 5, a new count of 3 shows the list and stores 3, while
				// 5 shows it only if GesFormAutomatici returns 150; zero never shows it.
				if (numeroOrgani > 0 && ((numeroOrgani < this.PrecedenteNumeroOrganiDaRiposizionare) || (Module1.GesFormAutomatici() == 150)))
				{
					this.PrecedenteNumeroOrganiDaRiposizionare = numeroOrgani;
					this.pfRip.Show(this);
				}
			}
		}

		/// <summary>
		/// The pointers go straight to Module1, and the caller must keep them valid for the call.
		/// </summary>
		public unsafe int ECS900EcsFind(sbyte* FilePathName, int* OffsetName)
		{
			return (int)Module1.EcsFind(FilePathName, OffsetName);
		}

		public unsafe int ECS900FmtStsCnc(ushort* BitAssiHold, ushort* BitAssiRetract)
		{
			return (int)Module1.FmtStsCnc(BitAssiHold, BitAssiRetract);
		}

		public short ECS900GesFormAutomatici()
		{
			return Module1.GesFormAutomatici();
		}

		public ushort ECS900GetTipoModoRicerca()
		{
			return Module1.GetTipoModRicerca();
		}

	}
}
