using System;

namespace QuabeLix
{
	/// <summary>
	/// Funzioni di utilita'.
	/// </summary>
	public class CUtility
	{
		/// <summary>
		/// Livello password dell'utilizzatore (cliente), come stringa numerica: e' il livello di
		/// permesso dato a un controllo appena aggiunto al file di configurazione.
		/// </summary>
		public static string ECS900GetCustomerPwdLevel()
		{
			return "20";
		}

		/// <summary>
		/// Da' al controllo il carattere nuovo e libera quello che sostituisce, se era suo e non
		/// quello ereditato dal contenitore.
		/// </summary>
		public static void ECS900ImpostaFont(System.Windows.Forms.Control Controllo, System.Drawing.Font Carattere)
		{
			System.Drawing.Font Vecchio = Controllo.Font;
			System.Drawing.Font Ereditato = (Controllo.Parent != null) ? Controllo.Parent.Font : System.Windows.Forms.Control.DefaultFont;
			Controllo.Font = Carattere;
			if (Vecchio != Ereditato)
			{
				Vecchio.Dispose();
			}
		}
	}
}
