/*
 * Edits a TViewSettings object in place through eight check boxes and a cooling/heating radio
 * pair. The caller assigns viewSettings and projectSpace; on Shown the form translates its labels
 * and copies each flag into a control, and OK copies the controls back, saves and sets
 * DialogResult.OK. Cancel closes without touching viewSettings.
 */
using System;
using System.Windows.Forms;

namespace Melvirix
{
    public partial class frmIndicationSettings : Form
    {
        /// <summary>
        /// Read in the Shown handler and written in button2_Click; both dereference it, so it must
        /// be set before the form is shown.
        /// </summary>
        public TViewSettings viewSettings;
        public TProjectSpace projectSpace;

        public frmIndicationSettings()
        {
            InitializeComponent();
        }

        private void frmIndicationSettings_Load(object sender, EventArgs e)
        {

        }

        private void frmIndicationSettings_Shown(object sender, EventArgs e)
        {
            this.Text = projectSpace.translator.getString(184);
            chkUnitName.Text = projectSpace.translator.getString(411);
            chkRoomName.Text = projectSpace.translator.getString(444);
            chkSLAddress.Text = projectSpace.translator.getString(51);
            chkActualHeatLoad.Text = projectSpace.translator.getString(375);
            chkRequiredHeatLoad.Text = projectSpace.translator.getString(46);
            rdoCooling.Text = projectSpace.translator.getString(49);
            rdoHeating.Text = projectSpace.translator.getString(50);
            chkPipeSize.Text = projectSpace.translator.getString(239);
            chkPipeLength.Text = projectSpace.translator.getString(230);
            chkBends.Text = projectSpace.translator.getString(19);
            button2.Text = projectSpace.translator.getString(2);
            button1.Text = projectSpace.translator.getString(3);
            chkRoomName.Checked = viewSettings.roomName;
            chkUnitName.Checked = viewSettings.unitName;
            chkSLAddress.Checked = viewSettings.SLAddress;
            chkRequiredHeatLoad.Checked = viewSettings.requiredHeatLoad;
            chkPipeSize.Checked = viewSettings.pipeSize;
            chkPipeLength.Checked = viewSettings.pipeLength;
            chkBends.Checked = viewSettings.bends;
            chkActualHeatLoad.Checked = viewSettings.actualHeatLoad;
            // One flag drives the radio pair: cooling true checks rdoCooling, false checks
            // rdoHeating, and both buttons are set explicitly.
            if (viewSettings.cooling)
            {
                rdoCooling.Checked = true;
                rdoHeating.Checked = false;
            }
            else
            {
                rdoHeating.Checked = true;
                rdoCooling.Checked = false;
            }
        }

        /// <summary>
        /// Closes without copying any control back, so edits made in the dialog are dropped.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            viewSettings.roomName = chkRoomName.Checked;
            viewSettings.unitName = chkUnitName.Checked;
            viewSettings.SLAddress = chkSLAddress.Checked;
            viewSettings.requiredHeatLoad = chkRequiredHeatLoad.Checked;
            viewSettings.pipeSize = chkPipeSize.Checked;
            viewSettings.pipeLength = chkPipeLength.Checked;
            viewSettings.bends = chkBends.Checked;
            viewSettings.actualHeatLoad = chkActualHeatLoad.Checked;
            // Heating has no field of its own; it is stored as cooling = false, matching the
            // branch in the Shown handler.
            viewSettings.cooling = rdoCooling.Checked;
            // Runs only after every field above is assigned, so the saved settings reflect the
            // whole dialog.
            viewSettings.saveViewSettings();
            // On a form opened with ShowDialog, assigning DialogResult closes it and returns OK to
            // the caller.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }
    }
}
