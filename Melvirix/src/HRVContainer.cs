using System;

namespace Melvirix
{
	/// <summary>
	/// An entry of the indoor unit's HRV list: an HRV of the system, or the "&lt;NEW&gt;" entry.
	/// The list shows the entry's text.
	/// </summary>
	public class HRVContainer
	{
		private string text;

		public HRVContainer(HRV hrv, string text, bool isNewButton)
		{
			HRV_Object = hrv;
			this.text = text;
			IsNewButton = isNewButton;
		}

		public HRV HRV_Object { get; private set; }

		public bool IsNewButton { get; private set; }

		public override string ToString()
		{
			return text;
		}
	}
}
