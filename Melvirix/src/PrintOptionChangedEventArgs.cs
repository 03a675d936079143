using System;

namespace Melvirix
{
	public partial class frmPrintOptions
	{
		/// <summary>
		/// One print option checked or unchecked.
		/// </summary>
		public class PrintOptionChangedEventArgs : EventArgs
		{
			public bool IsChecked;
			public string OptionName;
		}
	}
}
