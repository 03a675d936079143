using System;
using System.IO;
using System.Windows.Forms;

namespace Melvirix
{
	/// <summary>
	/// Updates the price list: the CSV file the user chooses, in TPrices' format (ShortCode,
	/// CurrentModel, Description, DistributorCode, Price a line), replaces CSV\prices.csv beside
	/// the exe.
	/// </summary>
	public partial class frmPriceUpdate : Form
	{
		public TProjectSpace projectSpace;

		public frmPriceUpdate()
		{
			InitializeComponent();
		}

		private void frmPriceUpdate_Load(object sender, EventArgs e)
		{
			this.Text = projectSpace.translator.getString(960);
			btnCancel.Text = projectSpace.translator.getString(3);
		}

		private void btnBrowse_Click(object sender, EventArgs e)
		{
			openFileDialog1.Filter = projectSpace.translator.getString(175) + " (*.csv)|*.csv";
			if (openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				tbFileName.Text = openFileDialog1.FileName;
				btnOk.Enabled = true;
			}
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			Directory.CreateDirectory(Application.StartupPath + "\\CSV");
			File.Copy(tbFileName.Text, Application.StartupPath + "\\CSV\\prices.csv", true);
			this.DialogResult = DialogResult.OK;
		}
	}
}
