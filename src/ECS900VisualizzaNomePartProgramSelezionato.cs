/*
 * Shows the part program selected on the CNC as file name, folder, full path or number of the
 * running subprogram, chosen by TipoInfoPP. The host calls Aggiorna, which reads the selected path
 * from Module1 and formats it, showing "---" when the path is empty. A click on the label first
 * asks the base control for permission. It then opens a file chooser for *.pp files in the current
 * program's folder, selects the chosen file on the CNC and refreshes. The label's font size
 * follows the control's height.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

namespace QuabeLix
{
	public partial class ECS900VisualizzaNomePartProgramSelezionato : ECS900UserControl
	{
		public enum eTipoInfoPP
		{
			MOSTRANOMEPP,
			MOSTRAPATHPP,
			MOSTRAPERCORSOCOMPLETO,
			MOSTRA_SOTTOPROGRAMMA_N_IN_ESECUZIONE
		}

		/// <summary>
		/// Starts as MOSTRANOMEPP, the first enum value.
		/// </summary>
		private eTipoInfoPP m_TipoInfoPP;

		private int IDMessaggi;

		private CGestioneMessaggi Messaggi = new CGestioneMessaggi();

		private ECS900OpenFile fODPP;

		private ECS900VisualizzazionePartProgram VisPP;

		private string m_sNomePPPrecedente;

		private string NomePPAttuale;

		private Label lblNomePP;

		private IContainer components = null;

		[Category("ECS900")]
		public ECS900VisualizzaNomePartProgramSelezionato.eTipoInfoPP TipoInfoPP
		{
			get
			{
				return this.m_TipoInfoPP;
			}
			set
			{
				this.m_TipoInfoPP = value;
			}
		}

		public ECS900VisualizzaNomePartProgramSelezionato()
		{
			try
			{
				this.InitializeComponent();
			}
			catch
			{
				// If building the label fails, the control is disposed before the exception is
				// rethrown.
				base.Dispose(true);
				throw;
			}
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					DisposeComponents();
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

		private void DisposeComponents()
		{
			if (this.components != null)
			{
				this.components.Dispose();
			}
		}

		private void InitializeComponent()
		{
			this.lblNomePP = new Label();
			base.SuspendLayout();
			this.lblNomePP.BackColor = Color.Black;
			this.lblNomePP.Dock = DockStyle.Fill;
			this.lblNomePP.ForeColor = Color.White;
			this.lblNomePP.Location = new System.Drawing.Point(0, 0);
			this.lblNomePP.Name = "lblNomePP";
			this.lblNomePP.Size = new System.Drawing.Size(261, 33);
			this.lblNomePP.TabIndex = 18;
			this.lblNomePP.Text = "nomedelpartprogram";
			this.lblNomePP.TextAlign = ContentAlignment.MiddleLeft;
			this.lblNomePP.MouseDoubleClick += new MouseEventHandler(this.lblNomePP_MouseDoubleClick);
			this.lblNomePP.MouseClick += new MouseEventHandler(this.lblNomePP_MouseDoubleClick);
			this.lblNomePP.Resize += new EventHandler(this.lblNomePP_Resize);
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.AutoSize = true;
			this.BackColor = Color.Black;
			base.Controls.Add(this.lblNomePP);
			ECS900IdentificationControlString = "PART_PROGRAM_SELECTED";
			ECS900Moveable = true;
			ECS900PasswordLockable = true;
			ECS900Resizeable = true;
			base.Name = "ECS900VisualizzaNomePartProgramSelezionato";
			base.Size = new System.Drawing.Size(261, 33);
			base.Load += new EventHandler(this.ECS900VisualizzaNomePartProgramSelezionato_Load);
			base.ResumeLayout(false);
		}

		/// <summary>
		/// Scans the form's top-level controls for one whose Text is "FINESTRAVISUALIZZAPP" and
		/// returns null if the form has no controls or none matches.
		/// </summary>
		private ECS900VisualizzazionePartProgram LeggeHandleVisualizzaPP()
		{
			Form form = base.FindForm();
			int iIndice = 0;
			if (0 == form.Controls.Count)
			{
				return null;
			}
			else
			{
				while (true)
				{
					if (form.Controls[iIndice].Text == "FINESTRAVISUALIZZAPP")
					{
						break;
					}
					iIndice = iIndice + 1;
					if (iIndice >= form.Controls.Count)
					{
						return null;
					}
				}
				return (ECS900VisualizzazionePartProgram)form.Controls[iIndice];
			}
		}

		/// <summary>
		/// Aggiornamento dall'host: mostra il part program selezionato sul CNC secondo TipoInfoPP.
		/// </summary>
		public void Aggiorna()
		{
			string sPercorso = Module1.LeggePPSelezionato();
			// Checked before the empty-path test, so the subprogram number shows even when no
			// program is selected.
			if (this.m_TipoInfoPP == eTipoInfoPP.MOSTRA_SOTTOPROGRAMMA_N_IN_ESECUZIONE)
			{
				this.lblNomePP.Text = Module1.LeggeNumeroSottoPPInEsecuzione().ToString();
			}
			else if (sPercorso == "")
			{
				this.lblNomePP.Text = "---";
			}
			else if (this.m_TipoInfoPP == eTipoInfoPP.MOSTRANOMEPP)
			{
				// Example: for "D:\progs\a.pp", the name mode shows "a.pp" and the path mode shows
				// "D:\progs".
				this.lblNomePP.Text = Path.GetFileName(sPercorso);
			}
			else if (this.m_TipoInfoPP == eTipoInfoPP.MOSTRAPATHPP)
			{
				this.lblNomePP.Text = Path.GetDirectoryName(sPercorso);
			}
			else
			{
				this.lblNomePP.Text = sPercorso;
			}
		}

		/// <summary>
		/// Se il livello password lo consente, apre la scelta dei file nella cartella del programma
		/// selezionato e seleziona sul CNC il programma scelto con Ok.
		/// </summary>
		private void lblNomePP_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if (!base.ECS900RichiestaPermessoAvvioProcedura())
			{
				return;
			}
			// The dialog is created once and reused on later clicks, so it keeps its state between
			// openings.
			if (this.fODPP == null)
			{
				this.fODPP = new ECS900OpenFile();
			}
			string sPercorso = Module1.LeggePPSelezionato();
			this.fODPP.ImpostaPathIniziale((sPercorso != "") ? Path.GetDirectoryName(sPercorso) : "");
			this.fODPP.ImpostaFiltro("*.pp");
			this.fODPP.ShowDialog();
			// An empty file name is treated as no choice, and the CNC selection is left unchanged.
			if (!string.IsNullOrEmpty(this.fODPP.RestituisceNomeFile()))
			{
				Module1.SelezionaPP(Path.Combine(this.fODPP.RestituiscePath(), this.fODPP.RestituisceNomeFile()));
				this.Aggiorna();
			}
		}

		private void lblNomePP_Resize(object sender, EventArgs e)
		{
			float dFontSize;
			// Example: a height of 33 gives 16.5 points, and a height of 10 gives 5, which is
			// raised to the 6-point minimum.
			dFontSize = base.Height * 0.5f;
			if (dFontSize < 6f)
			{
				dFontSize = 6f;
			}
			this.lblNomePP.Font = new System.Drawing.Font("HandelGotDLig", dFontSize, FontStyle.Regular, GraphicsUnit.Point, 0);
		}

		private void ECS900VisualizzaNomePartProgramSelezionato_Load(object sender, EventArgs e)
		{
			this.IDMessaggi = this.Messaggi.ECS900LoadMessages("ECS900", "VISNOMEPP");
			this.lblNomePP.Font = new System.Drawing.Font("HandelGotDLig", 18f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblNomePP.Text = "---";
			// Overrides the true values set in InitializeComponent, so at run time the control
			// cannot be moved or resized.
			base.ECS900Moveable = false;
			base.ECS900PasswordLockable = true;
			base.ECS900Resizeable = false;
		}
	}
}
