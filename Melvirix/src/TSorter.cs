using System.Collections;

namespace Melvirix
{
	/// <summary>
	/// Sorts ArrayLists of TSortItem in place, ascending.
	/// </summary>
	public class TSorter
	{
		private class ValueComparer : IComparer
		{
			private bool byValue2;

			public ValueComparer(bool byValue2)
			{
				this.byValue2 = byValue2;
			}

			public int Compare(object x, object y)
			{
				TSortItem a = (TSortItem)x;
				TSortItem b = (TSortItem)y;
				int result = a.value.CompareTo(b.value);
				if (result == 0 && byValue2)
					result = a.value2.CompareTo(b.value2);
				return result;
			}
		}

		/// <summary>
		/// By value.
		/// </summary>
		public static void sort(ArrayList items)
		{
			items.Sort(new ValueComparer(false));
		}

		/// <summary>
		/// By value, then value2.
		/// </summary>
		public static void sort2(ArrayList items)
		{
			items.Sort(new ValueComparer(true));
		}
	}
}
