namespace Melvirix
{
	/// <summary>
	/// Row types of the palette table; indoor rows are RowType 1.
	/// </summary>
	public enum TComponentType
	{
		none = 0,
		indoor = 1
	}
}
