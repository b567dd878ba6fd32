/*
 * A WinForms user control that a running user can move and resize through a half-transparent
 * overlay form, and that stores its bounds, visibility and three flags under its identification
 * string through CWinvisConfigFile. A middle click or Alt+F12 calls ECS900EnteringDesignMode,
 * which creates the overlay once, shows it over the control and toggles design mode; from then on
 * the overlay's drag and resize events move and size the control, and releasing the mouse saves
 * the result. LeggeImpostazioniFinestra runs at Load and records the loaded bounds, so a right
 * click can switch between those and the current bounds. InterbloccoLetturaScrittura is the shared
 * flag that stops the save and load routines from running inside one another. Procedures can also
 * be gated by comparing a stored permission level with the operator's current one.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace QuabeLix
{
	public partial class ECS900UserControl : UserControl
	{
		/// <summary>
		/// The interlock is held across InitializeComponent, so any save or load reached from
		/// events raised by the designer code returns without work; it is released before the
		/// public properties get their defaults.
		/// </summary>
		public ECS900UserControl()
		{
			m_ModoProgettazioneAttivo = false;
			m_ModoTrascinamentoAttivo = false;
			InterbloccoLetturaScrittura = true;
			InitializeComponent();
			InterbloccoLetturaScrittura = false;
			ECS900Resizeable = false;
			ECS900Moveable = false;
			// An empty identification string makes Load skip reading settings and VisibleChanged
			// skip saving them.
			ECS900IdentificationControlString = "";
			ECS900PasswordLockable = false;
			m_bResizeAttivo = false;
		}

		#region ComponentDesigner generate

		private System.ComponentModel.Container components;

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// ECS900UserControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "ECS900UserControl";
			this.Size = new System.Drawing.Size(447, 132);
			this.Load += new System.EventHandler(this.ECS900UserControl_Load);
			this.VisibleChanged += new System.EventHandler(this.ECS900UserControl_VisibleChanged);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ECS900UserControl_MouseDown);
			this.Resize += new System.EventHandler(this.ECS900UserControl_Resize);
			this.KeyDown += new KeyEventHandler(this.ECS900UserControl_KeyDown);
			this.ResumeLayout(false);
		}

		#endregion

		#region ProprietàPubbliche

		/// <summary>
		/// Key under which every setting of this control is read and written; when empty, the
		/// permission check uses the control's Name instead.
		/// </summary>
		string m_IdentificationControlString;

		/// <summary>
		/// Spesso per ogni utente per leggere il file XML di configurazione delle finestre, lo user
		/// control necessita di visualizzare il proprio indirizzo nella pagina. Questa proprietà è una
		/// stringa di identificazione dello user control nella pagina
		/// </summary>
		[Category("ECS900")]
		public string ECS900IdentificationControlString
		{
			get
			{
				return m_IdentificationControlString;
			}
			set
			{
				m_IdentificationControlString = value;
			}
		}

		/// <summary>
		/// Besides being persisted, this decides whether overlay resizes are copied to the control,
		/// through m_bResizeAttivo when the overlay is shown.
		/// </summary>
		bool m_Resizeable;

		/// <summary>
		/// Questa proprietà seleziona se lo current user control è durante una funzione di progettazione
		/// ridimensionabile dall'utente stesso a cui il valore resize = TRUE
		/// </summary>
		[Category("ECS900")]
		public bool ECS900Resizeable
		{
			get
			{
				return m_Resizeable;
			}
			set
			{
				m_Resizeable = value;
			}
		}

		/// <summary>
		/// Copied into m_ModoTrascinamentoAttivo on a left press, so when it is false a press in
		/// design mode starts no drag.
		/// </summary>
		bool m_Moveable;

		/// <summary>
		/// Questa proprietà seleziona se lo user control è spostabile durante la fase di progettazione
		/// dall'utente in esecuzione.
		/// </summary>
		[Category("ECS900")]
		public bool ECS900Moveable
		{
			get
			{
				return m_Moveable;
			}
			set
			{
				m_Moveable = value;
			}
		}

		bool m_PasswordLockable;

		/// <summary>
		/// Proprietà usata successivamente per poter richiedere e conoscere i permessi di accesso da parte
		/// degli utenti
		/// </summary>
		[Category("ECS900")]
		public bool ECS900PasswordLockable
		{
			get
			{
				return m_PasswordLockable;
			}
			set
			{
				m_PasswordLockable = value;
			}
		}

		#endregion

		#region EventDesigner
		/// <summary>
		/// Bounds put aside when a right click switches to the loaded bounds, so that a second
		/// right click brings them back.
		/// </summary>
		int TempHp;
		int TempTp;
		int TempLp;
		int TempWp;
		/// <summary>
		/// Bounds recorded by RecuperaVecchieImpostazioniFinestra after the settings load; these
		/// are what a right click applies.
		/// </summary>
		int Hp;
		int Tp;
		int Lp;
		int Wp;
		/// <summary>
		/// True while the loaded bounds are applied; each right click in design mode flips it.
		/// </summary>
		bool ParametriProgettualiRipristinati;

		/// <summary>
		/// Handles presses that land on the control itself and does nothing unless it is movable or
		/// resizable. The middle button toggles design mode, the left button records the start of a
		/// drag, and the right button switches bounds.
		/// </summary>
		public void ECS900UserControl_MouseDown(object sender, MouseEventArgs e)
		{
			if (ECS900Resizeable || ECS900Moveable)
			{
				if (e.Button == MouseButtons.Middle)
				{
					ECS900EnteringDesignMode();
				}
				else if (e.Button == MouseButtons.Left)
				{
					if (m_ModoProgettazioneAttivo)
					{
						// The press position is kept as the grab point; FormTemp_MouseMove
						// subtracts it to turn pointer positions into overlay positions.
						m_ModoTrascinamentoAttivo = ECS900Moveable;
						m_iOldTop = (short)Top;
						m_iOldLeft = (short)Left;
						m_i_CX = (short)e.X;
						m_i_CY = (short)e.Y;
					}
				}
				else if (e.Button == MouseButtons.Right)
				{
					if (m_ModoProgettazioneAttivo)
					{
						if (!ParametriProgettualiRipristinati)
						{
							// First right click: keep the current bounds in the Temp fields, then
							// apply the loaded ones.
							TempHp = Height;
							TempTp = Top;
							TempLp = Left;
							TempWp = Width;

							Height = Hp;
							Top = Tp;
							Left = Lp;
							Width = Wp;
							ParametriProgettualiRipristinati = true;
						}
						else
						{
							Height = TempHp;
							Top = TempTp;
							Left = TempLp;
							Width = TempWp;
							ParametriProgettualiRipristinati = false;
						}

						// Realigns the overlay in screen terms as the parent form's origin plus
						// the control's offset. For example, ParentForm.Left 200 and Left 30 put
						// the overlay at x 230.
						FormTemp.SetBounds(ParentForm.Left + Left, ParentForm.Top + Top, Width, Height);
					}
				}
			}
		}

		/// <summary>
		/// Grants at once when the control is not password lockable. Otherwise it checks the level
		/// stored under the identification string, or under Name when that string is empty. On
		/// denial it shows the message in black on yellow and returns false.
		/// </summary>
		public bool ECS900RichiestaPermessoAvvioProcedura()
		{
			if (!ECS900PasswordLockable)
			{
				return (true);
			}
			else
			{
				string FunzioneToCheck;
				if (ECS900IdentificationControlString.Length == 0)
				{
					FunzioneToCheck = Name;
				}
				else
				{
					FunzioneToCheck = ECS900IdentificationControlString;
				}
				if (ECS900LetturaPermessiFunzione(FunzioneToCheck))
				{
					return (true);
				}
				else
				{
					Color Foreground = Color.Black;
					Color Background = Color.Yellow;
					ECS900MessaggioTemporaneo.ECS900MessaggioAScomparsa("Funzionalità Protetta da Password - Accesso non consentito"
						, Background, Foreground, 3);
					return (false);
				}
			}
		}

		/// <summary>
		/// Same check, with the caller choosing the key and no fallback to Name.
		/// </summary>
		public bool ECS900RichiestaPermessoAvvioProcedura(string Funzione)
		{
			if (!ECS900PasswordLockable)
			{
				return (true);
			}
			else
			{
				if (ECS900LetturaPermessiFunzione(Funzione))
				{
					return (true);
				}
				else
				{
					Color Background = Color.Yellow;
					Color Foreground = Color.Black;
					ECS900MessaggioTemporaneo.ECS900MessaggioAScomparsa
						("Funzionalità Protetta da Password - Accesso non consentito",
						Background, Foreground, 3);
					return (false);
				}
			}
		}

		/// <summary>
		/// Permesso concesso quando il livello password attuale dell'operatore raggiunge il livello
		/// impostato per la funzione; una funzione non ancora nel file vi viene aggiunta.
		/// </summary>
		bool ECS900LetturaPermessiFunzione(string Funzione)
		{
			// An empty result means the function has no entry yet: it is added, the file is
			// reloaded and the value is read again. The comparison is inclusive, so with level 2
			// required an operator at 2 or 3 is allowed and one at 1 is not. A value that is not a
			// 16-bit integer makes Convert.ToInt16 throw.
			string sLivello = CWinvisConfigFile.ECS900ReadWinvisConfigFileElement(Funzione, "PermissionsLevel");
			if (sLivello == "")
			{
				CWinvisConfigFile.ECS900AddControlToWinvisConfigFile(Funzione);
				CWinvisConfigFile.ECS900LoadWinvisConfigFile();
				sLivello = CWinvisConfigFile.ECS900ReadWinvisConfigFileElement(Funzione, "PermissionsLevel");
			}
			return Module1.LivelloPasswordAttuale >= Convert.ToInt16(sLivello);
		}

		/// <summary>
		/// Le impostazioni appena lette diventano quelle che il clic destro ripristina in modo
		/// progettazione.
		/// </summary>
		void RecuperaVecchieImpostazioniFinestra()
		{
			// Records the current bounds as the target that a right click restores.
			Hp = Height;
			Tp = Top;
			Lp = Left;
			Wp = Width;
		}

		private void ECS900UserControl_Load(object sender, EventArgs e)
		{
			// DesignMode is true inside the Visual Studio designer, where no settings file is
			// read.
			if (!DesignMode && ECS900IdentificationControlString != "")
			{
				LeggeImpostazioniFinestra();
			}
		}

		/// <summary>
		/// Writes the three flags, the bounds and the visibility under the identification string.
		/// The interlock is taken for the duration of the write, so any save or load reached while
		/// it runs returns without work. Flags are written through bool.ToString() as
		/// "True"/"False", which LeggeImpostazioniFinestra accepts back.
		/// </summary>
		public void ScriveImpostazioniFinestra()
		{
			if (!InterbloccoLetturaScrittura)
			{
				InterbloccoLetturaScrittura = true;

				CWinvisConfigFile.ECS900ChangeControlElementValue(ECS900IdentificationControlString,
					CWinvisConfigFile.eXmlElement.PasswordLockable,
					ECS900PasswordLockable.ToString());

				CWinvisConfigFile.ECS900ChangeControlElementValue(ECS900IdentificationControlString,
					CWinvisConfigFile.eXmlElement.Moveable,
					ECS900Moveable.ToString());

				CWinvisConfigFile.ECS900ChangeControlElementValue(ECS900IdentificationControlString,
					CWinvisConfigFile.eXmlElement.ReSizeable,
					ECS900Resizeable.ToString());

				int iTemp = Top;
				CWinvisConfigFile.ECS900ChangeControlElementValue(ECS900IdentificationControlString,
					CWinvisConfigFile.eXmlElement.Top,
					iTemp.ToString());

				iTemp = Left;
				CWinvisConfigFile.ECS900ChangeControlElementValue(ECS900IdentificationControlString,
					CWinvisConfigFile.eXmlElement.Left,
					iTemp.ToString());

				iTemp = Width;
				CWinvisConfigFile.ECS900ChangeControlElementValue(ECS900IdentificationControlString,
					CWinvisConfigFile.eXmlElement.Width,
					iTemp.ToString());

				iTemp = Height;
				CWinvisConfigFile.ECS900ChangeControlElementValue(ECS900IdentificationControlString,
					CWinvisConfigFile.eXmlElement.Height,
					iTemp.ToString());

				bool bTemp = Visible;
				CWinvisConfigFile.ECS900ChangeControlElementValue(ECS900IdentificationControlString,
					CWinvisConfigFile.eXmlElement.Visible,
					bTemp.ToString());

				InterbloccoLetturaScrittura = false;
			}
		}

		/// <summary>
		/// Reads back what ScriveImpostazioniFinestra writes. If PasswordLockable is empty, the
		/// entry is taken as missing: the current values are written to create it, and then it is
		/// read again. Every value is applied with the interlock held, and the applied bounds are
		/// then recorded as the right-click restore target.
		/// </summary>
		public void LeggeImpostazioniFinestra()
		{
			if (!InterbloccoLetturaScrittura)
			{
				InterbloccoLetturaScrittura = true;

				string sTemp = CWinvisConfigFile.ECS900ReadWinvisConfigFileElement(ECS900IdentificationControlString,
					"PasswordLockable");
				if (sTemp == "" && ECS900IdentificationControlString != "" && ECS900IdentificationControlString != null)
				{
					// lo user control non è stato trovato in lista quindi crealo e ricarica i dati
					InterbloccoLetturaScrittura = false;
					ScriveImpostazioniFinestra();
					InterbloccoLetturaScrittura = true;
					sTemp = CWinvisConfigFile.ECS900ReadWinvisConfigFileElement(ECS900IdentificationControlString,
					"PasswordLockable");
				}
				// "true"/"True" sets the flag and "false"/"False" or empty clears it; any other
				// text leaves the property as it was. The same rule applies to the next two flags.
				if (sTemp == "false" || sTemp == "False" || sTemp == "")
				{
					ECS900PasswordLockable = false;
				}
				else if (sTemp == "true" || sTemp == "True")
				{
					ECS900PasswordLockable = true;
				}

				sTemp = CWinvisConfigFile.ECS900ReadWinvisConfigFileElement(ECS900IdentificationControlString,
					"Moveable");
				if (sTemp == "false" || sTemp == "False" || sTemp == "")
				{
					ECS900Moveable = false;
				}
				else if (sTemp == "true" || sTemp == "True")
				{
					ECS900Moveable = true;
				}

				sTemp = CWinvisConfigFile.ECS900ReadWinvisConfigFileElement(ECS900IdentificationControlString,
					"ReSizeable");
				if (sTemp == "false" || sTemp == "False" || sTemp == "")
				{
					ECS900Resizeable = false;
				}
				else if (sTemp == "true" || sTemp == "True")
				{
					ECS900Resizeable = true;
				}

				// Empty bounds values are skipped. Setting them can raise Resize, but any save
				// that triggers finds the interlock held and returns.
				sTemp = CWinvisConfigFile.ECS900ReadWinvisConfigFileElement(ECS900IdentificationControlString, "Top");
				if (sTemp != "")
				{
					Top = Convert.ToInt32(sTemp);
				}

				sTemp = CWinvisConfigFile.ECS900ReadWinvisConfigFileElement(ECS900IdentificationControlString, "Left");
				if (sTemp != "")
				{
					Left = Convert.ToInt32(sTemp);
				}

				sTemp = CWinvisConfigFile.ECS900ReadWinvisConfigFileElement(ECS900IdentificationControlString, "Width");
				if (sTemp != "")
				{
					Width = Convert.ToInt32(sTemp);
				}

				sTemp = CWinvisConfigFile.ECS900ReadWinvisConfigFileElement(ECS900IdentificationControlString, "Height");
				if (sTemp != "")
				{
					Height = Convert.ToInt32(sTemp);
				}
				sTemp = CWinvisConfigFile.ECS900ReadWinvisConfigFileElement(ECS900IdentificationControlString, "Visible");
				// Any text other than "false"/"False" makes the control visible, including an
				// empty value. The VisibleChanged save this raises is skipped while the interlock
				// is held.
				if (!(sTemp == "false" || sTemp == "False"))
				{
					Visible = true;
				}
				else
				{
					Visible = false;
				}

				InterbloccoLetturaScrittura = false;

				RecuperaVecchieImpostazioniFinestra();
			}
		}

		/// <summary>
		/// True while the control is in design mode; toggled by ECS900EnteringDesignMode and
		/// FormTemp_KeyDown.
		/// </summary>
		bool m_ModoProgettazioneAttivo;
		/// <summary>
		/// True from a left press on a movable control until the overlay's mouse up; it gates the
		/// moves in FormTemp_MouseMove.
		/// </summary>
		bool m_ModoTrascinamentoAttivo;
		/// <summary>
		/// Overlay window, created on first use and reused afterwards.
		/// </summary>
		Form FormTemp;
		/// <summary>
		/// When set, FormTemp_Resize copies the overlay's bounds onto the control.
		/// </summary>
		bool m_bResizeAttivo;
		bool InterbloccoLetturaScrittura;
		Cursor OldCursor;
		Cursor OldCursorNew;
		short m_iOldTop;
		short m_iOldLeft;
		short m_i_CX;
		short m_i_CY;

		/// <summary>
		/// Toggles design mode rather than only entering it. On first use it builds the overlay: a
		/// borderless-captioned sizable tool window at 0.5 opacity, hidden from the taskbar, with
		/// its mouse, key and resize handlers attached. If the overlay is hidden, it is placed over
		/// the control and shown, owned by this control.
		/// </summary>
		void ECS900EnteringDesignMode()
		{
			if (FormTemp == null)
			{
				FormTemp = new Form();
				FormTemp.Top = ParentForm.Top + Top;
				FormTemp.Left = ParentForm.Left + Left;
				FormTemp.Height = this.Height;
				FormTemp.Width = this.Width;

				FormTemp.SuspendLayout();
				FormTemp.Opacity = 0.5;
				FormTemp.FormBorderStyle = FormBorderStyle.SizableToolWindow;
				FormTemp.ControlBox = false;
				FormTemp.Text = "";
				FormTemp.ShowInTaskbar = false;
				FormTemp.ShowIcon = false;
				FormTemp.MouseUp += new MouseEventHandler(this.FormTemp_MouseUp);
				FormTemp.MouseDown += new MouseEventHandler(this.FormTemp_MouseDown);
				FormTemp.MouseMove += new MouseEventHandler(this.FormTemp_MouseMove);
				FormTemp.KeyDown += new KeyEventHandler(this.FormTemp_KeyDown);
				FormTemp.Resize += new EventHandler(this.FormTemp_Resize);
				this.FormTemp.ResumeLayout(false);
			}

			if (!FormTemp.Visible)
			{
				FormTemp.Text = "";
				FormTemp.ControlBox = false;
				FormTemp.FormBorderStyle = FormBorderStyle.SizableToolWindow;
				m_bResizeAttivo = false;
				FormTemp.Top = ParentForm.Top + Top;
				FormTemp.Left = ParentForm.Left + Left;

				FormTemp.Show(this);

				// The position is set again after Show, because showing the form can apply its own
				// start location.
				FormTemp.Top = ParentForm.Top + Top;
				FormTemp.Left = ParentForm.Left + Left;

				// Resize tracking stays off until the overlay is shown and placed, so Show and the
				// moves around it don't copy overlay sizes onto the control; size is applied after
				// the flag is set so FormTemp_Resize can run; both sides in one step, so it copies no
				// stale width back.
				m_bResizeAttivo = ECS900Resizeable;
				FormTemp.Size = this.Size;
			}

			// The assignment flips the mode and tests the new value. On entering, the SizeAll
			// cursor is set and the previous cursor is kept; on leaving, the cursor is restored
			// and the overlay is hidden.
			if (m_ModoProgettazioneAttivo = !m_ModoProgettazioneAttivo)
			{
				OldCursor = FormTemp.Cursor;
				FormTemp.Cursor = Cursors.SizeAll;
			}
			else
			{
				FormTemp.Cursor = OldCursor;
				FormTemp.Visible = false;
			}
		}

		private void ECS900UserControl_KeyDown(object sender, KeyEventArgs e)
		{
			// Alt+F12 works like a middle click, but it does not check Moveable or Resizeable
			// first.
			if (e.Alt == true)
			{
				if (e.KeyCode == Keys.F12)
				{
					ECS900EnteringDesignMode();
				}
			}
		}

		private void ECS900UserControl_Resize(object sender, System.EventArgs e)
		{
			// Saves only at run time, in design mode, with resize tracking on and the control
			// visible. This is how bounds copied by FormTemp_Resize reach the file.
			if (!DesignMode)
			{
				if (m_ModoProgettazioneAttivo)
				{
					if (m_bResizeAttivo)
					{
						if (Visible == true)
						{
							ScriveImpostazioniFinestra();
						}
					}
				}
			}
		}

		/// <summary>
		/// Mirrors the control's own MouseDown for presses on the overlay. There is no
		/// Moveable/Resizeable check here, because the overlay exists only once design mode has
		/// been entered.
		/// </summary>
		private void FormTemp_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Middle)
			{
				ECS900EnteringDesignMode();
			}
			else if (e.Button == MouseButtons.Left)
			{
				if (m_ModoProgettazioneAttivo)
				{
					m_ModoTrascinamentoAttivo = ECS900Moveable;
					m_iOldTop = (short)Top;
					m_iOldLeft = (short)Left;
					m_i_CX = (short)e.X;
					m_i_CY = (short)e.Y;
				}
			}
			else if (e.Button == MouseButtons.Right)
			{
				if (m_ModoProgettazioneAttivo)
				{
					if (!ParametriProgettualiRipristinati)
					{
						TempHp = Height;
						TempTp = Top;
						TempLp = Left;
						TempWp = Width;

						Height = Hp;
						Top = Tp;
						Left = Lp;
						Width = Wp;
						ParametriProgettualiRipristinati = true;
					}
					else
					{
						Height = TempHp;
						Top = TempTp;
						Left = TempLp;
						Width = TempWp;
						ParametriProgettualiRipristinati = false;
					}

					FormTemp.SetBounds(ParentForm.Left + Left, ParentForm.Top + Top, this.Width, this.Height);
				}
			}
		}

		private void FormTemp_MouseUp(object sender, MouseEventArgs e)
		{
			// Mouse up ends a drag or resize by saving the final bounds.
			if (m_ModoProgettazioneAttivo)
			{
				if (!DesignMode)
				{
					if (Visible == true)
					{
						// Interlock is cleared so the save is not skipped, and stays clear after
						// it, so Resize, VisibleChanged and LeggeImpostazioniFinestra still save and load.
						InterbloccoLetturaScrittura = false;
						ScriveImpostazioniFinestra();
						InterbloccoLetturaScrittura = false;
					}
					m_ModoTrascinamentoAttivo = false;
				}
			}
		}

		/// <summary>
		/// Pointer positions are in overlay client coordinates, so the overlay moves by the
		/// pointer's distance from the grab point. For example, Left 300, grab 10 and pointer 25
		/// give 300 - 10 + 25 = 315. The control then follows, as the overlay's position minus the
		/// parent form's origin.
		/// </summary>
		private void FormTemp_MouseMove(object sender, MouseEventArgs e)
		{
			if (m_ModoProgettazioneAttivo)
			{
				if (m_ModoTrascinamentoAttivo)
				{
					int iScostamento = FormTemp.Left - m_i_CX;
					FormTemp.Left = e.X + iScostamento;
					iScostamento = FormTemp.Top - m_i_CY;
					FormTemp.Top = e.Y + iScostamento;
					Top = FormTemp.Top - ParentForm.Top;
					Left = FormTemp.Left - ParentForm.Left;
				}
			}
		}

		private void FormTemp_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.Alt == true)
			{
				if (e.KeyCode == Keys.F12)
				{
					// Toggles the mode directly without showing the overlay again; leaving design
					// mode hides it.
					if (m_ModoProgettazioneAttivo = !m_ModoProgettazioneAttivo)
					{
						OldCursor = FormTemp.Cursor;
						FormTemp.Cursor = Cursors.SizeAll;
					}
					else
					{
						FormTemp.Cursor = OldCursor;
						FormTemp.Visible = false;
					}
				}
			}
		}

		private void ECS900UserControl_VisibleChanged(object sender, System.EventArgs e)
		{
			if (!DesignMode)
			{

				// While in design mode, a visibility change calls ECS900EnteringDesignMode, which
				// flips the mode off and hides the overlay.
				if (m_ModoProgettazioneAttivo)
				{
					ECS900EnteringDesignMode();
				}
				// Settings are saved only for controls with an identification string, so unnamed
				// instances do not write an entry.
				// Solo a controllo creato (il Load ha già letto le impostazioni): l'aggiunta a una
				// finestra non ancora visibile non scrive Visible False sopra quelle salvate.
				if (ECS900IdentificationControlString != "" && ECS900IdentificationControlString != null && Created)
				{
					// Created is false until the handle exists, so changes made before that do not
					// overwrite stored values.
					ScriveImpostazioniFinestra();
				}
			}
		}

		void FormTemp_Resize(object sender, EventArgs e)
		{
			if (!DesignMode)
			{
				// Copies the overlay's bounds only while resize tracking is on. The resulting
				// control Resize event is what saves them.
				if (m_bResizeAttivo)
				{
					// Anche la posizione: il bordo sinistro o superiore trascinato sposta il controllo
					Top = FormTemp.Top - ParentForm.Top;
					Left = FormTemp.Left - ParentForm.Left;
					Width = FormTemp.Width;
					Height = FormTemp.Height;
				}
			}
		}

		#endregion

		/// <summary>
		/// When disposing from code, the component container is released if present, and then the
		/// base class disposes the control.
		/// </summary>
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
