using System;
using System.Windows.Forms;

namespace Melvirix
{
	/// <summary>
	/// The card of one system in the system information panel (ucSuperLink lays the cards out).
	/// </summary>
	public class ucSystemInfo : UserControl
	{
	}
}
