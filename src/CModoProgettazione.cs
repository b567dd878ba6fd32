using System.ComponentModel;

namespace QuabeLix
{
	/// <summary>
	/// Descrizione di riepilogo per CModoProgettazione.
	/// </summary>
	public class CModoProgettazione : System.ComponentModel.Component
	{
		private System.ComponentModel.Container components;
		private static CModoProgettazione m_pCModoProgettazione = null;
		private static bool ModoProgettazioneAttivato = false;
		/// <summary> 
		/// Requisito della finestra di progettazione.
		/// </summary>
		
		static CModoProgettazione()
		{
		}


		public CModoProgettazione(System.ComponentModel.IContainer container)
		{
			///
			/// Necessario per il supporto della finestra di progettazione Windows Form
			///
			bool bInizializzato = false;
			// If adding to the container or initialization throws, the finally block disposes the
			// half-built component before the exception leaves the constructor.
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
		
		public CModoProgettazione()
		{
			///
			/// Necessario per il supporto della finestra di progettazione Windows Form
			///
			bool bInizializzato = false;
			try
			{
				InitializeComponent();
				// Creating any instance with this constructor resets the shared flag to false, so
				// calling it after ImpostaModoProgettazione(true) turns design mode off again.
				ModoProgettazioneAttivato = false;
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
		/// The flag is static, so every caller in the process shares one design-mode state; the
		/// instance created here is only kept so later calls skip creation.
		/// </summary>
		public static void ImpostaModoProgettazione([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool Stato)
		{
			if (m_pCModoProgettazione == null)
			{
				m_pCModoProgettazione = new CModoProgettazione();
			}
			ModoProgettazioneAttivato = Stato;
		}
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public static bool RestituisceModoProgettazione()
		{
			if (m_pCModoProgettazione == null)
			{
				m_pCModoProgettazione = new CModoProgettazione();
			}
			return ModoProgettazioneAttivato;
		}

		
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
			// Only a disposing call releases the owned container; a finalizer call goes straight
			// to the base class.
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
