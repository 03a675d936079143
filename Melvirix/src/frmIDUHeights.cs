using System;
using System.Collections;
using System.Windows.Forms;

namespace Melvirix
{
	/// <summary>
	/// One height, above or below the outdoor unit, for the selected indoor units.
	/// </summary>
	public partial class frmIDUHeights : Form
	{
		public TProject _project;
		public TSystem _system;
		public ArrayList _selection;
		public TCanvas canvas;

		public frmIDUHeights()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Starts from the first selected indoor unit's height and side, in the region's length
		/// unit.
		/// </summary>
		private void frmIDUHeights_Load(object sender, EventArgs e)
		{
			for (int x = 0; x < _selection.Count; x++)
			{
				if (_selection[x] is TDrawingComponent2 && ((TDrawingComponent2)_selection[x]).ParentObject is TIndoor)
				{
					TIndoor indoorUnit = (TIndoor)((TDrawingComponent2)_selection[x]).ParentObject;
					rdoAboveOU.Checked = indoorUnit.aboveOutdoor;
					rdoBelowOU.Checked = !indoorUnit.aboveOutdoor;
					tbMeters.Text = _system.project.projectRegion.formatPipeLength(indoorUnit.height, false);
					break;
				}
			}
		}

		/// <summary>
		/// The caller converts tbMeters with Convert.ToSingle, so a text that is not a number is
		/// refused here and the dialog stays open.
		/// </summary>
		private void btnOk_Click(object sender, EventArgs e)
		{
			float height;
			if (!float.TryParse(tbMeters.Text, out height))
			{
				_project.projectSpace.translator.translateDialog(153, 155, MessageBoxButtons.OK, MessageBoxIcon.Error);
				tbMeters.Focus();
				return;
			}
			this.DialogResult = DialogResult.OK;
		}
	}
}
