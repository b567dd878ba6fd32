/*
 * Base window that stores its placement and behaviour flags in the configuration file through
 * CWinvisConfigFile, keyed by ECS900IdentificationControlString. Its permission checks compare the
 * operator's current password level with a per-function level kept in the same file. On Load the
 * settings are read, applied and snapshotted; visibility changes and edit-mode moves and resizes
 * write them back. A middle click or Alt+F12 toggles an edit mode that lays a sizable companion
 * window (FormTemp) over this one: dragging it moves this form, resizing it resizes this form, and
 * releasing the mouse saves the result. The read and write routines share the
 * InterbloccoLetturaScrittura flag, so property changes made while reading do not cause writes
 * through the Resize and VisibleChanged handlers.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Schema;
using System.Windows.Forms.Layout;

#endregion

namespace QuabeLix
{
	public partial class ECS900Form : Form
	{
		private IContainer components;
		/// <summary>
		/// Key of this window's entry in the configuration file; when it is empty, Load skips
		/// reading and the parameterless permission check falls back to the form Name.
		/// </summary>
		private string m_IdentificationControlString;
		private bool m_Resizeable;
		private bool m_Moveable;
		private bool m_PasswordLockable;
		/// <summary>
		/// Bounds the window had just before a right click swapped in the loaded bounds, kept so
		/// that the next right click can bring them back.
		/// </summary>
		private int TempHp;
		private int TempTp;
		private int TempLp;
		private int TempWp;
		/// <summary>
		/// Bounds as last loaded from the configuration file, captured by
		/// RecuperaVecchieImpostazioniFinestra.
		/// </summary>
		private int Hp;
		private int Tp;
		private int Lp;
		private int Wp;
		/// <summary>
		/// True while the loaded bounds are shown in place of the ones saved in the Temp fields;
		/// each right click in edit mode flips it.
		/// </summary>
		private bool ParametriProgettualiRipristinati;
		private bool m_ModoProgettazioneAttivo;
		private bool m_ModoTrascinamentoAttivo;
		private bool m_bResizeAttivo;
		private short m_iOldTop;
		private short m_iOldLeft;
		/// <summary>
		/// Pointer position where a drag began, in client coordinates of the window that was
		/// clicked; FormTemp_MouseMove measures movement from it.
		/// </summary>
		private short m_i_CX;
		private short m_i_CY;
		private Cursor OldCursor;
		private Cursor OldCursorNew;
		/// <summary>
		/// Set for the duration of a settings read or write; while it is set, both routines return
		/// without doing anything.
		/// </summary>
		private bool InterbloccoLetturaScrittura;
		/// <summary>
		/// Companion window shown over this form in edit mode; it is created on first use, then
		/// reused and hidden rather than closed.
		/// </summary>
		private Form FormTemp;

		public ECS900Form()
		{
			bool bInizializzato = false;
			try
			{
				InterbloccoLetturaScrittura = false;
				this.InitializeComponent();
				// These defaults stay in force until LeggeImpostazioniFinestra replaces them with
				// values from the configuration file.
				this.ECS900Resizeable = false;
				this.ECS900Moveable = false;
				this.ECS900IdentificationControlString = "";
				this.ECS900PasswordLockable = false;
				this.m_bResizeAttivo = false;
				this.ShowInTaskbar = false;
				bInizializzato = true;
			}
			finally
			{
				// Reached only when a step above threw; the partly built form is disposed before
				// the exception propagates.
				if (!bInizializzato)
				{
					base.Dispose(true);
				}
			}
		}

		private void ReleaseComponents()
		{
			if (this.components != null)
			{
				this.components.Dispose();
			}
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			base.BackColor = Color.Black;
			base.ClientSize = new Size(244, 247);
			this.ControlBox = false;
			this.Cursor = Cursors.Default;
			this.ForeColor = Color.White;
			this.KeyPreview = true;
			this.Name = "ECS900Form";
			this.Opacity = 1.0;
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.Manual;
			base.Load += new EventHandler(this.ECS900Form_Load);
			base.VisibleChanged += new EventHandler(this.ECS900Form_VisibleChanged);
			base.MouseDown += new MouseEventHandler(this.ECS900Form_MouseDown);
			base.Resize += new EventHandler(this.ECS900Form_Resize);
			base.KeyDown += new KeyEventHandler(this.ECS900Form_KeyDown);
			this.ResumeLayout(false);
		}

		[Category("CALMERIO")]
		public string ECS900IdentificationControlString
		{
			get
			{
				return this.m_IdentificationControlString;
			}
			set
			{
				this.m_IdentificationControlString = value;
			}
		}

		[Category("CALMERIO")]
		public bool ECS900Resizeable
		{
			get
			{
				return this.m_Resizeable;
			}
			set
			{
				this.m_Resizeable = value;
			}
		}

		[Category("CALMERIO")]
		public bool ECS900Moveable
		{
			get
			{
				return this.m_Moveable;
			}
			set
			{
				this.m_Moveable = value;
			}
		}

		[Category("CALMERIO")]
		public bool ECS900PasswordLockable
		{
			get
			{
				return this.m_PasswordLockable;
			}
			set
			{
				this.m_PasswordLockable = value;
			}
		}

		public bool ECS900RichiestaPermessoAvvioProcedura()
		{
			// A window that is not password lockable grants every request without reading the
			// configuration file.
			if (!this.ECS900PasswordLockable)
			{
				return true;
			}
			string Funzione;
			// An empty key falls back to the form Name, so the permission lookup still has an
			// entry to read or create.
			if (this.ECS900IdentificationControlString.Length == 0)
			{
				Funzione = this.Name;
			}
			else
			{
				Funzione = this.ECS900IdentificationControlString;
			}
			return this.ECS900LetturaPermessiFunzione(Funzione);
		}

		/// <summary>
		/// Same check for an explicitly given function key; the window's own key is ignored.
		/// </summary>
		public bool ECS900RichiestaPermessoAvvioProcedura(string Funzione)
		{
			if (!this.ECS900PasswordLockable)
			{
				return true;
			}
			return this.ECS900LetturaPermessiFunzione(Funzione);
		}

		public void ScriveImpostazioniFinestra()
		{
			// Values are written through bool.ToString and int.ToString, so flags are stored as
			// "True"/"False", which the read accepts. A write is skipped while a read is in
			// progress, so bounds that are only partly applied are not saved.
			if (!this.InterbloccoLetturaScrittura)
			{
				this.InterbloccoLetturaScrittura = true;
				CWinvisConfigFile.ECS900ChangeControlElementValue(this.ECS900IdentificationControlString, CWinvisConfigFile.eXmlElement.PasswordLockable, this.ECS900PasswordLockable.ToString());
				CWinvisConfigFile.ECS900ChangeControlElementValue(this.ECS900IdentificationControlString, CWinvisConfigFile.eXmlElement.Moveable, this.ECS900Moveable.ToString());
				CWinvisConfigFile.ECS900ChangeControlElementValue(this.ECS900IdentificationControlString, CWinvisConfigFile.eXmlElement.ReSizeable, this.ECS900Resizeable.ToString());
				CWinvisConfigFile.ECS900ChangeControlElementValue(this.ECS900IdentificationControlString, CWinvisConfigFile.eXmlElement.Top, this.Top.ToString());
				CWinvisConfigFile.ECS900ChangeControlElementValue(this.ECS900IdentificationControlString, CWinvisConfigFile.eXmlElement.Left, this.Left.ToString());
				CWinvisConfigFile.ECS900ChangeControlElementValue(this.ECS900IdentificationControlString, CWinvisConfigFile.eXmlElement.Width, this.Width.ToString());
				CWinvisConfigFile.ECS900ChangeControlElementValue(this.ECS900IdentificationControlString, CWinvisConfigFile.eXmlElement.Height, this.Height.ToString());
				CWinvisConfigFile.ECS900ChangeControlElementValue(this.ECS900IdentificationControlString, CWinvisConfigFile.eXmlElement.Visible, this.Visible.ToString());
				this.InterbloccoLetturaScrittura = false;
			}
		}

		public void LeggeImpostazioniFinestra()
		{
			if (!this.InterbloccoLetturaScrittura)
			{
				this.InterbloccoLetturaScrittura = true;
				string sValore = CWinvisConfigFile.ECS900ReadWinvisConfigFileElement(this.ECS900IdentificationControlString, "PasswordLockable");
				// An empty PasswordLockable with a non-empty key counts as a missing entry: the
				// current values are written to create it, then read again. The guard is cleared
				// for that write, which would otherwise return at once, and set again afterwards.
				if (sValore == "" && this.ECS900IdentificationControlString != "" && this.ECS900IdentificationControlString != null)
				{
					this.InterbloccoLetturaScrittura = false;
					this.ScriveImpostazioniFinestra();
					this.InterbloccoLetturaScrittura = true;
					sValore = CWinvisConfigFile.ECS900ReadWinvisConfigFileElement(this.ECS900IdentificationControlString, "PasswordLockable");
				}
				// An empty value reads as false; any text other than these four spellings leaves
				// the current value unchanged.
				if (sValore == "false" || sValore == "False" || sValore == "")
				{
					this.ECS900PasswordLockable = false;
				}
				else if (sValore == "true" || sValore == "True")
				{
					this.ECS900PasswordLockable = true;
				}
				sValore = CWinvisConfigFile.ECS900ReadWinvisConfigFileElement(this.ECS900IdentificationControlString, "Moveable");
				if (sValore == "false" || sValore == "False" || sValore == "")
				{
					this.ECS900Moveable = false;
				}
				else if (sValore == "true" || sValore == "True")
				{
					this.ECS900Moveable = true;
				}
				sValore = CWinvisConfigFile.ECS900ReadWinvisConfigFileElement(this.ECS900IdentificationControlString, "ReSizeable");
				if (sValore == "false" || sValore == "False" || sValore == "")
				{
					this.ECS900Resizeable = false;
				}
				else if (sValore == "true" || sValore == "True")
				{
					this.ECS900Resizeable = true;
				}
				sValore = CWinvisConfigFile.ECS900ReadWinvisConfigFileElement(this.ECS900IdentificationControlString, "Top");
				// A number is applied only when present; a non-numeric value makes Convert.ToInt32
				// throw FormatException.
				if (sValore != "")
				{
					this.Top = Convert.ToInt32(sValore);
				}
				sValore = CWinvisConfigFile.ECS900ReadWinvisConfigFileElement(this.ECS900IdentificationControlString, "Left");
				if (sValore != "")
				{
					this.Left = Convert.ToInt32(sValore);
				}
				sValore = CWinvisConfigFile.ECS900ReadWinvisConfigFileElement(this.ECS900IdentificationControlString, "Width");
				if (sValore != "")
				{
					this.Width = Convert.ToInt32(sValore);
				}
				sValore = CWinvisConfigFile.ECS900ReadWinvisConfigFileElement(this.ECS900IdentificationControlString, "Height");
				if (sValore != "")
				{
					this.Height = Convert.ToInt32(sValore);
				}
				sValore = CWinvisConfigFile.ECS900ReadWinvisConfigFileElement(this.ECS900IdentificationControlString, "Visible");
				// Unlike the other flags, Visible defaults to true: only "false" or "False" hides
				// the window, and an empty value shows it.
				if (sValore == "false" || sValore == "False")
				{
					this.Visible = false;
				}
				else
				{
					this.Visible = true;
				}
				// The guard is released before the snapshot, so later resizes and visibility
				// changes can write again.
				this.InterbloccoLetturaScrittura = false;
				// The bounds just applied become the ones that a right click in edit mode
				// restores.
				this.RecuperaVecchieImpostazioniFinestra();
			}
		}

		protected void ECS900Form_MouseDown(object sender, MouseEventArgs e)
		{
			// Clicks are ignored on a window that is neither resizable nor movable, so a middle
			// click cannot enter edit mode there.
			if (this.ECS900Resizeable || this.ECS900Moveable)
			{
				if (e.Button == MouseButtons.Middle)
				{
					this.ECS900EnteringDesignMode();
				}
				else if (e.Button == MouseButtons.Left)
				{
					if (this.m_ModoProgettazioneAttivo)
					{
						// A left click starts a drag only when the window is movable;
						// FormTemp_MouseMove measures the drag from the grab point stored here.
						this.m_ModoTrascinamentoAttivo = this.ECS900Moveable;
						this.m_iOldTop = (short)this.Top;
						this.m_iOldLeft = (short)this.Left;
						this.m_i_CX = (short)e.X;
						this.m_i_CY = (short)e.Y;
					}
				}
				else if (e.Button == MouseButtons.Right && 
					this.m_ModoProgettazioneAttivo)
				{
					// The first right click saves the current bounds and shows the loaded ones;
					// the second puts the saved bounds back. Example: loaded at 100,50 and later
					// moved to 400,80, the first click returns the window to 100,50 and the second
					// to 400,80.
					if (!this.ParametriProgettualiRipristinati)
					{
						this.TempHp = this.Height;
						this.TempTp = this.Top;
						this.TempLp = this.Left;
						this.TempWp = this.Width;
						this.Height = this.Hp;
						this.Top = this.Tp;
						this.Left = this.Lp;
						this.Width = this.Wp;
						this.ParametriProgettualiRipristinati = true;
					}
					else
					{
						this.Height = this.TempHp;
						this.Top = this.TempTp;
						this.Left = this.TempLp;
						this.Width = this.TempWp;
						this.ParametriProgettualiRipristinati = false;
					}
					// Keeps the companion window lined up with this form after the swap; FormTemp
					// already exists here because edit mode is only switched on after it has been
					// created.
					this.FormTemp.SetBounds(this.Left, this.Top, this.Width, this.Height);
				}
			}
		}

		private short ECS900LeggiLivelloFunzioneImpostato(string Funzione)
		{
			// A missing level causes the function to be added to the file, the file to be reloaded
			// and the level to be read again; the result must parse as a 16-bit integer.
			string sLivello = CWinvisConfigFile.ECS900ReadWinvisConfigFileElement(Funzione, "PermissionsLevel");
			if (sLivello == "")
			{
				CWinvisConfigFile.ECS900AddControlToWinvisConfigFile(Funzione);
				CWinvisConfigFile.ECS900LoadWinvisConfigFile();
				sLivello = CWinvisConfigFile.ECS900ReadWinvisConfigFileElement(Funzione, "PermissionsLevel");
			}
			return Convert.ToInt16(sLivello);
		}

		/// <summary>
		/// Permesso concesso quando il livello password attuale dell'operatore raggiunge il livello
		/// impostato per la funzione.
		/// </summary>
		private bool ECS900LetturaPermessiFunzione(string Funzione)
		{
			// Example: an operator at level 3 is allowed a function set to 2 and refused one set
			// to 5.
			return Module1.LivelloPasswordAttuale >= this.ECS900LeggiLivelloFunzioneImpostato(Funzione);
		}

		/// <summary>
		/// Le impostazioni appena lette diventano quelle che il clic destro ripristina in modo
		/// progettazione.
		/// </summary>
		private void RecuperaVecchieImpostazioniFinestra()
		{
			this.Hp = this.Height;
			this.Tp = this.Top;
			this.Lp = this.Left;
			this.Wp = this.Width;
		}

		/// <summary>
		/// Riabilita i pulsanti della finestra, anche quelli disabilitati alla chiusura precedente.
		/// </summary>
		protected void ECS900RefreshStatusButtons()
		{
			this.ECS900RiabilitaPulsanti(this.Controls);
		}

		private void ECS900RiabilitaPulsanti(Control.ControlCollection Controlli)
		{
			// The method recurses into each child's collection, so buttons nested inside panels or
			// group boxes are re-enabled too.
			foreach (Control Controllo in Controlli)
			{
				if (Controllo is ECS900Pulsante)
				{
					Controllo.Enabled = true;
				}
				this.ECS900RiabilitaPulsanti(Controllo.Controls);
			}
		}

		private void ECS900Form_Load(object sender, EventArgs e)
		{
			// Settings are read only at run time and only for a window with a key; in the designer
			// the form keeps its designed values.
			if (!this.DesignMode && this.ECS900IdentificationControlString != "")
			{
				this.LeggeImpostazioniFinestra();
			}
		}

		private void ECS900EnteringDesignMode()
		{
			// The companion window is created once, and its handlers stay attached for the life of
			// this form.
			if (this.FormTemp == null)
			{
				this.FormTemp = new Form();
				this.FormTemp.Top = this.Top;
				this.FormTemp.Left = this.Left;
				this.FormTemp.Height = this.Height;
				this.FormTemp.Width = this.Width;
				this.FormTemp.SuspendLayout();
				this.FormTemp.Opacity = 1.0;
				this.FormTemp.FormBorderStyle = FormBorderStyle.SizableToolWindow;
				this.FormTemp.ControlBox = false;
				this.FormTemp.Text = "";
				this.FormTemp.ShowInTaskbar = false;
				this.FormTemp.ShowIcon = false;
				this.FormTemp.MouseUp += new MouseEventHandler(this.FormTemp_MouseUp);
				this.FormTemp.MouseDown += new MouseEventHandler(this.FormTemp_MouseDown);
				this.FormTemp.MouseMove += new MouseEventHandler(this.FormTemp_MouseMove);
				this.FormTemp.KeyDown += new KeyEventHandler(this.FormTemp_KeyDown);
				this.FormTemp.Resize += new EventHandler(this.FormTemp_Resize);
				this.FormTemp.ResumeLayout(false);
			}
			if (!this.FormTemp.Visible)
			{
				this.FormTemp.Text = "";
				this.FormTemp.ControlBox = false;
				this.FormTemp.FormBorderStyle = FormBorderStyle.SizableToolWindow;
				// Resize copying is off while the companion window is shown and placed, so its own
				// starting bounds do not overwrite this form's; afterwards it is turned on only
				// for a resizable window.
				this.m_bResizeAttivo = false;
				// Shown with this form as its owner.
				this.FormTemp.Show(this);
				this.FormTemp.Top = this.Top;
				this.FormTemp.Left = this.Left;
				this.m_bResizeAttivo = this.ECS900Resizeable;
				// Both sides in one step: FormTemp_Resize then copies no stale width back
				this.FormTemp.Size = this.Size;
			}
			// Each call toggles edit mode: entering sets a move cursor on the companion window,
			// and leaving restores the previous cursor and hides the window.
			this.m_ModoProgettazioneAttivo = !this.m_ModoProgettazioneAttivo;
			if (this.m_ModoProgettazioneAttivo)
			{
				this.OldCursor = this.FormTemp.Cursor;
				this.FormTemp.Cursor = Cursors.SizeAll;
			}
			else
			{
				this.FormTemp.Cursor = this.OldCursor;
				this.FormTemp.Visible = false;
			}
		}

		private void ECS900Form_KeyDown(object sender, KeyEventArgs e)
		{
			// Alt+F12 toggles edit mode like a middle click, but without checking whether the
			// window is resizable or movable.
			if (e.Alt && e.KeyCode == Keys.F12)
			{
				this.ECS900EnteringDesignMode();
			}
		}

		private void ECS900Form_Resize(object sender, EventArgs e)
		{
			// Bounds are saved live only in edit mode, with resize copying on, while the window is
			// visible; FormTemp_Resize copying its bounds here is what triggers this.
			if (!this.DesignMode && this.m_ModoProgettazioneAttivo && 
				this.m_bResizeAttivo && this.Visible)
			{
				this.ScriveImpostazioniFinestra();
			}
		}

		private void FormTemp_MouseDown(object sender, MouseEventArgs e)
		{
			// Handles clicks on the companion window, which covers this form in edit mode, in the
			// same way as ECS900Form_MouseDown but without the resizable/movable check.
			if (e.Button == MouseButtons.Middle)
			{
				this.ECS900EnteringDesignMode();
			}
			else if (e.Button == MouseButtons.Left)
			{
				if (this.m_ModoProgettazioneAttivo)
				{
					this.m_ModoTrascinamentoAttivo = this.ECS900Moveable;
					this.m_iOldTop = (short)this.Top;
					this.m_iOldLeft = (short)this.Left;
					this.m_i_CX = (short)e.X;
					this.m_i_CY = (short)e.Y;
				}
			}
			else if (e.Button == MouseButtons.Right && 
				this.m_ModoProgettazioneAttivo)
			{
				if (!this.ParametriProgettualiRipristinati)
				{
					this.TempHp = this.Height;
					this.TempTp = this.Top;
					this.TempLp = this.Left;
					this.TempWp = this.Width;
					this.Height = this.Hp;
					this.Top = this.Tp;
					this.Left = this.Lp;
					this.Width = this.Wp;
					this.ParametriProgettualiRipristinati = true;
				}
				else
				{
					this.Height = this.TempHp;
					this.Top = this.TempTp;
					this.Left = this.TempLp;
					this.Width = this.TempWp;
					this.ParametriProgettualiRipristinati = false;
				}
				this.FormTemp.SetBounds(this.Left, this.Top, this.Width, this.Height);
			}
		}

		private void FormTemp_MouseUp(object sender, MouseEventArgs e)
		{
			// A mouse release in edit mode saves the new placement. The guard is forced open for
			// the write and left open after it, so later reads and writes still run.
			if (this.m_ModoProgettazioneAttivo && !this.DesignMode)
			{
				if (this.Visible)
				{
					this.InterbloccoLetturaScrittura = false;
					this.ScriveImpostazioniFinestra();
					this.InterbloccoLetturaScrittura = false;
				}
				this.m_ModoTrascinamentoAttivo = false;
			}
		}

		private void FormTemp_MouseMove(object sender, MouseEventArgs e)
		{
			if (this.m_ModoProgettazioneAttivo && 
				this.m_ModoTrascinamentoAttivo)
			{
				// The window moves by the pointer's shift from the grab point. Example: grabbed at
				// X 10 with Left 100, a pointer now at X 25 gives Left 25 + 90 = 115. This form
				// then follows the companion window.
				int iScostamentoX = this.FormTemp.Left - this.m_i_CX;
				this.FormTemp.Left = e.X + iScostamentoX;
				int iScostamentoY = this.FormTemp.Top - this.m_i_CY;
				this.FormTemp.Top = e.Y + iScostamentoY;
				this.Top = this.FormTemp.Top;
				this.Left = this.FormTemp.Left;
			}
		}

		private void FormTemp_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.Alt && e.KeyCode == Keys.F12)
			{
				// Toggles edit mode directly, without the showing and placing steps of
				// ECS900EnteringDesignMode.
				this.m_ModoProgettazioneAttivo = !this.m_ModoProgettazioneAttivo;
				if (this.m_ModoProgettazioneAttivo)
				{
					this.OldCursor = this.FormTemp.Cursor;
					this.FormTemp.Cursor = Cursors.SizeAll;
				}
				else
				{
					this.FormTemp.Cursor = this.OldCursor;
					this.FormTemp.Visible = false;
				}
			}
		}

		private void FormTemp_Resize(object sender, EventArgs e)
		{
			// Copies the companion window's bounds onto this form, which raises ECS900Form_Resize
			// and so saves them.
			if (!this.DesignMode && this.m_bResizeAttivo)
			{
				this.Top = this.FormTemp.Top;
				this.Left = this.FormTemp.Left;
				this.Width = this.FormTemp.Width;
				this.Height = this.FormTemp.Height;
			}
		}

		private void ECS900Form_VisibleChanged(object sender, EventArgs e)
		{
			if (!this.DesignMode)
			{
				// A visibility change in edit mode calls the toggle, which turns edit mode off.
				if (this.m_ModoProgettazioneAttivo)
				{
					this.ECS900EnteringDesignMode();
				}
				// Each visibility change is saved for a window with a key; during
				// LeggeImpostazioniFinestra the guard makes this write do nothing.
				if (this.ECS900IdentificationControlString != "" && 
					this.ECS900IdentificationControlString != null)
				{
					this.ScriveImpostazioniFinestra();
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			// Owned components are released first, and base disposal runs even if that release
			// throws.
			if (disposing)
			{
				try
				{
					this.ReleaseComponents();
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
