using System.ComponentModel;
using System.Windows.Forms;

namespace QuabeLix
{
	/// <summary>
	/// Descrizione di riepilogo per CDimensioneRTG.
	/// </summary>
	public class CDimensioneRTG : System.ComponentModel.Component
	{
		/// <summary>
		/// Registering with the container makes the container dispose this instance; the four
		/// stored values stay zero with this overload.
		/// </summary>
		public CDimensioneRTG(System.ComponentModel.IContainer container)
		{
			container.Add(this);
			InitializeComponent();
		}

		/// <summary>
		/// Stores the four values as given, with no range checks, so negative or oversized values
		/// are kept unchanged.
		/// </summary>
		public CDimensioneRTG(int ValoreTop, int ValoreLeft, int ValoreWidth, int ValoreHeight)
		{
			InitializeComponent();
			// Memorizzo le informazioni ricevute in ingresso
			m_iRTGValoreTop		= ValoreTop;
			m_iRTGValoreLeft	= ValoreLeft;
			m_iRTGValoreWidth	= ValoreWidth;
			m_iRTGValoreHeight	= ValoreHeight;
		}

		/// <summary>
		/// Default rectangle at the origin with width and height swapped on purpose: width takes
		/// the screen height and height takes the screen width, giving 768 wide by 1024 tall.
		/// </summary>
		public CDimensioneRTG()
		{
			InitializeComponent();
			// Predispongo le informazioni di default
			m_iRTGValoreTop		= 0;
			m_iRTGValoreLeft	= 0;
			m_iRTGValoreWidth	= CScreen.ECS900ScreenHeight(0);	// Posiziono al contrario perchè le dimensioni in orizzontale sono superiori a quelle in vericale
			m_iRTGValoreHeight	= CScreen.ECS900ScreenWidth(0);		// a 1024x768
		}

		/// <summary>
		/// Componenti richiesti dalla finestra di progettazione.
		/// </summary>
		private System.ComponentModel.Container	components;
		private int									m_iRTGValoreTop;
		private int									m_iRTGValoreLeft;
		private int									m_iRTGValoreWidth;
		private int									m_iRTGValoreHeight;

		/// <summary>
		/// Pulire le risorse in uso.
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

		/// <summary>
		///Metodo richiesto per il supporto della finestra di progettazione. Non modificare 
		/// il contenuto del metodo con l'editor di codice.
		/// </summary>
		#region Codice generato da Progettazione componenti
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion

		/// <summary>
		/// Overwrites all four values at once; there is no validation and no event is raised.
		/// </summary>
		public void ECS900ImpostaDimensioneRTGValore(int ValoreTop, int ValoreLeft, int ValoreWidth, int ValoreHeight)
		{
			// memorizzo i nuovi valori
			m_iRTGValoreTop		= ValoreTop;
			m_iRTGValoreLeft	= ValoreLeft;
			m_iRTGValoreWidth	= ValoreWidth;
			m_iRTGValoreHeight	= ValoreHeight;
		}
		
		public int ECS900RestituisceValoreTop()
		{
			// restituisco il valore primitivo del top
			return m_iRTGValoreTop;
		}
		
		public int ECS900RestituisceValoreLeft()
		{
			// restituisco il valore primitivo del left
			return m_iRTGValoreLeft;
		}
		
		public int ECS900RestituisceValoreWidth()
		{
			// restituisco il valore primitivo del width
			return m_iRTGValoreWidth;
		}
		
		public int ECS900RestituisceValoreHeight()
		{
			// restituisco il valore primitivo del height
			return m_iRTGValoreHeight;
		}
	}
}
