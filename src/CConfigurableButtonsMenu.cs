using System;

namespace QuabeLix
{
	/// <summary>
	/// Component meant to hold a set of configurable buttons; until ECS900LoadMenu is called the
	/// button array is null.
	/// </summary>
	public class CConfigurableButtonsMenu : System.ComponentModel.Component
	{
		//L'istruzione seguente è richiesta dalla finestra di progettazione
		private System.ComponentModel.Container components;
		private CConfigurableButton[]	m_CButtons;

		/// <summary>
		/// Adding to the container ties this component's disposal to the container's.
		/// </summary>
		public CConfigurableButtonsMenu(System.ComponentModel.IContainer container)
		{
			///
			/// Richiesto per il supporto della finestra di progettazione di Windows.Forms
			///
			container.Add(this);
			InitializeComponent();
		}

		public CConfigurableButtonsMenu()
		{
			///
			/// Richiesto per il supporto della finestra di progettazione di Windows.Forms
			///
			InitializeComponent();
		}

		/// <summary> 
		/// Pulire le risorse in uso.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region Codice generato da Progettazione componenti
		/// <summary> 
		/// Metodo richiesto per il supporto della finestra di progettazione. Non modificare 
		/// il contenuto del metodo con l'editor di codice.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();

		}
		#endregion

		//Array di pulsanti
		public void ECS900LoadMenu()
		{
			// Each call replaces the array with ten null slots, discarding any buttons held
			// before; no button objects are created.
			m_CButtons = new CConfigurableButton[10];
		}

	}
}
