/*
 * Shows alarm messages one at a time in a label that fills the form, coloring each message and
 * sizing the window to the message's line count. Callers load the messages and their colors
 * through ECS900ImpostaTestoAllarme. When more than one message is loaded, the previous and next
 * buttons move the selected index between 1 and the message count. Every display change ends in
 * ImpostaDimensioniFinestraAllarmi, which picks the font and height and centres the form
 * vertically. Releasing the mouse on the label hides the form and forwards the event through
 * ECS900MouseUp.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace QuabeLix
{
	public class ECS900FormVisualizzaAllarmi : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblTestoAllarme;

		private System.ComponentModel.IContainer components;

		private short m_iNumeroMessaggiDaVisualizzare = 0;

		/// <summary>
		/// Starts at 0, so the first overload shows element 0 until the index is moved. The
		/// navigation buttons keep it between 1 and the message count, so the arrays need at least
		/// count + 1 entries.
		/// </summary>
		private short m_iIndiceAllarmeSelezionato = 0;

		private string[] m_aMessaggioAllarme;

		private System.Drawing.Color[] m_aBackColorValue;

		private System.Drawing.Color[] m_aForeColorValue;

		private ECS900Pulsante btnPrevious;

		private ECS900Pulsante btnNext;

		[System.ComponentModel.Category( "ECS900" )]
		public event System.Windows.Forms.MouseEventHandler ECS900MouseUp;

		/// <summary>
		/// If building the controls fails, the base form is disposed before rethrowing, so partly
		/// created controls are released.
		/// </summary>
		public ECS900FormVisualizzaAllarmi()
		{
			try
			{
				InitializeComponent();
			}
			catch
			{
				base.Dispose( true );
				throw;
			}
		}

		/// <summary>
		/// The base dispose runs in finally, so it still happens if disposing the component
		/// container throws.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				try
				{
					if ( components != null )
						components.Dispose();
				}
				finally
				{
					base.Dispose( true );
				}
			}
			else
			{
				base.Dispose( false );
			}
		}

		/// <summary>
		/// Keeps the current selection across reloads. It falls back to 1 only when the index is
		/// past the new count and the count is positive. For example, with index 4 and a new count
		/// of 2, the index becomes 1. With a count of 0 the index is left as it was.
		/// </summary>
		public void ECS900ImpostaTestoAllarme( string[] MessaggioAllarme, System.Drawing.Color[] BackColorValue, System.Drawing.Color[] ForeColorValue, short NumeroDiAllarmipresenti )
		{
			m_aMessaggioAllarme = MessaggioAllarme;
			m_aBackColorValue = BackColorValue;
			m_aForeColorValue = ForeColorValue;
			m_iNumeroMessaggiDaVisualizzare = NumeroDiAllarmipresenti;
			if ( m_iIndiceAllarmeSelezionato > NumeroDiAllarmipresenti && NumeroDiAllarmipresenti > 0 )
				m_iIndiceAllarmeSelezionato = 1;
			lblTestoAllarme.Text = MessaggioAllarme[m_iIndiceAllarmeSelezionato];
			lblTestoAllarme.BackColor = m_aBackColorValue[m_iIndiceAllarmeSelezionato];
			lblTestoAllarme.ForeColor = m_aForeColorValue[m_iIndiceAllarmeSelezionato];
			if ( m_iNumeroMessaggiDaVisualizzare > 1 )
			{
				this.btnPrevious.Visible = true;
				this.btnNext.Visible = true;
			}
			else
			{
				this.btnPrevious.Visible = false;
				this.btnNext.Visible = false;
			}
			ImpostaDimensioniFinestraAllarmi( m_aMessaggioAllarme[m_iIndiceAllarmeSelezionato] );
		}

		/// <summary>
		/// Uses the caller's index with no range check, so all three arrays must contain it.
		/// </summary>
		public void ECS900ImpostaTestoAllarme( string[] MessaggioAllarme, System.Drawing.Color[] BackColorValue, System.Drawing.Color[] ForeColorValue, short NumeroDiAllarmipresenti, short IndiceAllarmeSelezionato )
		{
			m_aMessaggioAllarme = MessaggioAllarme;
			m_aBackColorValue = BackColorValue;
			m_aForeColorValue = ForeColorValue;
			m_iNumeroMessaggiDaVisualizzare = NumeroDiAllarmipresenti;
			m_iIndiceAllarmeSelezionato = IndiceAllarmeSelezionato;
			lblTestoAllarme.Text = MessaggioAllarme[IndiceAllarmeSelezionato];
			lblTestoAllarme.BackColor = m_aBackColorValue[m_iIndiceAllarmeSelezionato];
			lblTestoAllarme.ForeColor = m_aForeColorValue[m_iIndiceAllarmeSelezionato];
			if ( m_iNumeroMessaggiDaVisualizzare > 1 )
			{
				this.btnPrevious.Visible = true;
				this.btnNext.Visible = true;
			}
			else
			{
				this.btnPrevious.Visible = false;
				this.btnNext.Visible = false;
			}
			ImpostaDimensioniFinestraAllarmi( m_aMessaggioAllarme[m_iIndiceAllarmeSelezionato] );
		}

		/// <summary>
		/// Single-message form that leaves the stored arrays untouched. The count becomes 1, so the
		/// buttons are hidden.
		/// </summary>
		public void ECS900ImpostaTestoAllarme( string TestoAllarme, System.Drawing.Color BackColorValue, System.Drawing.Color ForeColorValue )
		{
			lblTestoAllarme.Text = TestoAllarme;
			lblTestoAllarme.BackColor = BackColorValue;
			lblTestoAllarme.ForeColor = ForeColorValue;
			m_iNumeroMessaggiDaVisualizzare = 1;
			ImpostaDimensioniFinestraAllarmi( TestoAllarme );
			if ( m_iNumeroMessaggiDaVisualizzare > 1 )
			{
				this.btnPrevious.Visible = true;
				this.btnNext.Visible = true;
			}
			else
			{
				this.btnPrevious.Visible = false;
				this.btnNext.Visible = false;
			}
		}

		/// <summary>
		/// The form is hidden before the event is raised, with the label as the sender.
		/// </summary>
		private void lblTestoAllarme_MouseUp( object sender, System.Windows.Forms.MouseEventArgs e )
		{
			this.Hide();
			//Generate the event
			if ( ECS900MouseUp != null )
				ECS900MouseUp( sender, e );
		}

		private void ImpostaDimensioniFinestraAllarmi( string StringaAllarme )
		{
			int intNumLines = 0;
			int intChar = 0;

			// The empty-string guard is needed because the do-while would otherwise read index 0.
			if ( StringaAllarme.Length > 0 )
			{
				do
				{
					if ( StringaAllarme[intChar] == '\n' )
						intNumLines++;
					intChar++;
				}
				while ( intChar < StringaAllarme.Length );
			}

			this.SuspendLayout();

			// Newlines plus one gives the text's line count, plus one more line of room. For
			// example, "a\nb" has 1 newline and gives 3.
			intNumLines = intNumLines + 2;

			// The width is the value of CScreen.ECS900ScreenWidth(0) less 238.
			this.Width = CScreen.ECS900ScreenWidth( 0 ) - 238;
            // Up to 5 lines the height stays at five font heights. From 6 to 24 lines the height
            // grows with the line count. From 25 lines on, the smaller 12.75 pt font is used and
            // the height is that font's height times the line count.
            if ( intNumLines <= 5 )
            {
                CUtility.ECS900ImpostaFont(lblTestoAllarme, new System.Drawing.Font(
                                                        "Courier New",
                                                        15.75F,
                                                        System.Drawing.FontStyle.Regular,
                                                        System.Drawing.GraphicsUnit.Point, ((byte)(0))));
                this.Height = lblTestoAllarme.Font.Height * 5;
            }
            else if (intNumLines < 25)
			{
                CUtility.ECS900ImpostaFont(lblTestoAllarme, new System.Drawing.Font(
                                                        "Courier New",
                                                        15.75F,
                                                        System.Drawing.FontStyle.Regular,
                                                        System.Drawing.GraphicsUnit.Point, ((byte)(0))));
                this.Height = lblTestoAllarme.Font.Height * intNumLines;
			}
			else
			{
                CUtility.ECS900ImpostaFont(lblTestoAllarme, new System.Drawing.Font(
                                                        "Courier New",
                                                        12.75F,
                                                        System.Drawing.FontStyle.Regular,
                                                        System.Drawing.GraphicsUnit.Point, ((byte)(0))));
                this.Height = lblTestoAllarme.Font.Height * intNumLines;
			}
			// Centres the form vertically using the height just computed.
			this.Top = ( CScreen.ECS900ScreenHeight( 0 ) - this.Height ) / 2;
			
			// Metto i pusanti nello spazio all'estrema destra del form
			int nLeftShift = -15 - btnNext.Width;
			btnNext.Left = this.Width + nLeftShift;
			btnNext.Top = ( this.Height - btnNext.Height ) / 2;
			btnPrevious.Top = btnNext.Top;

			this.ResumeLayout();
		}

		private void btnPrevious_ECS900Click( object sender, System.EventArgs e )
		{
			// Clamping at 1 means navigation never returns to slot 0.
			m_iIndiceAllarmeSelezionato--;
			if ( m_iIndiceAllarmeSelezionato < 1 )
				m_iIndiceAllarmeSelezionato = 1;
			
			this.SuspendLayout();
			lblTestoAllarme.Text = m_aMessaggioAllarme[m_iIndiceAllarmeSelezionato];
			lblTestoAllarme.BackColor = m_aBackColorValue[m_iIndiceAllarmeSelezionato];
			lblTestoAllarme.ForeColor = m_aForeColorValue[m_iIndiceAllarmeSelezionato];
			ImpostaDimensioniFinestraAllarmi( m_aMessaggioAllarme[m_iIndiceAllarmeSelezionato] );
			this.ResumeLayout();
		}

		private void btnNext_ECS900Click( object sender, System.EventArgs e )
		{
            m_iIndiceAllarmeSelezionato++;
			// For example, with a count of 3, pressing next at index 3 keeps the index at 3.
			if ( m_iIndiceAllarmeSelezionato > m_iNumeroMessaggiDaVisualizzare )
                m_iIndiceAllarmeSelezionato = m_iNumeroMessaggiDaVisualizzare;
			
			this.SuspendLayout();
			lblTestoAllarme.Text = m_aMessaggioAllarme[m_iIndiceAllarmeSelezionato];
			lblTestoAllarme.BackColor = m_aBackColorValue[m_iIndiceAllarmeSelezionato];
			lblTestoAllarme.ForeColor = m_aForeColorValue[m_iIndiceAllarmeSelezionato];
			ImpostaDimensioniFinestraAllarmi( m_aMessaggioAllarme[m_iIndiceAllarmeSelezionato] );
			this.ResumeLayout();
		}

		/// <summary>
		/// The two buttons are children of the label, which docks to fill the form, so they draw
		/// over the alarm text.
		/// </summary>
		private void InitializeComponent()
		{
            this.lblTestoAllarme = new System.Windows.Forms.Label();
            this.btnNext = new QuabeLix.ECS900Pulsante();
            this.btnPrevious = new QuabeLix.ECS900Pulsante();
            this.lblTestoAllarme.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTestoAllarme
            // 
            this.lblTestoAllarme.AutoEllipsis = true;
            this.lblTestoAllarme.BackColor = System.Drawing.Color.Black;
            this.lblTestoAllarme.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTestoAllarme.Controls.Add(this.btnNext);
            this.lblTestoAllarme.Controls.Add(this.btnPrevious);
            this.lblTestoAllarme.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTestoAllarme.Font = new System.Drawing.Font("HandelGotDLig", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTestoAllarme.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblTestoAllarme.Location = new System.Drawing.Point(0, 0);
            this.lblTestoAllarme.Name = "lblTestoAllarme";
            this.lblTestoAllarme.Size = new System.Drawing.Size(809, 588);
            this.lblTestoAllarme.TabIndex = 3;
            this.lblTestoAllarme.Text = "Testo allarme";
            this.lblTestoAllarme.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTestoAllarme.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblTestoAllarme_MouseUp);
            // 
            // btnNext
            // 
            this.btnNext.AutoSize = true;
            this.btnNext.BackColor = System.Drawing.Color.Black;
            this.btnNext.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnNext.ComandoDaEseguire = QuabeLix.ECS900Pulsante.eComandiDaEseguire.FREE_CUSTOM_USE;
            this.btnNext.DimensionePulsante = QuabeLix.ECS900Pulsante.eDimensione.PICCOLO;
            this.btnNext.ECS900IdentificationControlString = "";
            this.btnNext.ECS900Moveable = false;
            this.btnNext.ECS900PasswordLockable = false;
            this.btnNext.ECS900Resizeable = false;
            this.btnNext.ForeColor = System.Drawing.Color.Black;
            this.btnNext.Location = new System.Drawing.Point(767, 9);
            this.btnNext.Margin = new System.Windows.Forms.Padding(0);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(35, 35);
            this.btnNext.TabIndex = 1;
            this.btnNext.TestoPulsante = ">";
            this.btnNext.ECS900Click += new System.EventHandler(this.btnNext_ECS900Click);
            // 
            // btnPrevious
            // 
            this.btnPrevious.AutoSize = true;
            this.btnPrevious.BackColor = System.Drawing.Color.Black;
            this.btnPrevious.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnPrevious.ComandoDaEseguire = QuabeLix.ECS900Pulsante.eComandiDaEseguire.FREE_CUSTOM_USE;
            this.btnPrevious.DimensionePulsante = QuabeLix.ECS900Pulsante.eDimensione.PICCOLO;
            this.btnPrevious.ECS900IdentificationControlString = "";
            this.btnPrevious.ECS900Moveable = false;
            this.btnPrevious.ECS900PasswordLockable = false;
            this.btnPrevious.ECS900Resizeable = false;
            this.btnPrevious.ForeColor = System.Drawing.Color.Black;
            this.btnPrevious.Location = new System.Drawing.Point(9, 9);
            this.btnPrevious.Margin = new System.Windows.Forms.Padding(0);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new System.Drawing.Size(35, 35);
            this.btnPrevious.TabIndex = 2;
            this.btnPrevious.TestoPulsante = "<";
            this.btnPrevious.ECS900Click += new System.EventHandler(this.btnPrevious_ECS900Click);
            // 
            // ECS900FormVisualizzaAllarmi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(809, 588);
            this.ControlBox = false;
            this.Controls.Add(this.lblTestoAllarme);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "ECS900FormVisualizzaAllarmi";
            this.Opacity = 1;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TransparencyKey = System.Drawing.Color.Fuchsia;
            this.lblTestoAllarme.ResumeLayout(false);
            this.lblTestoAllarme.PerformLayout();
            this.ResumeLayout(false);

		}
	}
}
