using System;
using System.Windows.Forms;

namespace Melvirix.Controls
{
	/// <summary>
	/// The high-head caution panel of the diagram and the main window.
	/// </summary>
	public class HighHeadWarningControl : UserControl
	{
		public bool IsLegal()
		{
			throw new NotImplementedException();
		}
	}
}
