namespace Melvirix
{
	/// <summary>
	/// Named ids of the string table.
	/// </summary>
	public static class TranslatorKeys
	{
		public const int NoPdfAvailable = 339;
		public const int PopupHeaderNoPdfAvailable = 340;
		public const int SelectAllDownstream = 161;
	}
}
