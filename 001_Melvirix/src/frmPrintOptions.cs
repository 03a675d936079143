using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Melvirix
{
	/// <summary>
	/// Chooses the report's sections, its range (system or project), orientation and discount.
	/// The list names the options the user left unchecked; each change is reported through
	/// PrintOptionChangedCallback.
	/// </summary>
	public partial class frmPrintOptions : Form
	{
		public TProjectSpace projectSpace;

		public event EventHandler<PrintOptionChangedEventArgs> PrintOptionChangedCallback;

		public CheckBox chkCoverPage;
		public CheckBox chkPipingDiagram;
		public CheckBox chkWiringDiagram;
		public CheckBox chkMaterials;
		public CheckBox chkCostEstimate;
		public CheckBox chkTechnical;
		public CheckBox chkIDUList;
		public CheckBox chkShowCautions;
		public CheckBox chkWeightOfCO2;
		public CheckBox chkIfo;
		public CheckBox chkDimension;
		public CheckBox chkFanChar;
		public CheckBox chkNoise;
		public CheckBox chkSpecTable;
		public CheckBox chkRemotes;
		public CheckBox chkAirFlow;
		public CheckBox chkLimits;
		public RadioButton rdSystem;
		public RadioButton rdProject;
		public RadioButton rdLandscape;
		public TextBox tbDiscount;

		public frmPrintOptions(List<string> unselectedPrintOptions)
		{
			throw new NotImplementedException();
		}
	}
}
