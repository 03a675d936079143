using System;
using System.Drawing;
using System.Windows.Forms;

namespace Melvirix.Controls
{
	/// <summary>
	/// The high-head caution panel of the diagram and the main window.
	/// </summary>
	public class HighHeadWarningControl : UserControl
	{
		/// <summary>
		/// The system whose pipework the panel checks.
		/// </summary>
		public TSystem system;

		public HighHeadWarningControl()
		{
			this.BackColor = Color.LightYellow;
			this.BorderStyle = BorderStyle.FixedSingle;
			this.Paint += new PaintEventHandler(this.HighHeadWarningControl_Paint);
		}

		/// <summary>
		/// Under the high-head condition (indoor units far above or below the outdoor unit) the
		/// total pipe run must stay within the outdoor unit's smaller high-head allowance. A system
		/// that is not in that condition is always legal.
		/// </summary>
		public bool IsLegal()
		{
			if (system == null || !system.isHighheadCondition)
			{
				return true;
			}
			float allowance = system.project.projectSpace.peltetixData.getOutdoorTotalPipeAllowance(system.ouModel, system.project.superLinkVersion, true);
			return system.getTotalPipeRun() <= allowance;
		}

		private void HighHeadWarningControl_Paint(object sender, PaintEventArgs e)
		{
			if (system == null)
			{
				return;
			}
			TTranslator translator = system.project.projectSpace.translator;
			float allowance = system.project.projectSpace.peltetixData.getOutdoorTotalPipeAllowance(system.ouModel, system.project.superLinkVersion, true);
			e.Graphics.DrawString(translator.getString(40), this.Font, Brushes.Black, 4, 4);
			e.Graphics.DrawString(translator.getString(327) + ": " + system.project.projectRegion.formatPipeLength(system.getTotalPipeRun(), true)
				+ " / " + system.project.projectRegion.formatPipeLength(allowance, true), this.Font, IsLegal() ? Brushes.Black : Brushes.Red, 4, 22);
		}
	}
}
