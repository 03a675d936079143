using System;
using System.Windows.Forms;

namespace Melvirix
{
	/// <summary>
	/// The design temperatures of a project (isProjectConditions) or of one system
	/// (isSystemConditions), and the psychrometric helpers the supply-air calculation uses.
	/// </summary>
	public partial class frmDesignCondition : Form
	{
		public TProjectSpace projectSpace;
		public bool isProjectConditions;
		public bool isSystemConditions;
		public TProject NewProject;
		public TProjectRegion displayRegion;
		public TSystem system;

		public Button btnAdd;
		public Button btnDelete;
		public Button btnOk;
		public Button btnCancel;

		public frmDesignCondition()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// The wet bulb for a relative humidity (%) and a dry bulb (°C).
		/// </summary>
		public static float calcWB(float RH, float DB)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// The absolute humidity for a wet bulb and a dry bulb (°C).
		/// </summary>
		public static void absolute_Humidity(out double absH, double WB, double DB)
		{
			throw new NotImplementedException();
		}
	}
}
