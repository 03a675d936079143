namespace Melvirix
{
	/// <summary>
	/// Indoor fan speeds (texts 27 to 30); fsHigh is the default.
	/// </summary>
	public enum FanSpeed
	{
		fsHigh = 0,
		fsUltraHigh,
		fsMedium,
		fsLow
	}
}
