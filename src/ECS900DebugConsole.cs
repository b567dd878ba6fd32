using System;
using System.Diagnostics;

namespace QuabeLix
{
	/// <summary>
	/// Console di debug: scrive una riga di traccia.
	/// </summary>
	public class ECS900DebugConsole
	{
		public static void ECS900ConsoleDebugWriteLine(string Testo)
		{
			Trace.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " " + Testo);
		}
	}
}
