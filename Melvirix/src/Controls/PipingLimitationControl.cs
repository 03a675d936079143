using System;
using System.Windows.Forms;

namespace Melvirix.Controls
{
	/// <summary>
	/// The piping-limitation caution panel of the diagram and the main window.
	/// </summary>
	public class PipingLimitationControl : UserControl
	{
	}
}
