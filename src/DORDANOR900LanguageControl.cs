using System;
using System.Windows.Forms;

namespace QuabeLix
{
	/// <summary>
	/// Una lingua configurata, come riga della lista del selettore delle lingue.
	/// </summary>
	public class DORDANOR900LanguageControl : ListViewItem
	{
		public DORDANOR900LanguageControl(string Lingua) : base(Lingua)
		{
		}
	}
}
