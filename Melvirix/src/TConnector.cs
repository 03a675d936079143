namespace Melvirix
{
	/// <summary>
	/// An off-page connector of the diagram; pageIndex -1 means no page is given yet.
	/// </summary>
	public class TConnector
	{
		public int id;
		public int X;
		public int Y;
		public int pageIndex = -1;
		public int linex;
		public int liney;
		public bool inDirection;
		public bool drawline;
		public string SectionName;
	}
}
