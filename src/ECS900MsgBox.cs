/*
 * A modal message box drawn with ECS900Pulsante buttons. Each static Show overload creates the one
 * shared instance if needed, sets the buttons and icon, writes the caption and text, and then
 * blocks in ShowDialog. It returns the static StatoRitorno. ECS900ImpostaPulsante must run before
 * ShowDialog, because it resets StatoRitorno to Cancel and fills Ritorno0..Ritorno2. A button
 * click copies its Ritorno value into StatoRitorno and closes the form. Every call shares this
 * static state.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace QuabeLix
{
	public class ECS900MsgBox : QuabeLix.ECS900Form
	{
		#region memeber globali..
			/// <summary>
			/// Holds the result of the button pressed; it is Cancel if the dialog closes without a
			/// button press.
			/// </summary>
			public static DialogResult StatoRitorno;
			/// <summary>
			/// The single instance reused by every Show call; it is assigned only when null, so
			/// controls keep whatever the previous call set unless ECS900ImpostaPulsante or
			/// ECS900ImpostaIcona overwrites it.
			/// </summary>
			static ECS900MsgBox m_pMsgBox=null;

			/// <summary>
			/// The result for each button, set per call: btn0 sits rightmost (x 394), btn1 at 316,
			/// btn2 leftmost at 235.
			/// </summary>
			static DialogResult Ritorno0;
			static DialogResult Ritorno1;
			static DialogResult Ritorno2;
		#endregion

        private PictureBox pbIcona;
		private ImageList ilIcone;
        private Label Testo;
		private TableLayoutPanel tableLayoutPanel1;
		private ECS900Pulsante btn1;
		public Label Titolo;
		private ECS900Pulsante btn0;
        private ECS900Pulsante btn2;
		private System.ComponentModel.IContainer components;

		public ECS900MsgBox()
		{
			InitializeComponent();
			// Later displays start again from Cancel in ECS900ImpostaPulsante.
			StatoRitorno = DialogResult.Cancel;
		}

        /// <summary>
        /// Clean up any resources being used.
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager	resources = new System.ComponentModel.ComponentResourceManager(typeof(ECS900MsgBox));

			Titolo = new Label();
			btn0 = new ECS900Pulsante();
			btn2 = new ECS900Pulsante();
			btn1 = new ECS900Pulsante();
			pbIcona = new System.Windows.Forms.PictureBox();
			ilIcone = new System.Windows.Forms.ImageList(components);
			Testo = new System.Windows.Forms.Label();
			tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			((System.ComponentModel.ISupportInitialize)(this.pbIcona)).BeginInit();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// Titolo
			// 
			Titolo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			Titolo.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(128)));
			Titolo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			Titolo.Font = new System.Drawing.Font("HandelGotDLig", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			Titolo.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(128)), ((System.Byte)(0)));
			Titolo.Location = new System.Drawing.Point(2, 2);
			Titolo.Name = "Titolo";
			Titolo.Size = new System.Drawing.Size(482, 26);
			Titolo.TabIndex = 0;
			Titolo.Text = "label1";
			Titolo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btn0
			// 
			btn0.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			btn0.AutoSize = true;
			btn0.BackColor = System.Drawing.Color.Black;
			btn0.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			btn0.ComandoDaEseguire = ECS900Pulsante.eComandiDaEseguire.FREE_CUSTOM_USE;
			btn0.DimensionePulsante = ECS900Pulsante.eDimensione.MEDIO;
			btn0.ECS900IdentificationControlString = "";
			btn0.ECS900Moveable = false;
			btn0.ECS900PasswordLockable = false;
			btn0.ECS900Resizeable = false;
			btn0.Font = new System.Drawing.Font("HandelGotDLig", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			btn0.ForeColor = System.Drawing.Color.White;
			btn0.Location = new System.Drawing.Point(394, 166);
			btn0.Margin = new System.Windows.Forms.Padding(0);
			btn0.Name = "btn0";
			btn0.Size = new System.Drawing.Size(81, 33);
			btn0.TabIndex = 113;
			btn0.TestoPulsante = "0";
			btn0.ECS900Click += new System.EventHandler(this.btn0_ECS900Click);
			// 
			// btn2
			// 
			btn2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			btn2.AutoSize = true;
			btn2.BackColor = System.Drawing.Color.Black;
			btn2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			btn2.ComandoDaEseguire = ECS900Pulsante.eComandiDaEseguire.FREE_CUSTOM_USE;
			btn2.DimensionePulsante = ECS900Pulsante.eDimensione.MEDIO;
			btn2.ECS900IdentificationControlString = "";
			btn2.ECS900Moveable = false;
			btn2.ECS900PasswordLockable = false;
			btn2.ECS900Resizeable = false;
			btn2.Font = new System.Drawing.Font("HandelGotDLig", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			btn2.ForeColor = System.Drawing.Color.White;
			btn2.Location = new System.Drawing.Point(235, 166);
			btn2.Margin = new System.Windows.Forms.Padding(0);
			btn2.Name = "btn2";
			btn2.Size = new System.Drawing.Size(81, 33);
			btn2.TabIndex = 114;
			btn2.TestoPulsante = "2";
			btn2.ECS900Click += new System.EventHandler(this.btn2_ECS900Click);
			// 
			// btn1
			// 
			btn1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			btn1.AutoSize = true;
			btn1.BackColor = System.Drawing.Color.Black;
			btn1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			btn1.ComandoDaEseguire = ECS900Pulsante.eComandiDaEseguire.FREE_CUSTOM_USE;
			btn1.DimensionePulsante = ECS900Pulsante.eDimensione.MEDIO;
			btn1.ECS900IdentificationControlString = "";
			btn1.ECS900Moveable = false;
			btn1.ECS900PasswordLockable = false;
			btn1.ECS900Resizeable = false;
			btn1.Font = new System.Drawing.Font("HandelGotDLig", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			btn1.ForeColor = System.Drawing.Color.White;
			btn1.Location = new System.Drawing.Point(316, 166);
			btn1.Margin = new System.Windows.Forms.Padding(0);
			btn1.Name = "btn1";
			btn1.Size = new System.Drawing.Size(81, 33);
			btn1.TabIndex = 116;
			btn1.TestoPulsante = "1";
			btn1.ECS900Click += new System.EventHandler(this.btn1_ECS900Click);
			// 
			// pbIcona
			// 
			pbIcona.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			pbIcona.BackColor = System.Drawing.Color.Black;
			pbIcona.Location = new System.Drawing.Point(12, 148);
			pbIcona.Name = "pbIcona";
			pbIcona.Size = new System.Drawing.Size(48, 48);
			pbIcona.TabIndex = 115;
			pbIcona.TabStop = false;
			pbIcona.Visible = false;
			// 
			// ilIcone
			// 
			ilIcone.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilIcone.ImageStream")));
			ilIcone.TransparentColor = System.Drawing.Color.Black;
            ilIcone.Images.SetKeyName(0, "AmbienteOrologioDigitale.ico");
            ilIcone.Images.SetKeyName(1, "hand.ico");
            ilIcone.Images.SetKeyName(2, "Questions.ico");
            ilIcone.Images.SetKeyName(3, "Exclamation2.ico");
            ilIcone.Images.SetKeyName(4, "asterisk.ico");
            ilIcone.Images.SetKeyName(5, "critical.ico");
            ilIcone.Images.SetKeyName(6, "stop.ico");
            ilIcone.Images.SetKeyName(7, "error.ico");
            ilIcone.Images.SetKeyName(8, "Warning.ico");
            ilIcone.Images.SetKeyName(9, "Information.ico");
			// 
			// Testo
			// 
			this.Testo.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.Testo.AutoSize = true;
			this.Testo.Font = new System.Drawing.Font("HandelGotDLig", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Testo.Location = new System.Drawing.Point(214, 45);
			this.Testo.Name = "Testo";
			this.Testo.Size = new System.Drawing.Size(54, 21);
			this.Testo.TabIndex = 0;
			this.Testo.Text = "label1";
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.Controls.Add(this.Testo, 0, 0);
			this.tableLayoutPanel1.Location = new System.Drawing.Point(2, 31);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 1;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(482, 111);
			this.tableLayoutPanel1.TabIndex = 117;
			// 
			// ECS900MsgBox
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Black;
			this.ClientSize = new System.Drawing.Size(487, 208);
			this.Controls.Add(this.tableLayoutPanel1);
			this.Controls.Add(this.btn1);
			this.Controls.Add(this.pbIcona);
			this.Controls.Add(this.btn2);
			this.Controls.Add(this.btn0);
			this.Controls.Add(this.Titolo);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Name = "ECS900MsgBox";
			this.Opacity = 1;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.TopMost = true;
			((System.ComponentModel.ISupportInitialize)(this.pbIcona)).EndInit();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}		
		#endregion

		/// <summary>
		/// Example: Show("t", "c", YesNo, Question) shows "Yes" on btn1 and "No" on btn0, hides
		/// btn2 and shows image 2; clicking btn1 makes this return DialogResult.Yes.
		/// </summary>
		public static DialogResult Show(string Text, string Caption, MessageBoxButtons Buttons, MessageBoxIcon Icons)
		{
			if (m_pMsgBox==null)
				m_pMsgBox=new ECS900MsgBox();

			ECS900ImpostaPulsante(Buttons);
			ECS900ImpostaIcona(Icons);

			m_pMsgBox.Titolo.Text=Caption;
			m_pMsgBox.Testo.Text=Text;
			// A form shown with ShowDialog is hidden, not disposed, by Close, so the same instance
			// can be shown again on the next call.
			m_pMsgBox.ShowDialog();
			return StatoRitorno;
		}
		/// <summary>
		/// Same as the full overload but with the icon hidden.
		/// </summary>
		public static DialogResult Show(string Text, string Caption, MessageBoxButtons Buttons)
		{
			if (m_pMsgBox==null)
				m_pMsgBox=new ECS900MsgBox();

			ECS900ImpostaPulsante(Buttons);
			ECS900ImpostaIcona(MessageBoxIcon.None);

			m_pMsgBox.Titolo.Text=Caption;
			m_pMsgBox.Testo.Text=Text;
			m_pMsgBox.ShowDialog();
			return StatoRitorno;
		}
		/// <summary>
		/// A single OK button and no icon.
		/// </summary>
		public static DialogResult Show(string Text, string Caption)
		{
			if (m_pMsgBox==null)
				m_pMsgBox=new ECS900MsgBox();

			ECS900ImpostaPulsante(MessageBoxButtons.OK);
			ECS900ImpostaIcona(MessageBoxIcon.None);

			m_pMsgBox.Titolo.Text=Caption;
			m_pMsgBox.Testo.Text=Text;
			m_pMsgBox.ShowDialog();
			return StatoRitorno;
		}
		/// <summary>
		/// The caption comes from Application.ProductName.
		/// </summary>
		public static DialogResult Show(string Text)
		{
			if (m_pMsgBox==null)
				m_pMsgBox=new ECS900MsgBox();

			ECS900ImpostaPulsante(MessageBoxButtons.OK);
			ECS900ImpostaIcona(MessageBoxIcon.None);

			m_pMsgBox.Titolo.Text=Application.ProductName;
			m_pMsgBox.Testo.Text=Text;
			m_pMsgBox.ShowDialog();
			return StatoRitorno;
		}

		/// <summary>
		/// The enum gives Stop and Error the same value as Hand, Warning the same as Exclamation,
		/// and Information the same as Asterisk, so these five cases cover every member. The
		/// indices refer to positions in ilIcone.
		/// </summary>
		static void ECS900ImpostaIcona(MessageBoxIcon Icon)
		{
			switch(Icon)
			{
				case MessageBoxIcon.None:
					m_pMsgBox.pbIcona.Visible=false;
				break;

				case MessageBoxIcon.Hand: //MessageBoxIcon.Stop:MessageBoxIcon.Error:
					m_pMsgBox.pbIcona.Image=m_pMsgBox.ilIcone.Images[1];
					m_pMsgBox.pbIcona.Visible=true;
				break;

				case MessageBoxIcon.Question:
					m_pMsgBox.pbIcona.Image=m_pMsgBox.ilIcone.Images[2];
					m_pMsgBox.pbIcona.Visible=true;
				break;

				case MessageBoxIcon.Exclamation: //MessageBoxIcon.Warning:
					m_pMsgBox.pbIcona.Image=m_pMsgBox.ilIcone.Images[3];
					m_pMsgBox.pbIcona.Visible=true;
				break;

				case MessageBoxIcon.Asterisk: //MessageBoxIcon.Information:
					m_pMsgBox.pbIcona.Image=m_pMsgBox.ilIcone.Images[4];
					m_pMsgBox.pbIcona.Visible=true;
				break;
			}
		}

		/// <summary>
		/// Any value not matched below falls to the final else and gets a single OK button.
		/// </summary>
		static void ECS900ImpostaPulsante(MessageBoxButtons Buttons)
		{
			// Chiusa senza pulsanti, la finestra restituisce Cancel e non la scelta precedente
			StatoRitorno=DialogResult.Cancel;
			// btn2 is made visible only here and for YesNoCancel; in every other layout it keeps
			// its Ignore text and result but cannot be clicked.
			if (Buttons==MessageBoxButtons.AbortRetryIgnore)
			{
				m_pMsgBox.btn0.TestoPulsante="Abort";
				Ritorno0=DialogResult.Abort;
				m_pMsgBox.btn0.Visible=true;
				
				m_pMsgBox.btn1.TestoPulsante="Retry";
				Ritorno1=DialogResult.Retry;
				m_pMsgBox.btn1.Visible=true;
				
				m_pMsgBox.btn2.TestoPulsante="Ignore";
				Ritorno2=DialogResult.Ignore;
				m_pMsgBox.btn2.Visible=true;
			}
			else if (Buttons==MessageBoxButtons.OK)
			{
				m_pMsgBox.btn0.TestoPulsante="Ok";
				Ritorno0=DialogResult.OK;
				m_pMsgBox.btn0.Visible=true;
				
				m_pMsgBox.btn1.TestoPulsante="Retry";
				Ritorno1=DialogResult.Retry;
				m_pMsgBox.btn1.Visible=false;
				
				m_pMsgBox.btn2.TestoPulsante="Ignore";
				Ritorno2=DialogResult.Ignore;
				m_pMsgBox.btn2.Visible=false;
			}
			else if (Buttons==MessageBoxButtons.OKCancel)
			{
				// For OKCancel the rightmost button (btn0) is Cancel and OK sits to its left on
				// btn1.
				m_pMsgBox.btn0.TestoPulsante="Cancel";
				Ritorno0=DialogResult.Cancel;
				m_pMsgBox.btn0.Visible=true;
				
				m_pMsgBox.btn1.TestoPulsante="OK";
				Ritorno1=DialogResult.OK;
				m_pMsgBox.btn1.Visible=true;
				
				m_pMsgBox.btn2.TestoPulsante="Ignore";
				Ritorno2=DialogResult.Ignore;
				m_pMsgBox.btn2.Visible=false;
			}
			else if (Buttons==MessageBoxButtons.RetryCancel)
			{
				m_pMsgBox.btn0.TestoPulsante="Retry";
				Ritorno0=DialogResult.Retry;
				m_pMsgBox.btn0.Visible=true;
				
				m_pMsgBox.btn1.TestoPulsante="Cancel";
				Ritorno1=DialogResult.Cancel;
				m_pMsgBox.btn1.Visible=true;
				
				m_pMsgBox.btn2.TestoPulsante="Ignore";
				Ritorno2=DialogResult.Ignore;
				m_pMsgBox.btn2.Visible=false;
			}
			else if (Buttons==MessageBoxButtons.YesNo)
			{
				// Yes and No are placed like OKCancel, with the negative answer on the rightmost
				// button.
				m_pMsgBox.btn0.TestoPulsante="No";
				Ritorno0=DialogResult.No;
				m_pMsgBox.btn0.Visible=true;
				
				m_pMsgBox.btn1.TestoPulsante="Yes";
				Ritorno1=DialogResult.Yes;
				m_pMsgBox.btn1.Visible=true;
				
				m_pMsgBox.btn2.TestoPulsante="Ignore";
				Ritorno2=DialogResult.Ignore;
				m_pMsgBox.btn2.Visible=false;
			}
			else if (Buttons==MessageBoxButtons.YesNoCancel)
			{
				m_pMsgBox.btn0.TestoPulsante="No";
				Ritorno0=DialogResult.No;
				m_pMsgBox.btn0.Visible=true;
				
				m_pMsgBox.btn1.TestoPulsante="Yes";
				Ritorno1=DialogResult.Yes;
				m_pMsgBox.btn1.Visible=true;
				
				m_pMsgBox.btn2.TestoPulsante="Cancel";
				Ritorno2=DialogResult.Cancel;
				m_pMsgBox.btn2.Visible=true;
			}
			else
			{
				m_pMsgBox.btn0.TestoPulsante="OK";
				Ritorno0=DialogResult.OK;
				m_pMsgBox.btn0.Visible=true;
				
				m_pMsgBox.btn1.TestoPulsante="Retry";
				Ritorno1=DialogResult.Retry;
				m_pMsgBox.btn1.Visible=false;
				
				m_pMsgBox.btn2.TestoPulsante="Ignore";
				Ritorno2=DialogResult.Ignore;
				m_pMsgBox.btn2.Visible=false;
			}
		}

		/// <summary>
		/// The three handlers differ only in which Ritorno field they copy; Close then returns
		/// control to the ShowDialog call in Show.
		/// </summary>
		private void btn0_ECS900Click(object sender, System.EventArgs e)
		{
			StatoRitorno=Ritorno0;
			Close();
		}

		private void btn1_ECS900Click(object sender, System.EventArgs e)
		{
			StatoRitorno=Ritorno1;
			Close();
		}

		private void btn2_ECS900Click(object sender, System.EventArgs e)
		{
			StatoRitorno=Ritorno2;
			Close();
		}

	}
}
