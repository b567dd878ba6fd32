using System;
using System.Windows.Forms;
namespace QuabeLix
{
	public partial class ECS900VisualizzaPPInEsecuzione3
	{
		/// <summary>
		/// Legge dal CNC il programma in esecuzione al livello di questo visualizzatore e l'offset del blocco
		/// interpolato (0, 2) o interpretato (1, 3), carica il file se e' cambiato ed evidenzia la linea; 2 e 3
		/// nascondono il testo. Apre o chiude il visualizzatore del sottoprogramma del livello successivo.
		/// </summary>
		public void ECS900AggiornaVisualizzazione(short TipoVisualizzazione)
		{
			// Livello: 0 il programma principale, uno in piu' per ogni visualizzatore che contiene questo
			short Livello = 0;
			for (Control c = Parent; c != null; c = c.Parent)
			{
				if (c is ECS900VisualizzaPPInEsecuzione3)
				{
					Livello++;
				}
			}

			string sPath = Module1.LeggePPInEsecuzione(Livello);
			if (sPath != PathPartProgram)
			{
				ECS900ChiudiProgramma();
				if (sPath != "")
				{
					rtbPP.ECS900LoadFile(sPath);
				}
				// Solo a file caricato: se il caricamento fallisce, l'aggiornamento successivo riprova
				PathPartProgram = sPath;
			}

			if (TipoVisualizzazione % 2 == 0)
			{
				Offset = Module1.LeggeOffsetBloccoInterpolato(Livello);
				lblTitolo.Text = "Linea Interpolata";
			}
			else
			{
				Offset = Module1.LeggeOffsetBloccoInterpretato(Livello);
				lblTitolo.Text = "Linea Interpretata";
			}
			if (PathPartProgram != "" && Offset != OffsetOld)
			{
				rtbPP.ECS900SelectLine(Offset);
				OffsetOld = Offset;
			}
			rtbPP.ECS900NascondiTesto(TipoVisualizzazione < 2);

			// Sottoprogramma in esecuzione al livello successivo
			string sSottoPP = Module1.LeggePPInEsecuzione((short)(Livello + 1));
			if (pSottoPP != null && pSottoPP.ECS900RestituisceNomeSubPP() != sSottoPP)
			{
				ECS900ChiudeSottoProgramma();
			}
			if (pSottoPP == null && sSottoPP != "")
			{
				pSottoPP = new ECS900VisualizzaPPInEsecuzione3();
				pSottoPP.Dock = DockStyle.Fill;
				Controls.Add(pSottoPP);
				pSottoPP.BringToFront();
				pSottoPP.ECS900ImpostaPPNome(sSottoPP, TipoVisualizzazione);
			}
			else if (pSottoPP != null)
			{
				pSottoPP.ECS900AggiornaVisualizzazione(TipoVisualizzazione);
			}
		}
	}
}
