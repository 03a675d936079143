/*
 * A Windows Forms dialog for choosing the remote controller of one indoor unit, and, when the
 * Superlink version is 2, an optional slave controller. The caller fills the public fields before
 * showing the form, because the Shown handler uses them to rebuild both combo lists. The lists
 * depend on the project mode, on whether the indoor model supports Superlink II, and on the slave
 * flag. OK runs a chain of compatibility checks and sets DialogResult.OK only if every check
 * passes, after which the caller reads the public combos. The two PDF buttons map the chosen text
 * to a model name and open a print preview.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Melvirix{
    public class frmRemoteController : Form{

        /// <summary>
        /// Position to select in the master list that Shown builds, not in the designer's
        /// placeholder items; -1 leaves nothing selected. It must be set before the form is shown.
        /// </summary>
        public int initialIndex = -1;
        /// <summary>
        /// Same as initialIndex, but for the slave list. It is applied only when the Superlink
        /// version is 2.
        /// </summary>
        public int initialSlaveIndex = -1;
        /// <summary>
        /// Picks which controller set Shown offers: Hz50, Hz60 or Chinese. With a Superlink II
        /// indoor unit, any other mode leaves the master list empty.
        /// </summary>
        public eProjectMode projectMode;
        /// <summary>
        /// Passed to indoorSupportsSuperlinkII and getRemoteControllerModel, and tested by pattern
        /// in the OK checks.
        /// </summary>
        public string indoorModel;
        /// <summary>
        /// Every translated string, the project, and the threePipe flag are reached through this
        /// field, so it must be set before Shown runs.
        /// </summary>
        public TSystem system;

        /// <summary>
        /// Set only by the constructor. A value of 1 hides the slave row, and 2 fills the slave
        /// list and turns on the slave checks in OK.
        /// </summary>
        private int _superlinkVersion;

        /// <summary>
        /// When true, the master list drops the translated 338 and 650 entries and the Intesis
        /// entries, and OK runs the slave-indoor checks.
        /// </summary>
        public bool indoorIsSlave;

        /// <summary>
        /// Designer container, disposed in Dispose when not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnPDF;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Public so the caller can read Text or SelectedIndex after the dialog closes with OK.
        /// </summary>
        public DevExpress.XtraEditors.ComboBoxEdit comboRemoteType;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        public DevExpress.XtraEditors.ComboBoxEdit comboSlaveRemoteType;
        private System.Windows.Forms.Button btnPDF2;
        /// <summary>
        /// Its state enables the slave combo and decides most of the slave rules in OK.
        /// </summary>
        public DevExpress.XtraEditors.CheckEdit chkSlave;
        private DevExpress.XtraEditors.LabelControl lbISSLAVE_NOTFSERIES;

        /// <summary>
        /// The version is stored before the UI is built and is read later by Shown and OK.
        /// </summary>
        public frmRemoteController(int superlinkVersion){
            _superlinkVersion = superlinkVersion;
            InitializeComponent();            
        }

        /// <summary>
        /// Maps the master selection to one technical model name for the preview. The branches are
        /// tested in order with Contains, so order matters. The RC-EX1 branch excludes RC-EX1A
        /// text, because "RC-EX1A" also contains "RC-EX1"; such text falls through to the later
        /// RC-EX1A branch.
        /// </summary>
        private void btnPDF_Click(object sender, EventArgs e){
            using (frmPrintPreview frm = new frmPrintPreview()){
                frm._project = this.system.project;
                frm.printTechPDFButton = true;
                // The combined ENO entry is shown under its first model name only.
                if (comboRemoteType.Text.Contains("MH-RC-ENO-1i,1iC")){
                    frm.technicalModels.Add("MH-RC-ENO-1i");
                }
                else if (comboRemoteType.Text.Contains("MH-RC-MBS-1")){
                    frm.technicalModels.Add("MH-RC-MBS-1");
                }
                else if (comboRemoteType.Text.Contains("MH-RC-KNX-1i")){
                    frm.technicalModels.Add("MH-RC-KNX-1i");
                }
                else if (comboRemoteType.Text.Contains("RC-EH5")){
                    frm.technicalModels.Add("RC-EH5");
                }
                else if (comboRemoteType.Text.Contains("RC-E5")){
                    frm.technicalModels.Add("RC-E5");
                }
                else if (comboRemoteType.Text.Contains("RC-EX1") && !comboRemoteType.Text.Contains("RC-EX1A")){
                    frm.technicalModels.Add("RC-EX1");
                }
                else if (comboRemoteType.Text.Contains("RC-EX3A")){
                    frm.technicalModels.Add("RC-EX3A");
                }
                else if (comboRemoteType.Text.Contains("RC-EC4")){
                    frm.technicalModels.Add("RC-EC4");
                }
                else if (comboRemoteType.Text.Contains("RC-EC5")){
                    frm.technicalModels.Add("RC-EC5");
                }
                else if (comboRemoteType.Text.Contains("RC-EXC1")){
                    frm.technicalModels.Add("RC-EXC1");
                }
                else if (comboRemoteType.Text.Contains("RC-EX1A")){
                    frm.technicalModels.Add("RC-EX1A");
                }
                else if (comboRemoteType.Text.Contains("CompTrol Interface 3")){
                    frm.technicalModels.Add("CompTrol Interface 3");
                }
                else if (comboRemoteType.Text.Contains("CompTrol Interface 4Web")){
                    frm.technicalModels.Add("CompTrol Interface 4Web");
                }
                else if(comboRemoteType.Text == this.system.project.projectSpace.translator.getString(650)){
                    frm.technicalModels.Add(this.system.project.projectSpace.peltetixData.getRemoteControllerModel(false, true, this.indoorModel, eProjectMode.Hz50));
                }
                else if (comboRemoteType.Text == this.system.project.projectSpace.translator.getString(338)){
                    frm.technicalModels.Add(this.system.project.projectSpace.peltetixData.getRemoteControllerModel(false, false, this.indoorModel, eProjectMode.Hz50));
                }
                else{
                    frm.technicalModels.Add(this.system.project.projectSpace.peltetixData.getRemoteControllerModel(true, false, this.indoorModel, eProjectMode.Hz50));

                }
                // The preview is modal, and the using block disposes it after it closes.
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Shown fires after the constructor and after the caller has set the public fields. That
        /// is why the lists are filled here and not in the constructor.
        /// </summary>
        private void frmRemoteController_Shown(object sender, EventArgs e){
            lbISSLAVE_NOTFSERIES.Visible = false;
            // Version 1 hides the whole slave row: checkbox, label, combo and second PDF button.
            if (_superlinkVersion == 1){
                this.system.project.DisableAllControls(this, true);
                this.system.project.DisableAllControls(this, true);
                chkSlave.Visible = false;
                labelControl2.Visible = false;
                comboSlaveRemoteType.Visible = false;
                this.btnPDF2.Visible = false;
            }
            // Clearing drops the designer's Wired, Infrared and Hotel placeholders, so indexes
            // refer only to the items added below.
            this.comboRemoteType.Properties.Items.Clear();
            // Superlink II indoor units get numbered items, each made of translated 337 plus a
            // model suffix. Example, Hz50 master list, not a slave, with third-party controls
            // enabled: items 0 to 3 are RC-EH5, RC-E5, RC-EX1 and RC-EX3A; item 4 is 338; item 5
            // is 650; items 6 to 8 are Intesis; items 9 and 10 are CompTrol.
            if (this.system.project.projectSpace.peltetixData.indoorSupportsSuperlinkII(this.indoorModel)){
                if (this.projectMode == eProjectMode.Hz50){
                    this.comboRemoteType.Properties.Items.Add
                        (this.system.project.projectSpace.translator.getString(337) + " RC-EH5");
                    this.comboRemoteType.Properties.Items.Add
                        (this.system.project.projectSpace.translator.getString(337) + " RC-E5");
                    this.comboRemoteType.Properties.Items.Add
                        (this.system.project.projectSpace.translator.getString(337) + " RC-EX1");
                    this.comboRemoteType.Properties.Items.Add
                        (this.system.project.projectSpace.translator.getString(337) + " RC-EX3A");
                    if (!this.indoorIsSlave){
                        this.comboRemoteType.Properties.Items.Add(this.system.project.projectSpace.translator.getString(338));
                        this.comboRemoteType.Properties.Items.Add(this.system.project.projectSpace.translator.getString(650));
                        if (TDeclarations.enableThirdPartyComptrols){
                            this.comboRemoteType.Properties.Items.Add("Intesis MH-RC-KNX-1i");
                            this.comboRemoteType.Properties.Items.Add("Intesis MH-RC-MBS-1");
                            this.comboRemoteType.Properties.Items.Add("Intesis MH-RC-ENO-1i,1iC");
                        }
                    }

                    // In Hz50 the CompTrol entries are added even for a slave indoor unit. The
                    // Hz60 master list below has no CompTrol entries.
                    if (TDeclarations.enableThirdPartyComptrols){
                        this.comboRemoteType.Properties.Items.Add("CompTrol Interface 3");
                        this.comboRemoteType.Properties.Items.Add("CompTrol Interface 4Web");
                    }
                }
                else if (this.projectMode == eProjectMode.Hz60)
                {
                    this.comboRemoteType.Properties.Items.Add
                        (this.system.project.projectSpace.translator.getString(337) + " RC-E5");
                    this.comboRemoteType.Properties.Items.Add
                        (this.system.project.projectSpace.translator.getString(337) + " RC-EX1A");
                    this.comboRemoteType.Properties.Items.Add
                        (this.system.project.projectSpace.translator.getString(337) + " RC-EX3A");
                    if (!this.indoorIsSlave)
                    {
                        this.comboRemoteType.Properties.Items.Add(this.system.project.projectSpace.translator.getString(338));
                        this.comboRemoteType.Properties.Items.Add(this.system.project.projectSpace.translator.getString(650));
                        if (TDeclarations.enableThirdPartyComptrols){
                            this.comboRemoteType.Properties.Items.Add("Intesis MH-RC-KNX-1i");
                            this.comboRemoteType.Properties.Items.Add("Intesis MH-RC-MBS-1");
                            this.comboRemoteType.Properties.Items.Add("Intesis MH-RC-ENO-1i,1iC");
                        }
                    }
                }
                else if (this.projectMode == eProjectMode.Chinese)
                {
                    this.comboRemoteType.Properties.Items.Add
                        (this.system.project.projectSpace.translator.getString(337) + " RC-EC5");
                    this.comboRemoteType.Properties.Items.Add
                        (this.system.project.projectSpace.translator.getString(337) + " RC-EXC1");
                    if (!this.indoorIsSlave)
                    {
                        this.comboRemoteType.Properties.Items.Add(this.system.project.projectSpace.translator.getString(650));
                    }
                }
            }
            else{
                this.comboRemoteType.Properties.Items.Add(this.system.project.projectSpace.translator.getString(337));
                if (this.projectMode != eProjectMode.Chinese){
                    this.comboRemoteType.Properties.Items.Add(this.system.project.projectSpace.translator.getString(338));
                }
            }
            // The saved index refers to the list just built, so it must be applied after filling.
            this.comboRemoteType.SelectedIndex = this.initialIndex;
            // The slave list does not depend on indoorIsSlave. In Hz60 it adds the Intesis entries
            // without testing enableThirdPartyComptrols and has no CompTrol entries.
            if (_superlinkVersion == 2){
                this.comboSlaveRemoteType.Properties.Items.Clear();
                if (this.system.project.projectSpace.peltetixData.indoorSupportsSuperlinkII(this.indoorModel)){
                    if (this.projectMode == eProjectMode.Hz50){
                        this.comboSlaveRemoteType.Properties.Items.Add
                            (this.system.project.projectSpace.translator.getString(337) + " RC-EH5");
                        this.comboSlaveRemoteType.Properties.Items.Add
                            (this.system.project.projectSpace.translator.getString(337) + " RC-E5");
                        this.comboSlaveRemoteType.Properties.Items.Add
                            (this.system.project.projectSpace.translator.getString(337) + " RC-EX1");
                        this.comboSlaveRemoteType.Properties.Items.Add
                            (this.system.project.projectSpace.translator.getString(337) + " RC-EX3A");
                        this.comboSlaveRemoteType.Properties.Items.Add(this.system.project.projectSpace.translator.getString(338));
                        this.comboSlaveRemoteType.Properties.Items.Add(this.system.project.projectSpace.translator.getString(650));
                        if (TDeclarations.enableThirdPartyComptrols){
                            this.comboSlaveRemoteType.Properties.Items.Add("Intesis MH-RC-KNX-1i");
                            this.comboSlaveRemoteType.Properties.Items.Add("Intesis MH-RC-MBS-1");
                            this.comboSlaveRemoteType.Properties.Items.Add("Intesis MH-RC-ENO-1i,1iC");
                            this.comboSlaveRemoteType.Properties.Items.Add("CompTrol Interface 3");
                            this.comboSlaveRemoteType.Properties.Items.Add("CompTrol Interface 4Web");
                        }
                    }
                    else if (this.projectMode == eProjectMode.Hz60){
                        this.comboSlaveRemoteType.Properties.Items.Add
                            (this.system.project.projectSpace.translator.getString(337) + " RC-E5");
                        this.comboSlaveRemoteType.Properties.Items.Add
                            (this.system.project.projectSpace.translator.getString(337) + " RC-EX1A");
                        this.comboSlaveRemoteType.Properties.Items.Add
                            (this.system.project.projectSpace.translator.getString(337) + " RC-EX3A");
                        this.comboSlaveRemoteType.Properties.Items.Add(this.system.project.projectSpace.translator.getString(338));
                        this.comboSlaveRemoteType.Properties.Items.Add(this.system.project.projectSpace.translator.getString(650));
                        this.comboSlaveRemoteType.Properties.Items.Add("Intesis MH-RC-KNX-1i");
                        this.comboSlaveRemoteType.Properties.Items.Add("Intesis MH-RC-MBS-1");
                        this.comboSlaveRemoteType.Properties.Items.Add("Intesis MH-RC-ENO-1i,1iC");
                    }
                    else if (this.projectMode == eProjectMode.Chinese){
                        this.comboSlaveRemoteType.Properties.Items.Add
                            (this.system.project.projectSpace.translator.getString(337) + " RC-EC5");
                        this.comboSlaveRemoteType.Properties.Items.Add
                            (this.system.project.projectSpace.translator.getString(337) + " RC-EXC1");
                        this.comboSlaveRemoteType.Properties.Items.Add(this.system.project.projectSpace.translator.getString(650));
                    }
                }
                else{
                    this.comboSlaveRemoteType.Properties.Items.Add(this.system.project.projectSpace.translator.getString(337));
                    if (this.projectMode != eProjectMode.Chinese){
                        this.comboSlaveRemoteType.Properties.Items.Add(this.system.project.projectSpace.translator.getString(338));
                    }
                }
                // Applied after the slave list is filled, for the same reason as initialIndex.
                this.comboSlaveRemoteType.SelectedIndex = this.initialSlaveIndex;
                this.labelControl1.Text = this.system.project.projectSpace.translator.getString(734);
                this.labelControl2.Text = this.system.project.projectSpace.translator.getString(735);
                this.chkSlave.Text = this.system.project.projectSpace.translator.getString(736);
            }
            else{
                this.labelControl1.Text = this.system.project.projectSpace.translator.getString(497);
                this.Height = 198;
            }
            this.btnOk.Text = this.system.project.projectSpace.translator.getString(2);
            this.btnCancel.Text = this.system.project.projectSpace.translator.getString(3);
            this.btnPDF.Text = this.system.project.projectSpace.translator.getString(21);
            this.btnPDF2.Text = this.system.project.projectSpace.translator.getString(21);
            this.groupBox1.Text = this.system.project.projectSpace.translator.getString(17);
            this.Text = this.system.project.projectSpace.translator.getString(209);
            // CheckedChanged does not run for the checkbox's starting state, so the slave combo's
            // enabled state is synced here once.
            this.comboSlaveRemoteType.Enabled = this.chkSlave.Checked;
        }

        /// <summary>
        /// Runs the checks in order. Each failing check shows a translated error through
        /// translateDialog with its own message id and returns without setting DialogResult, so the
        /// modal form stays open. btnOk has no DialogResult of its own, so the dialog closes only
        /// at the final assignment.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e){
            // Three-pipe rule. Translated 338 is rejected as the master when the slave is off, and
            // it is also rejected as both master and slave. The second test does not look at the
            // checkbox.
            if (this._superlinkVersion == 2){
                if(this.comboSlaveRemoteType.Visible){
                    if (this.system.threePipe){
                        if(!this.chkSlave.Checked && this.comboRemoteType.Text == 
                            this.system.project.projectSpace.translator.getString(338)){
                            this.system.project.projectSpace.translator.translateDialog(767,97,MessageBoxButtons.OK,MessageBoxIcon.Error);
                            return;
                        }
                        else if (this.comboRemoteType.Text ==
                            this.system.project.projectSpace.translator.getString(338) && this.comboSlaveRemoteType.Text ==
                            this.system.project.projectSpace.translator.getString(338)){
                            this.system.project.projectSpace.translator.translateDialog(767, 97, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                }
            }

            // Checks for a slave indoor unit, used only with version 2.
            if (this._superlinkVersion == 2 && this.indoorIsSlave){
                // This depends on the order set in Shown. Slave indexes 0 to 3 are the four
                // numbered Hz50 models, but in Hz60 index 3 is item 338. Any of them, paired with
                // a master whose text lacks "RC-EX", gives message 752.
                if(this.chkSlave.Checked && this.comboSlaveRemoteType.SelectedIndex >= 0 && this.comboSlaveRemoteType.SelectedIndex <= 3
                    && !this.comboRemoteType.Text.Contains("RC-EX")){
                    this.system.project.projectSpace.translator.translateDialog(752,97,MessageBoxButtons.OK,MessageBoxIcon.Error);
                    return;
                }
                else if ( this.chkSlave.Checked && !this.comboRemoteType.Text.Contains("RC-EX")){
                    if(this.projectMode == eProjectMode.Hz50){
                        if(!this.comboSlaveRemoteType.Text.Contains("RC-E3") && !this.comboSlaveRemoteType.Text.Contains("RC-E4") && !this.comboSlaveRemoteType.Text.Contains("RC-E5") && !this.comboSlaveRemoteType.Text.Contains("RC-EX1") ){
                            this.system.project.projectSpace.translator.translateDialog(768, 97, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                    else if (this.projectMode == eProjectMode.Hz60){
                        if (!this.comboSlaveRemoteType.Text.Contains("RC-E5") && !this.comboSlaveRemoteType.Text.Contains("RC-EX1A")){
                            this.system.project.projectSpace.translator.translateDialog(768, 97, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                    else if (this.projectMode == eProjectMode.Chinese){
                        if (!this.comboSlaveRemoteType.Text.Contains("RC-EC4") && !this.comboSlaveRemoteType.Text.Contains("RC-EC5") && !this.comboSlaveRemoteType.Text.Contains("RC-EXC1") ){
                            this.system.project.projectSpace.translator.translateDialog(768, 97, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                }
                // Rejects an RC-EX master with the slave on, unless the indoor model contains
                // KXE6F or matches FD, one capital letter, 2 to 4 digits, then KXZE1. For example,
                // "FDT56KXZE1" matches and passes.
                if (!this.indoorModel.Contains("KXE6F") && 
                    !System.Text.RegularExpressions.Regex.IsMatch(this.indoorModel, @"^FD[A-Z]\d{2,4}KXZE1$") &&
                    this.indoorIsSlave &&
                    this.chkSlave.Checked && this.comboRemoteType.Text.Contains("RC-EX")){
                    this.system.project.projectSpace.translator.translateDialog(749,97,MessageBoxButtons.OK,MessageBoxIcon.Error);
                    return;
                }
                else if (this.comboRemoteType.Text.Contains("RC-EX1") && this.chkSlave.Checked &&
                    this.comboSlaveRemoteType.Text.Contains("CompTrol") || this.comboRemoteType.Text.Contains("CompTrol")
                         && this.chkSlave.Checked && this.comboSlaveRemoteType.Text.Contains("RC-EX1")){
                                this.system.project.projectSpace.translator.translateDialog(851, 97, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
            }
            // These rules apply for every version. Mixing Intesis and CompTrol gives 848, CompTrol
            // on both sides gives 849, and a CompTrol master with the slave off gives 850. In
            // version 1 the checkbox is hidden, so its state comes only from the designer default
            // or from the caller.
            if ((this.comboRemoteType.Text.Contains("Intesis") && this.chkSlave.Checked &&
                this.comboSlaveRemoteType.Text.Contains("CompTrol")) ||
                (this.comboRemoteType.Text.Contains("CompTrol") && this.chkSlave.Checked &&
                this.comboSlaveRemoteType.Text.Contains("Intesis"))){
                    this.system.project.projectSpace.translator.translateDialog(848, 97, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
            }
            else if (this.comboRemoteType.Text.Contains("CompTrol") && this.chkSlave.Checked &&
                    this.comboSlaveRemoteType.Text.Contains("CompTrol")){
                        this.system.project.projectSpace.translator.translateDialog(849, 97, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
            }
            else if (this.comboRemoteType.Text.Contains("CompTrol") && !this.chkSlave.Checked) {
                this.system.project.projectSpace.translator.translateDialog(850, 97, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Reached only when no check returned. Setting this closes the modal dialog with OK.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Same mapping as btnPDF_Click, applied to the slave selection, with the same care for
        /// RC-EX1 against RC-EX1A.
        /// </summary>
        private void btnPDF2_Click(object sender, EventArgs e){
            using (frmPrintPreview frm = new frmPrintPreview()){
                frm._project = this.system.project;
                frm.printTechPDFButton = true;

                if (comboSlaveRemoteType.Text.Contains("MH-RC-ENO-1i,1iC")){
                    frm.technicalModels.Add("MH-RC-ENO-1i");
                }
                else if (comboSlaveRemoteType.Text.Contains("MH-RC-MBS-1")){
                    frm.technicalModels.Add("MH-RC-MBS-1");
                }
                else if (comboSlaveRemoteType.Text.Contains("MH-RC-KNX-1i")){
                    frm.technicalModels.Add("MH-RC-KNX-1i");
                }
                else if (comboSlaveRemoteType.Text.Contains("RC-EH5")){
                    frm.technicalModels.Add("RC-EH5");
                }
                else if (comboSlaveRemoteType.Text.Contains("RC-E5")){
                    frm.technicalModels.Add("RC-E5");
                }
                else if (comboSlaveRemoteType.Text.Contains("RC-EX1") && !comboSlaveRemoteType.Text.Contains("RC-EX1A")){
                    frm.technicalModels.Add("RC-EX1");
                }
                else if (comboSlaveRemoteType.Text.Contains("RC-EX3A")){
                    frm.technicalModels.Add("RC-EX3A");
                }
                else if (comboSlaveRemoteType.Text.Contains("RC-EX1A")){
                    frm.technicalModels.Add("RC-EX1A");
                }
                else if (comboSlaveRemoteType.Text.Contains("RC-EC4")){
                    frm.technicalModels.Add("RC-EC4");
                }
                else if (comboSlaveRemoteType.Text.Contains("RC-EC5")){
                    frm.technicalModels.Add("RC-EC5");
                }
                else if (comboSlaveRemoteType.Text.Contains("RC-EXC1")){
                    frm.technicalModels.Add("RC-EXC1");
                }
                else if (comboSlaveRemoteType.Text.Contains("CompTrol Interface 3")){
                    frm.technicalModels.Add("CompTrol Interface 3");
                }
                else if (comboSlaveRemoteType.Text.Contains("CompTrol Interface 4Web")){
                    frm.technicalModels.Add("CompTrol Interface 4Web");
                }
                else if (comboSlaveRemoteType.Text == this.system.project.projectSpace.translator.getString(650)){
                    frm.technicalModels.Add(this.system.project.projectSpace.peltetixData.getRemoteControllerModel(false, true, this.indoorModel, eProjectMode.Hz50));
                }
                else if (comboSlaveRemoteType.Text == this.system.project.projectSpace.translator.getString(338)){
                    frm.technicalModels.Add(this.system.project.projectSpace.peltetixData.getRemoteControllerModel(false, false, this.indoorModel, eProjectMode.Hz50));
                }
                else{
                    frm.technicalModels.Add(this.system.project.projectSpace.peltetixData.getRemoteControllerModel(true, false, this.indoorModel, eProjectMode.Hz50));

                }
                // Modal preview, disposed by the using block after it closes.
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Wired in InitializeComponent. With no body, the combo shows its item text unchanged.
        /// </summary>
        private void comboRemoteType_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.ConvertEditValueEventArgs e){
        }

        private void comboRemoteType_Properties_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.ConvertEditValueEventArgs e){

        }

        private void UpdateLegalStatus(){
        }
        /// <summary>
        /// Keeps the slave combo editable only while the slave controller is enabled.
        /// </summary>
        private void chkSlave_CheckedChanged(object sender, EventArgs e){
            this.comboSlaveRemoteType.Enabled = this.chkSlave.Checked;
        }

        /// <summary>
        /// Disposes the designer components before the base form releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing){
            if (disposing && (components != null)){
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The placeholder items and the TRANSLATE captions are replaced or hidden
        /// by Shown depending on the version. Cancel carries DialogResult.Cancel, so it closes the
        /// form without a handler. The PDF buttons, Cancel and the group box carry the Tag
        /// "alwaysEnabled".
        /// </summary>
        private void InitializeComponent(){
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRemoteController));
            this.btnPDF = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lbISSLAVE_NOTFSERIES = new DevExpress.XtraEditors.LabelControl();
            this.btnPDF2 = new System.Windows.Forms.Button();
            this.chkSlave = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.comboSlaveRemoteType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboRemoteType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkSlave.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboSlaveRemoteType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboRemoteType.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnPDF
            // 
            this.btnPDF.Location = new System.Drawing.Point(241, 63);
            this.btnPDF.Name = "btnPDF";
            this.btnPDF.Size = new System.Drawing.Size(140, 23);
            this.btnPDF.TabIndex = 20;
            this.btnPDF.Tag = "alwaysEnabled";
            this.btnPDF.Text = "View Technical Data";
            this.btnPDF.UseVisualStyleBackColor = true;
            this.btnPDF.Click += new System.EventHandler(this.btnPDF_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(244, 196);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 19;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(325, 196);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 18;
            this.btnCancel.Tag = "alwaysEnabled";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox1.Controls.Add(this.lbISSLAVE_NOTFSERIES);
            this.groupBox1.Controls.Add(this.btnPDF2);
            this.groupBox1.Controls.Add(this.chkSlave);
            this.groupBox1.Controls.Add(this.labelControl2);
            this.groupBox1.Controls.Add(this.btnPDF);
            this.groupBox1.Controls.Add(this.labelControl1);
            this.groupBox1.Controls.Add(this.comboSlaveRemoteType);
            this.groupBox1.Controls.Add(this.comboRemoteType);
            this.groupBox1.Location = new System.Drawing.Point(9, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(391, 174);
            this.groupBox1.TabIndex = 21;
            this.groupBox1.TabStop = false;
            this.groupBox1.Tag = "alwaysEnabled";
            this.groupBox1.Text = "Component Type";
            // 
            // lbISSLAVE_NOTFSERIES
            // 
            this.lbISSLAVE_NOTFSERIES.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lbISSLAVE_NOTFSERIES.Appearance.Options.UseForeColor = true;
            this.lbISSLAVE_NOTFSERIES.Location = new System.Drawing.Point(18, 153);
            this.lbISSLAVE_NOTFSERIES.Name = "lbISSLAVE_NOTFSERIES";
            this.lbISSLAVE_NOTFSERIES.Size = new System.Drawing.Size(87, 13);
            this.lbISSLAVE_NOTFSERIES.TabIndex = 27;
            this.lbISSLAVE_NOTFSERIES.Text = "IS SLAVE INDOOR";
            this.lbISSLAVE_NOTFSERIES.Visible = false;
            // 
            // btnPDF2
            // 
            this.btnPDF2.Location = new System.Drawing.Point(241, 126);
            this.btnPDF2.Name = "btnPDF2";
            this.btnPDF2.Size = new System.Drawing.Size(140, 23);
            this.btnPDF2.TabIndex = 21;
            this.btnPDF2.Tag = "alwaysEnabled";
            this.btnPDF2.Text = "View Technical Data (TRANSLATE)";
            this.btnPDF2.UseVisualStyleBackColor = true;
            this.btnPDF2.Click += new System.EventHandler(this.btnPDF2_Click);
            // 
            // chkSlave
            // 
            this.chkSlave.Location = new System.Drawing.Point(14, 70);
            this.chkSlave.Name = "chkSlave";
            this.chkSlave.Properties.Caption = "Enable slave controller (TRANSLATE)";
            this.chkSlave.Size = new System.Drawing.Size(215, 19);
            this.chkSlave.TabIndex = 25;
            this.chkSlave.CheckedChanged += new System.EventHandler(this.chkSlave_CheckedChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(18, 89);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(144, 13);
            this.labelControl2.TabIndex = 15;
            this.labelControl2.Text = "Slave Controller (TRANSLATE)";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(18, 26);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(151, 13);
            this.labelControl1.TabIndex = 14;
            this.labelControl1.Text = "Master Controller (TRANSLATE)";
            // 
            // comboSlaveRemoteType
            // 
            this.comboSlaveRemoteType.Location = new System.Drawing.Point(17, 104);
            this.comboSlaveRemoteType.Name = "comboSlaveRemoteType";
            this.comboSlaveRemoteType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboSlaveRemoteType.Properties.Items.AddRange(new object[] {
            "Wired",
            "Infrared",
            "Hotel"});
            this.comboSlaveRemoteType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboSlaveRemoteType.Size = new System.Drawing.Size(364, 20);
            this.comboSlaveRemoteType.TabIndex = 13;
            // 
            // comboRemoteType
            // 
            this.comboRemoteType.Location = new System.Drawing.Point(17, 41);
            this.comboRemoteType.Name = "comboRemoteType";
            this.comboRemoteType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboRemoteType.Properties.Items.AddRange(new object[] {
            "Wired",
            "Infrared",
            "Hotel"});
            this.comboRemoteType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboRemoteType.Properties.CustomDisplayText += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.comboRemoteType_Properties_CustomDisplayText);
            this.comboRemoteType.Size = new System.Drawing.Size(364, 20);
            this.comboRemoteType.TabIndex = 12;
            this.comboRemoteType.CustomDisplayText += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.comboRemoteType_CustomDisplayText);
            // 
            // frmRemoteController
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(412, 232);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmRemoteController";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Remote Controller";
            this.Shown += new System.EventHandler(this.frmRemoteController_Shown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkSlave.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboSlaveRemoteType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboRemoteType.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
