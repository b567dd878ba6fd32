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
	}
}
