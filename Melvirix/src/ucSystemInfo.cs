using System;
using System.Drawing;
using System.Windows.Forms;

namespace Melvirix
{
	/// <summary>
	/// The card of one system in the system information panel (ucSuperLink lays the cards out).
	/// </summary>
	public class ucSystemInfo : UserControl
	{
		/// <summary>
		/// The system the card shows.
		/// </summary>
		public TSystem system;

		public ucSystemInfo()
		{
			this.BackColor = Color.White;
			this.BorderStyle = BorderStyle.FixedSingle;
			this.Size = new Size(95, 85);
			this.Paint += new PaintEventHandler(this.ucSystemInfo_Paint);
		}

		/// <summary>
		/// Name, outdoor unit, address and number of indoor units, one a line.
		/// </summary>
		private void ucSystemInfo_Paint(object sender, PaintEventArgs e)
		{
			if (system == null)
			{
				return;
			}
			int indoorCount = 0;
			for (int i = 0; i < system.pipingComponents.Count; i++)
			{
				if (system.pipingComponents[i] is TIndoor)
				{
					indoorCount++;
				}
			}
			TTranslator translator = system.project.projectSpace.translator;
			e.Graphics.DrawString(system.systemName, this.Font, Brushes.Black, 2, 2);
			e.Graphics.DrawString(system.ouModel, this.Font, Brushes.Black, 2, 18);
			e.Graphics.DrawString(system.superlink.ToString("00") + "-" + system.ouAddress.ToString("00"), this.Font, Brushes.Black, 2, 35);
			e.Graphics.DrawString(translator.getString(477) + ": " + indoorCount, this.Font, Brushes.Black, new RectangleF(2, 52, this.Width - 6, 30));
		}
	}
}
