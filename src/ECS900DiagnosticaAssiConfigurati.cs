using System;
using System.Windows.Forms;

namespace QuabeLix
{
	public partial class ECS900DiagnosticaAssiConfigurati
	{
		/// <summary>
		/// Un pannello per drive in flp1, visualizzati a gruppi di m_iNumeroAssiVisualizzbili; il
		/// timer aggiorna all'intervallo scelto con la barra.
		/// </summary>
		private void ECS900DiagnosticaAssiConfigurati_Load(object sender, EventArgs e)
		{
			IDMessaggi = Messaggi.ECS900LoadMessages("ECS900", "DIAGNOSTICAASSI");
			lblCaption.label1.Text = "Diagnostica drive";
			aDiagnosticaAsse = new ECS900DiagnosticaDriveAsse[m_iNumeroAssiConfigurati];
			for (short i = 0; i < m_iNumeroAssiConfigurati; i++)
			{
				aDiagnosticaAsse[i] = new ECS900DiagnosticaDriveAsse();
				aDiagnosticaAsse[i].IndiceDrive = i;
				flp1.Controls.Add(aDiagnosticaAsse[i]);
			}
			ECS900VisualizzaGruppo();
			//Intervallo ed etichetta seguono la barra fin dall'inizio
			tbRefreshTime_ValueChanged(tbRefreshTime, EventArgs.Empty);
			tmrAggiornamento.Enabled = true;
			Aggiorna();
		}

		//Visualizza solo i drive del gruppo attivo (1: 1-10, 2: 11-16)
		void ECS900VisualizzaGruppo()
		{
			for (int i = 0; i < m_iNumeroAssiConfigurati; i++)
			{
				aDiagnosticaAsse[i].Visible = (i / m_iNumeroAssiVisualizzbili) == (m_iVisualizzazioneAttiva - 1);
			}
		}

		void btnVisualizzazione1_Click(object sender, EventArgs e)
		{
			m_iVisualizzazioneAttiva = 1;
			ECS900VisualizzaGruppo();
		}

		void btnVisualizzazione2_Click(object sender, EventArgs e)
		{
			m_iVisualizzazioneAttiva = 2;
			ECS900VisualizzaGruppo();
		}

		void tmrAggiornamento_Tick(object sender, EventArgs e)
		{
			Aggiorna();
		}
	}
}
