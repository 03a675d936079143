using System;

namespace Melvirix
{
	/// <summary>
	/// Program-wide settings and helpers.
	/// </summary>
	public class TDeclarations
	{
		public static string defaultProjectFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
		public static bool enableThirdPartyComptrols;

		/// <summary>
		/// Frees what the last report or project left behind.
		/// </summary>
		public static void FlushMemory()
		{
			GC.Collect();
			GC.WaitForPendingFinalizers();
		}
	}
}
