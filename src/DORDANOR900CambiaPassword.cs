/*
 * Asks for a level's new password twice and writes it to the CNC through
 * Module1.ScrivePasswordLivello. The caller first calls
 * DORDANOR900ImpostaLivelloPasswordDaModificare, which stores the level and clears both fields and
 * the result label, and then shows the form. OK writes only when the two fields match, then hides
 * the form. Annulla and an operator close also just hide it, so the same instance keeps its level
 * and can be shown again.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace QuabeLix
{
	/// <summary>
	/// Dialogo di modifica della password di un livello: chiede la nuova password e la conferma,
	/// poi la scrive nel CNC. Resta in vita e si nasconde: chi lo apre lo riutilizza.
	/// </summary>
	public class DORDANOR900CambiaPassword : ECS900Form
	{
		private Label lblTitolo;
		private Label lblNuovaPassword;
		private TextBox txtNuovaPassword;
		private Label lblConfermaPassword;
		private TextBox txtConfermaPassword;
		private Label lblEsito;
		private ECS900Pulsante btnConferma;
		private ECS900Pulsante btnAnnulla;

		/// <summary>
		/// Stays 0 until a level is set, and OK passes whatever value it holds.
		/// </summary>
		private short m_iLivello;

		//***************************************
		public DORDANOR900CambiaPassword()
		{
			InitializeComponent();
		}

		#region Codice generato da Progettazione Windows Form
		private void InitializeComponent()
		{
			this.lblTitolo = new System.Windows.Forms.Label();
			this.lblNuovaPassword = new System.Windows.Forms.Label();
			this.txtNuovaPassword = new System.Windows.Forms.TextBox();
			this.lblConfermaPassword = new System.Windows.Forms.Label();
			this.txtConfermaPassword = new System.Windows.Forms.TextBox();
			this.lblEsito = new System.Windows.Forms.Label();
			this.btnConferma = new QuabeLix.ECS900Pulsante();
			this.btnAnnulla = new QuabeLix.ECS900Pulsante();
			this.SuspendLayout();
			// 
			// lblTitolo
			// 
			this.lblTitolo.Location = new System.Drawing.Point(8, 8);
			this.lblTitolo.Name = "lblTitolo";
			this.lblTitolo.Size = new System.Drawing.Size(240, 20);
			this.lblTitolo.TabIndex = 0;
			// 
			// lblNuovaPassword
			// 
			this.lblNuovaPassword.Location = new System.Drawing.Point(8, 36);
			this.lblNuovaPassword.Name = "lblNuovaPassword";
			this.lblNuovaPassword.Size = new System.Drawing.Size(110, 20);
			this.lblNuovaPassword.TabIndex = 1;
			this.lblNuovaPassword.Text = "Nuova password";
			// 
			// txtNuovaPassword
			// 
			this.txtNuovaPassword.Location = new System.Drawing.Point(124, 34);
			this.txtNuovaPassword.Name = "txtNuovaPassword";
			this.txtNuovaPassword.PasswordChar = '*';
			this.txtNuovaPassword.Size = new System.Drawing.Size(124, 20);
			this.txtNuovaPassword.TabIndex = 2;
			// 
			// lblConfermaPassword
			// 
			this.lblConfermaPassword.Location = new System.Drawing.Point(8, 64);
			this.lblConfermaPassword.Name = "lblConfermaPassword";
			this.lblConfermaPassword.Size = new System.Drawing.Size(110, 20);
			this.lblConfermaPassword.TabIndex = 3;
			this.lblConfermaPassword.Text = "Conferma";
			// 
			// txtConfermaPassword
			// 
			this.txtConfermaPassword.Location = new System.Drawing.Point(124, 62);
			this.txtConfermaPassword.Name = "txtConfermaPassword";
			this.txtConfermaPassword.PasswordChar = '*';
			this.txtConfermaPassword.Size = new System.Drawing.Size(124, 20);
			this.txtConfermaPassword.TabIndex = 4;
			// 
			// lblEsito
			// 
			this.lblEsito.ForeColor = System.Drawing.Color.Yellow;
			this.lblEsito.Location = new System.Drawing.Point(8, 90);
			this.lblEsito.Name = "lblEsito";
			this.lblEsito.Size = new System.Drawing.Size(240, 20);
			this.lblEsito.TabIndex = 5;
			// 
			// btnConferma
			// 
			this.btnConferma.BackColor = System.Drawing.Color.Black;
			this.btnConferma.ComandoDaEseguire = QuabeLix.ECS900Pulsante.eComandiDaEseguire.FREE_CUSTOM_USE;
			this.btnConferma.DimensionePulsante = QuabeLix.ECS900Pulsante.eDimensione.MEDIO;
			this.btnConferma.Location = new System.Drawing.Point(100, 116);
			this.btnConferma.Margin = new System.Windows.Forms.Padding(0);
			this.btnConferma.Name = "btnConferma";
			this.btnConferma.Size = new System.Drawing.Size(70, 33);
			this.btnConferma.TabIndex = 6;
			this.btnConferma.TestoPulsante = "OK";
			this.btnConferma.ECS900Click += new System.EventHandler(this.btnConferma_ECS900Click);
			// 
			// btnAnnulla
			// 
			this.btnAnnulla.BackColor = System.Drawing.Color.Black;
			this.btnAnnulla.ComandoDaEseguire = QuabeLix.ECS900Pulsante.eComandiDaEseguire.FREE_CUSTOM_USE;
			this.btnAnnulla.DimensionePulsante = QuabeLix.ECS900Pulsante.eDimensione.MEDIO;
			this.btnAnnulla.Location = new System.Drawing.Point(178, 116);
			this.btnAnnulla.Margin = new System.Windows.Forms.Padding(0);
			this.btnAnnulla.Name = "btnAnnulla";
			this.btnAnnulla.Size = new System.Drawing.Size(70, 33);
			this.btnAnnulla.TabIndex = 7;
			this.btnAnnulla.TestoPulsante = "Annulla";
			this.btnAnnulla.ECS900Click += new System.EventHandler(this.btnAnnulla_ECS900Click);
			// 
			// DORDANOR900CambiaPassword
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(256, 157);
			this.Controls.Add(this.lblTitolo);
			this.Controls.Add(this.lblNuovaPassword);
			this.Controls.Add(this.txtNuovaPassword);
			this.Controls.Add(this.lblConfermaPassword);
			this.Controls.Add(this.txtConfermaPassword);
			this.Controls.Add(this.lblEsito);
			this.Controls.Add(this.btnConferma);
			this.Controls.Add(this.btnAnnulla);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "DORDANOR900CambiaPassword";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DORDANOR900CambiaPassword_FormClosing);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// Imposta il livello di cui si modifica la password; vale anche a dialogo gia' visibile.
		/// </summary>
		public void DORDANOR900ImpostaLivelloPasswordDaModificare(short Livello)
		{
			m_iLivello = Livello;
			lblTitolo.Text = "Modifica password livello " + Livello.ToString();
			txtNuovaPassword.Text = "";
			txtConfermaPassword.Text = "";
			lblEsito.Text = "";
		}

		//*********************************************************************************************
		private void btnConferma_ECS900Click(object sender, System.EventArgs e)
		{
			// La password va scritta due volte uguale; se no il dialogo resta aperto e lo segnala
			if (txtNuovaPassword.Text != txtConfermaPassword.Text)
			{
				lblEsito.Text = "Le password non coincidono";
				return;
			}
			// The comparison is exact and case-sensitive, so two empty fields match and an empty
			// password reaches ScrivePasswordLivello.
			Module1.ScrivePasswordLivello(m_iLivello, txtNuovaPassword.Text);
			Visible = false;
		}

		//*********************************************************************************************
		private void btnAnnulla_ECS900Click(object sender, System.EventArgs e)
		{
			// Il dialogo si nasconde e non si chiude: chi lo ha aperto lo riutilizza
			Visible = false;
		}

		//*********************************************************************************************
		private void DORDANOR900CambiaPassword_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Chiuso dall'operatore si nasconde soltanto, per essere riutilizzato
			if (e.CloseReason == CloseReason.UserClosing)
			{
				// Other close reasons, such as application shutdown, are not cancelled, so the
				// form can still be destroyed then.
				e.Cancel = true;
				Visible = false;
			}
		}
	}
}
