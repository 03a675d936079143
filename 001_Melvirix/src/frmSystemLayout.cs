using System;
using System.Windows.Forms;

namespace Melvirix
{
	/// <summary>
	/// A diagram of the project's systems.
	/// </summary>
	public partial class frmSystemLayout : Form
	{
		public TProject CurrentProject;

		public frmSystemLayout()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			throw new NotImplementedException();
		}

		public void initDiagram()
		{
			throw new NotImplementedException();
		}
	}
}
