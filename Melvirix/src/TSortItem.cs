namespace Melvirix
{
	/// <summary>
	/// One entry to sort: id names the object, value and value2 are the sort keys.
	/// </summary>
	public class TSortItem
	{
		public int id;
		public int order;
		public float value;
		public float value2;
		public float value3;
	}
}
