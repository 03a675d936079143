using System.Drawing;

namespace Melvirix
{
	/// <summary>
	/// A control wire of the diagram, from start to end in grid coordinates.
	/// </summary>
	public class TControlWire
	{
		public Point start;
		public Point end;
	}
}
