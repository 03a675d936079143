/*
 * Dialog with four public DevExpress check boxes whose OK/Cancel buttons close it through their
 * designer-set DialogResult; the form itself never reads or stores the check-box states, leaving
 * them reachable only through the public fields.
 */
using System;
using System.Windows.Forms;

namespace Melvirix
{
    public partial class frmCorrectionOptions : Form
    {
        /// <summary>
        /// Both fields are dereferenced in the Shown handler, so they must be assigned before the
        /// form is displayed.
        /// </summary>
        public TProjectSpace projectSpace;
        public TProject project;
        public frmCorrectionOptions()
        {
            InitializeComponent();
        }

        private void frmCorrectionOptions_Load(object sender, EventArgs e)
        {

        }

        private void frmCorrectionOptions_Shown(object sender, EventArgs e)
        {
            project.DisableAllControls(this, true);
            btnOk.Text = projectSpace.translator.getString(2);
            btnCancel.Text = projectSpace.translator.getString(3);
            Text = projectSpace.translator.getString(228);
            chkTemperature.Text = projectSpace.translator.getString(229);
            chkBends.Text = projectSpace.translator.getString(231);
            chkConnectedIndoorUnits.Text = projectSpace.translator.getString(232);
            chkPipeLength.Text = projectSpace.translator.getString(230);
        }
    }
}
