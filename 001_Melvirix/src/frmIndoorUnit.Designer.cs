using System;

namespace Melvirix
{
	public partial class frmIndoorUnit
	{
		/// <summary>
		/// Creates the dialog's controls (declared in frmIndoorUnit.cs).
		/// </summary>
		private void InitializeComponent()
		{
			throw new NotImplementedException();
		}
	}
}
