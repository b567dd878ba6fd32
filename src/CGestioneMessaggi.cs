using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace QuabeLix
{
	/// <summary>
	/// Gestore dei messaggi: i testi di ogni lingua stanno nel file XML Messaggi_LINGUA.xml accanto
	/// al programma. I numeri dei messaggi sono unici per tutte le applicazioni e sezioni.
	/// </summary>
	public class CGestioneMessaggi : IDisposable
	{
		/// <summary>
		/// Lingue configurate (una per file messaggi), offerte dal selettore delle lingue.
		/// </summary>
		public static string[] ECS900LingueConfigurate = { "ITALIANO", "ENGLISH" };

		/// <summary>
		/// Lingua impostata: i testi caricati dopo una modifica sono di questa lingua.
		/// </summary>
		public static string ECS900LinguaImpostata = "ITALIANO";

		private string m_sLingua;
		private Dictionary<int, Dictionary<int, string>> m_Tabelle = new Dictionary<int, Dictionary<int, string>>();

		/// <summary>
		/// Legge la lingua impostata: vale per i caricamenti successivi.
		/// </summary>
		public void DORDANOR900LeggiELinguaImpostata()
		{
			m_sLingua = ECS900LinguaImpostata;
		}

		/// <summary>
		/// Carica i testi della lingua impostata e restituisce l'ID con cui leggerli.
		/// </summary>
		public int ECS900LoadMessages(string Applicazione, string Sezione)
		{
			DORDANOR900LeggiELinguaImpostata();
			int ID = m_Tabelle.Count + 1;
			m_Tabelle[ID] = CaricaFileMessaggi(m_sLingua);
			return ID;
		}

		/// <summary>
		/// Restituisce il testo del messaggio Numero, "" se manca. Un ID mai caricato (0) carica
		/// i testi della lingua impostata.
		/// </summary>
		public string ECS900ReadMessage(int ID, int Numero)
		{
			Dictionary<int, string> Tabella;
			if (!m_Tabelle.TryGetValue(ID, out Tabella))
			{
				DORDANOR900LeggiELinguaImpostata();
				Tabella = CaricaFileMessaggi(m_sLingua);
				m_Tabelle[ID] = Tabella;
			}
			string Testo;
			if (Tabella.TryGetValue(Numero, out Testo))
			{
				return Testo;
			}
			return "";
		}

		private static Dictionary<int, string> CaricaFileMessaggi(string Lingua)
		{
			Dictionary<int, string> Tabella = new Dictionary<int, string>();
			string NomeFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Messaggi_" + Lingua + ".xml");
			XmlDocument Documento = new XmlDocument();
			Documento.Load(NomeFile);
			foreach (XmlElement Messaggio in Documento.DocumentElement.GetElementsByTagName("Messaggio"))
			{
				Tabella[Convert.ToInt32(Messaggio.GetAttribute("Numero"))] = Messaggio.InnerText;
			}
			return Tabella;
		}

		public void Dispose()
		{
			m_Tabelle.Clear();
		}
	}
}
