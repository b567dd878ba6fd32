/*
 * Keeps an XML file of per-control window settings, per-display axis settings and six global keys
 * in static tables, and writes that file back when a value changes. ECS900LoadWinvisConfigFile
 * fills the tables from disk, and ECS900SaveWinvisConfigFile rebuilds the whole file from them.
 * The ECS900Change methods edit one entry and save only when the value differs.
 * ECS900ReadWinvisConfigFileElement loads the file if it has not been loaded yet and then answers
 * from memory, while ECS900ReadElement adds a key with a default when its value is empty. All
 * state is static, so every instance and caller shares the same tables and file path.
 */
using System.ComponentModel;
using System.Xml;

namespace QuabeLix
{
	/// <summary>
	/// Descrizione di riepilogo per CWinvisConfigFile.
	/// </summary>
	public partial class CWinvisConfigFile : System.ComponentModel.Component
	{
		private System.ComponentModel.Container components;
		/// <summary>
		/// Set only at the end of a completed load; the parameterless constructor clears it, which
		/// makes the next read reload from disk.
		/// </summary>
		private static bool m_bFileLoaded;
		/// <summary>
		/// Control entries. A load allocates ten spare null slots beyond the file's entries, and a
		/// slot whose ID is "" is treated as free.
		/// </summary>
		private static CWinvisConfigData[] m_aControls = null;
		private static string m_sModoDiVisualizzazioneBandeAllarmi;
		private static string m_sModoDiVisualizzazioneBandeAttenzioni;
		private static string m_sModoDiVisualizzazioneBandeMessaggiTCePLC;
		private static string m_sModoDiVisualizzazioneBandeCommentiPP;
		private static string m_sModoDiChiusuraBande;
		private static string m_sUseOldMDIEditor;
		/// <summary>
		/// Axis entries indexed by display number, always 16 slots, so display numbers must be 0 to
		/// 15.
		/// </summary>
		private static CWinvisConfigAxes[] m_aAxes = null;
		/// <summary>
		/// ECS900ChangeAxisElementValue acts only on AxisIndex and AxisVisible, and
		/// ECS900ChangeControlElementValue acts only on the other members; each method ignores the
		/// members meant for the other.
		/// </summary>
		public enum eXmlElement
		{
			PermissionsLevel,
			Moveable,
			ReSizeable,
			PasswordLockable,
			Visible,
			Top,
			Left,
			Width,
			Height,
			AxisIndex,
			AxisVisible
		};
		static CWinvisConfigFile()
		{
		}


		/// <summary> 
		/// Requisito della finestra di progettazione.
		/// </summary>

		public CWinvisConfigFile(System.ComponentModel.IContainer container)
		{
			///
			/// Necessario per il supporto della finestra di progettazione Windows Form
			///
			bool bInizializzato = false;
			// The flag turns true only after every step succeeds; if one throws, the finally block
			// disposes the base component before the exception propagates.
			try
			{
				container.Add(this);

				InitializeComponent();
				bInizializzato = true;
			}
			finally
			{
				if (bInizializzato == false)
				{
					base.Dispose(true);
				}
			}
		}
		
		/// <summary>
		/// Besides building the component, this resets the shared band keys and clears
		/// m_bFileLoaded, so constructing any instance forces the next read to reload the file;
		/// m_aControls, m_aAxes and m_sUseOldMDIEditor are left as they are.
		/// </summary>
		public CWinvisConfigFile()
		{
			///
			/// Necessario per il supporto della finestra di progettazione Windows Form
			///
			bool bInizializzato = false;
			try
			{
				InitializeComponent();
				m_sModoDiVisualizzazioneBandeAllarmi = "-1";
				m_sModoDiVisualizzazioneBandeAttenzioni = "-1";
				m_sModoDiVisualizzazioneBandeMessaggiTCePLC = "-1";
				m_sModoDiVisualizzazioneBandeCommentiPP = "-1";
				m_sModoDiChiusuraBande = "ALL";
				m_bFileLoaded = false;
				bInizializzato = true;
			}
			finally
			{
				if (bInizializzato == false)
				{
					base.Dispose(true);
				}
			}
		}
		private void RilasciaComponenti()
		{
			if ((this.components != null))
			{
				this.components.Dispose();
			}
			return;
		}


		#region Codice generato da Progettazione componenti

		/// <summary> 
		/// Metodo necessario per il supporto della finestra di progettazione. 
		/// Non modificare il contenuto del metodo con l'editor di codice.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion

		/// <summary>
		/// Does nothing when ControlName is "" or when no load has created m_aControls. Finds the
		/// control by ID, or else claims the first free slot and stamps it with the customer
		/// permission level; the index i left by the search then selects the entry the switch
		/// edits.
		/// </summary>
		public static void ECS900ChangeControlElementValue(string ControlName, eXmlElement ElementName, string Value)
		{
			if ((ControlName != "") && m_aControls != null)
			{
				short i;
				bool bTrovato = false;
				for (i = 0; i < m_aControls.Length; i++)
				{
					if (m_aControls[i] != null && m_aControls[i].m_sControl_ID == ControlName)
					{
						bTrovato = true;
						break ;
					}
				}
				if (bTrovato == false)
				{
					// This second pass fills null slots as it goes. When the last slot is not
					// free, the array grows by ten, and because the loop bound is re-read, the
					// search continues into the new slots.
					for (i = 0; i < m_aControls.Length; i++)
					{
						if (m_aControls[i] == null)
						{
							m_aControls[i] = new CWinvisConfigData();
						}
						if (m_aControls[i] != null && m_aControls[i].m_sControl_ID == "")
						{
							m_aControls[i].m_sControl_ID = ControlName;
							string sLivelloPermessi = CUtility.ECS900GetCustomerPwdLevel();
							m_aControls[i].m_sPermissionsLevel = sLivelloPermessi;
							bTrovato = true;
							break ;
						}
						else
						{
							if (i >= m_aControls.Length - 1)
							{
								System.Array.Resize<CWinvisConfigData>(ref m_aControls, m_aControls.Length + 10);
							}
						}
					}
				}
				// With no match and no free slot, the value is dropped without a save.
				if (bTrovato == false)
				{
					return;
				}

				// uso di select instruction
				switch (ElementName)
				{
					// Each case saves the whole file only when the value actually changes. As a
					// result, a newly created entry whose permission level already equals Value is
					// not saved here.
					case eXmlElement.PermissionsLevel:
					{
						if (m_aControls[i].m_sPermissionsLevel != Value)
						{
							m_aControls[i].m_sPermissionsLevel = Value;
							ECS900SaveWinvisConfigFile();
						}
						break ;
					}
					case eXmlElement.Moveable:
					{
						if (m_aControls[i].m_sMoveable != Value)
						{
							m_aControls[i].m_sMoveable = Value;
							ECS900SaveWinvisConfigFile();
						}
						break ;
					}
					case eXmlElement.ReSizeable:
					{
						if (m_aControls[i].m_sReSizeable != Value)
						{
							m_aControls[i].m_sReSizeable = Value;
							ECS900SaveWinvisConfigFile();
						}
						break ;
					}
					case eXmlElement.PasswordLockable:
					{
						if (m_aControls[i].m_sPasswordLockable != Value)
						{
							m_aControls[i].m_sPasswordLockable = Value;
							ECS900SaveWinvisConfigFile();
						}
						break ;
					}
					case eXmlElement.Visible:
					{
						if (m_aControls[i].m_sVisible != Value)
						{
							m_aControls[i].m_sVisible = Value;
							ECS900SaveWinvisConfigFile();
						}
						break ;
					}
					case eXmlElement.Top:
					{
						if (m_aControls[i].m_sTop != Value)
						{
							m_aControls[i].m_sTop = Value;
							ECS900SaveWinvisConfigFile();
						}
						break ;
					}
					case eXmlElement.Left:
					{
						if (m_aControls[i].m_sLeft != Value)
						{
							m_aControls[i].m_sLeft = Value;
							ECS900SaveWinvisConfigFile();
						}
						break ;
					}
					case eXmlElement.Width:
					{
						if (m_aControls[i].m_sWidth != Value)
						{
							m_aControls[i].m_sWidth = Value;
							ECS900SaveWinvisConfigFile();
						}
						break ;
					}
					case eXmlElement.Height:
					{
						if (m_aControls[i].m_sHeight != Value)
						{
							m_aControls[i].m_sHeight = Value;
							ECS900SaveWinvisConfigFile();
						}
						break ;
					}
				}
			}
		}
		/// <summary>
		/// DisplayIndex must be 0 to 15, or the array access throws. The table is created on first
		/// use if no load has run, and a missing entry is created on demand; a full save follows
		/// only when the value differs.
		/// </summary>
		public static void ECS900ChangeAxisElementValue(short DisplayIndex, eXmlElement ElementName, string Value)
		{
			if (m_aAxes == null)
			{
				m_aAxes = new CWinvisConfigAxes[16];
			}
			if (m_aAxes[DisplayIndex] == null)
			{
				m_aAxes[DisplayIndex] = new CWinvisConfigAxes();
			}
			if (ElementName == eXmlElement.AxisIndex)
			{
				if (m_aAxes[DisplayIndex].m_sAxisIndex != Value)
				{
					m_aAxes[DisplayIndex].m_sAxisIndex = Value;
					ECS900SaveWinvisConfigFile();
				}
			}
			else if (ElementName == eXmlElement.AxisVisible)
			{
				if (m_aAxes[DisplayIndex].m_sAxisVisible != Value)
				{
					m_aAxes[DisplayIndex].m_sAxisVisible = Value;
					ECS900SaveWinvisConfigFile();
				}
			}
		}
		/// <summary>
		/// Percorso del file XML di configurazione delle finestre e dei permessi: per default
		/// accanto al programma.
		/// </summary>
		public static string ECS900PercorsoWinvisConfigFile = System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "WinvisConfig.xml");

		/// <summary>
		/// Legge il file nelle tabelle statiche (controlli, assi, chiavi globali). Senza file le
		/// tabelle restano vuote ma non nulle e le chiavi globali prendono i valori di default.
		/// </summary>
		public static void ECS900LoadWinvisConfigFile()
		{
			// A missing file yields a bare root, so every key below takes its default. A malformed
			// file makes XmlDocument.Load throw before any table is replaced.
			XmlElement Radice = ECS900ApreWinvisConfigFile().DocumentElement;

			// Only these six global keys are held in memory. A key that is present but empty reads
			// as "", not as the default.
			m_sModoDiVisualizzazioneBandeAllarmi = ECS900LeggeNodo(Radice, "AlarmsBandKey", "-1");
			m_sModoDiVisualizzazioneBandeAttenzioni = ECS900LeggeNodo(Radice, "WarningsBandKey", "-1");
			m_sModoDiVisualizzazioneBandeMessaggiTCePLC = ECS900LeggeNodo(Radice, "MessagesTCandPLCBandKey", "-1");
			m_sModoDiVisualizzazioneBandeCommentiPP = ECS900LeggeNodo(Radice, "PPCommentsBandKey", "-1");
			m_sModoDiChiusuraBande = ECS900LeggeNodo(Radice, "AutoCloseBands", "ALL");
			m_sUseOldMDIEditor = ECS900LeggeNodo(Radice, "UseOldMDIEditor", "");

			XmlNodeList Controlli = Radice.SelectNodes("Control");
			// Example: a file with 3 Control elements gives 13 slots, with indexes 3 to 12 null
			// and ready for ECS900ChangeControlElementValue to fill.
			m_aControls = new CWinvisConfigData[Controlli.Count + 10];
			for (int i = 0; i < Controlli.Count; i++)
			{
				XmlElement Nodo = (XmlElement)Controlli[i];
				m_aControls[i] = new CWinvisConfigData();
				m_aControls[i].m_sControl_ID = Nodo.GetAttribute("ID");
				m_aControls[i].m_sPermissionsLevel = ECS900LeggeNodo(Nodo, "PermissionsLevel", "");
				m_aControls[i].m_sMoveable = ECS900LeggeNodo(Nodo, "Moveable", "");
				m_aControls[i].m_sReSizeable = ECS900LeggeNodo(Nodo, "ReSizeable", "");
				m_aControls[i].m_sPasswordLockable = ECS900LeggeNodo(Nodo, "PasswordLockable", "");
				m_aControls[i].m_sVisible = ECS900LeggeNodo(Nodo, "Visible", "");
				m_aControls[i].m_sTop = ECS900LeggeNodo(Nodo, "Top", "");
				m_aControls[i].m_sLeft = ECS900LeggeNodo(Nodo, "Left", "");
				m_aControls[i].m_sWidth = ECS900LeggeNodo(Nodo, "Width", "");
				m_aControls[i].m_sHeight = ECS900LeggeNodo(Nodo, "Height", "");
			}

			m_aAxes = new CWinvisConfigAxes[16];
			foreach (XmlElement Nodo in Radice.SelectNodes("Axis"))
			{
				// The Display attribute must parse as an integer from 0 to 15. An empty or
				// non-numeric value makes Convert.ToInt32 throw, and an out-of-range value makes
				// the index throw; a repeated display number keeps the last entry.
				int iIndice = System.Convert.ToInt32(Nodo.GetAttribute("Display"));
				m_aAxes[iIndice] = new CWinvisConfigAxes();
				m_aAxes[iIndice].m_sAxisIndex = ECS900LeggeNodo(Nodo, "AxisIndex", "");
				m_aAxes[iIndice].m_sAxisVisible = ECS900LeggeNodo(Nodo, "AxisVisible", "");
			}
			// Set only here, so a load that throws part-way does not itself mark the file as
			// loaded.
			m_bFileLoaded = true;
		}

		/// <summary>
		/// Riscrive tutto il file con lo stato in memoria.
		/// </summary>
		public static void ECS900SaveWinvisConfigFile()
		{
			// The file is rebuilt from scratch rather than patched. Any element not held in the
			// static tables, such as a key outside the six known ones that was added by
			// ECS900AddElementToWinvisConfigFile, is therefore not written back.
			XmlDocument Documento = new XmlDocument();
			XmlElement Radice = (XmlElement)Documento.AppendChild(Documento.CreateElement("WinvisConfig"));

			ECS900ScriveNodo(Radice, "AlarmsBandKey", m_sModoDiVisualizzazioneBandeAllarmi);
			ECS900ScriveNodo(Radice, "WarningsBandKey", m_sModoDiVisualizzazioneBandeAttenzioni);
			ECS900ScriveNodo(Radice, "MessagesTCandPLCBandKey", m_sModoDiVisualizzazioneBandeMessaggiTCePLC);
			ECS900ScriveNodo(Radice, "PPCommentsBandKey", m_sModoDiVisualizzazioneBandeCommentiPP);
			ECS900ScriveNodo(Radice, "AutoCloseBands", m_sModoDiChiusuraBande);
			ECS900ScriveNodo(Radice, "UseOldMDIEditor", m_sUseOldMDIEditor);

			// m_aControls must already exist, which a prior load ensures. Null slots and slots
			// whose ID is "" are skipped, so free slots never reach the file.
			foreach (CWinvisConfigData Dati in m_aControls)
			{
				if (Dati != null && Dati.m_sControl_ID != "")
				{
					XmlElement Nodo = (XmlElement)Radice.AppendChild(Documento.CreateElement("Control"));
					Nodo.SetAttribute("ID", Dati.m_sControl_ID);
					ECS900ScriveNodo(Nodo, "PermissionsLevel", Dati.m_sPermissionsLevel);
					ECS900ScriveNodo(Nodo, "Moveable", Dati.m_sMoveable);
					ECS900ScriveNodo(Nodo, "ReSizeable", Dati.m_sReSizeable);
					ECS900ScriveNodo(Nodo, "PasswordLockable", Dati.m_sPasswordLockable);
					ECS900ScriveNodo(Nodo, "Visible", Dati.m_sVisible);
					ECS900ScriveNodo(Nodo, "Top", Dati.m_sTop);
					ECS900ScriveNodo(Nodo, "Left", Dati.m_sLeft);
					ECS900ScriveNodo(Nodo, "Width", Dati.m_sWidth);
					ECS900ScriveNodo(Nodo, "Height", Dati.m_sHeight);
				}
			}
			for (int i = 0; i < m_aAxes.Length; i++)
			{
				if (m_aAxes[i] != null)
				{
					XmlElement Nodo = (XmlElement)Radice.AppendChild(Documento.CreateElement("Axis"));
					// The slot index becomes the Display attribute, matching how a load places
					// each axis.
					Nodo.SetAttribute("Display", i.ToString());
					ECS900ScriveNodo(Nodo, "AxisIndex", m_aAxes[i].m_sAxisIndex);
					ECS900ScriveNodo(Nodo, "AxisVisible", m_aAxes[i].m_sAxisVisible);
				}
			}
			Documento.Save(ECS900PercorsoWinvisConfigFile);
		}

		/// <summary>
		/// Aggiunge al file una chiave globale con il suo valore di default.
		/// </summary>
		public static void ECS900AddElementToWinvisConfigFile(string ElementName, string DefaultValue)
		{
			// Patches the file on disk rather than the tables. The new key reaches memory only
			// through a later load, and only if it is one of the six keys a load reads; an
			// existing key's text is replaced with DefaultValue.
			XmlDocument Documento = ECS900ApreWinvisConfigFile();
			ECS900ScriveNodo(Documento.DocumentElement, ElementName, DefaultValue);
			Documento.Save(ECS900PercorsoWinvisConfigFile);
		}

		/// <summary>
		/// Aggiunge al file la voce di un controllo o di una funzione, con il livello di permesso
		/// del cliente.
		/// </summary>
		public static void ECS900AddControlToWinvisConfigFile(string ControlName)
		{
			// The explicit save below covers the case where the new entry's permission level
			// already equals the customer level, in which the change method does not save.
			ECS900ChangeControlElementValue(ControlName, eXmlElement.PermissionsLevel, CUtility.ECS900GetCustomerPwdLevel());
			ECS900SaveWinvisConfigFile();
		}

		private static XmlDocument ECS900ApreWinvisConfigFile()
		{
			XmlDocument Documento = new XmlDocument();
			// Without a file, an in-memory document with a bare WinvisConfig root is used, and
			// nothing is written to disk here.
			if (System.IO.File.Exists(ECS900PercorsoWinvisConfigFile))
			{
				Documento.Load(ECS900PercorsoWinvisConfigFile);
			}
			else
			{
				Documento.AppendChild(Documento.CreateElement("WinvisConfig"));
			}
			return Documento;
		}

		private static string ECS900LeggeNodo(XmlElement Padre, string Nome, string Default)
		{
			// The name is evaluated as an XPath relative to Padre, so only direct children with
			// that tag match, and the first one in document order wins.
			XmlNode Nodo = Padre.SelectSingleNode(Nome);
			if (Nodo == null)
			{
				return Default;
			}
			return Nodo.InnerText;
		}

		// Un valore nullo (geometria mai impostata) non viene scritto.
		private static void ECS900ScriveNodo(XmlElement Padre, string Nome, string Valore)
		{
			// Reuses the first child of that name when one exists, so repeated saves or adds
			// update one element instead of duplicating it.
			if (Valore != null)
			{
				XmlNode Nodo = Padre.SelectSingleNode(Nome);
				if (Nodo == null)
				{
					Nodo = Padre.AppendChild(Padre.OwnerDocument.CreateElement(Nome));
				}
				Nodo.InnerText = Valore;
			}
		}

		/// <summary>
		/// Writes DefaultValue only when the current value is "". Example: with no UseOldMDIEditor
		/// element, a load yields "", so ReadElement("UseOldMDIEditor", "0") writes that element
		/// with text 0, reloads and returns "0". A missing band key loads as "-1" or ALL instead
		/// and so never triggers the write. For names outside the six global keys, the second read
		/// still returns "".
		/// </summary>
		public static string ECS900ReadElement(string ElementName, string DefaultValue)
		{
			string sValore = "";

			// Passing "" as the control name skips both table searches and goes straight to the
			// global keys.
			sValore = ECS900ReadWinvisConfigFileElement("", ElementName);
			if (sValore == "")
			{
				ECS900AddElementToWinvisConfigFile(ElementName, DefaultValue);
				ECS900LoadWinvisConfigFile();
				sValore = ECS900ReadWinvisConfigFileElement("", ElementName);
			}
			return sValore;
		}
		public static string ECS900ReadWinvisConfigFileElement(string ControlName, string ElementName)
		{
			string sValore = "";

			// The first read, or the first read after a parameterless constructor, fills the
			// tables from disk.
			if(m_bFileLoaded == false)
			{
				ECS900LoadWinvisConfigFile();
			}

			if(ControlName != "")
			{
				// The first control with a matching ID wins. An element name not listed below
				// keeps the search going, and the search may end at the global keys.
				for(int i = 0; i < m_aControls.Length; i++)
				{
					if(m_aControls[i] != null)
					{
						if(ControlName == m_aControls[i].m_sControl_ID)
						{
							if(ElementName == "PermissionsLevel")
							{
								sValore = m_aControls[i].m_sPermissionsLevel;
								return sValore;
							}
							else if(ElementName == "Moveable")
							{
								sValore = m_aControls[i].m_sMoveable;
								return sValore;
							}
							else if(ElementName == "ReSizeable")
							{
								sValore = m_aControls[i].m_sReSizeable;
								return sValore;
							}
							else if(ElementName == "PasswordLockable")
							{
								sValore = m_aControls[i].m_sPasswordLockable;
								return sValore;
							}
							else if(ElementName == "Top")
							{
								sValore = m_aControls[i].m_sTop;
								return sValore;
							}
							else if(ElementName == "Left")
							{
								sValore = m_aControls[i].m_sLeft;
								return sValore;
							}
							else if(ElementName == "Width")
							{
								sValore = m_aControls[i].m_sWidth;
								return sValore;
							}
							else if(ElementName == "Height")
							{
								sValore = m_aControls[i].m_sHeight;
								return sValore;
							}
							else if(ElementName == "Visible")
							{
								sValore = m_aControls[i].m_sVisible;
								return sValore;
							}
						}
					}
				}
				for(int i = 0; i < m_aAxes.Length; i++)
				{
					if(m_aAxes[i] != null)
					{
						// Axis entries are addressed by a control name ending in the two-digit
						// display number; for example, display 3 is AxisPositionDisplay03.
						if(ControlName == ("AxisPositionDisplay" + i.ToString("00")) )
						{
							if(ElementName == "AxisIndex")
							{
								sValore = m_aAxes[i].m_sAxisIndex;
								return sValore;
							}
							else if(ElementName == "AxisVisible")
							{
								sValore = m_aAxes[i].m_sAxisVisible;
								return sValore;
							}
						}
					}
				}
			}
			// Also reached when a control name was given but not matched, so a control name paired
			// with a global key name returns the global value. Unknown names return "".
			if(ElementName == "AlarmsBandKey")
			{
				sValore = m_sModoDiVisualizzazioneBandeAllarmi;
				return sValore;
			}
			else if(ElementName == "WarningsBandKey")
			{
				sValore = m_sModoDiVisualizzazioneBandeAttenzioni;
				return sValore;
			}
			else if(ElementName == "MessagesTCandPLCBandKey")
			{
				sValore = m_sModoDiVisualizzazioneBandeMessaggiTCePLC;
				return sValore;
			}
			else if(ElementName == "PPCommentsBandKey")
			{
				sValore = m_sModoDiVisualizzazioneBandeCommentiPP;
				return sValore;
			}
			else if(ElementName == "AutoCloseBands")
			{
				sValore = m_sModoDiChiusuraBande;
				return sValore;
			}
			else if(ElementName == "UseOldMDIEditor")
			{
				sValore = m_sUseOldMDIEditor;
				return sValore;
			}
			return sValore;
		}


		/// <summary>
		/// When disposing, the designer container is released first, and the finally block makes
		/// sure the base component is disposed even if that release throws. On the finalizer path,
		/// only the base is disposed.
		/// </summary>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					RilasciaComponenti();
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
