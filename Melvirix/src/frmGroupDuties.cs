/*
 * Takes a group's total cooling, sensible cooling and heating requirement and spreads each one
 * evenly over numIDU indoor units. Whenever a box changes, each entry is passed through
 * saveCapacity, divided by numIDU and shown as a per-unit share in the right-hand group. On OK the
 * shares go to indoor and to the matching indoor units of in-use palette rows in the same thousand
 * block of Order. The undivided totals go to the palette row of indoor. The caller sets system,
 * indoor, numIDU and the three required fields before showing the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

namespace Melvirix
{
    public class frmGroupDuties : Form
    {
        /// <summary>
        /// Divisor for every share; it must be set before Shown, because the count label and the
        /// live shares read it.
        /// </summary>
        public int numIDU;

        /// <summary>
        /// On input these fill the group total boxes when they are above 0; after OK they hold the
        /// per-unit shares instead.
        /// </summary>
        public float requiredCooling;
        public float requiredSensible;
        public float requiredHeating;

        public TSystem system;
        public TIndoor indoor;

        private System.ComponentModel.IContainer components = null;
        private Button btnCancel;
        private Button btnOk;
        private GroupBox grpCapacity;
        private Label lbReqSensible;
        private Label label5;
        private Label lbReqCooling;
        private GroupBox grpRequiredCapacity;
        private Label label4;
        private TextBox tbTotalHeating;
        private Label lbHeating;
        private Label label2;
        private TextBox tbSensCooling;
        private Label lbSenCooling;
        private Label label1;
        private TextBox tbTotalCooling;
        private Label lbTotalCooling;
        private Label label7;
        private Label label6;
        private Label lbIDUCount;
        private Label label12;
        private Label lbReqHeating;

        public frmGroupDuties()
        {
            InitializeComponent();
        }

        private void frmGroupDuties_Shown(object sender, EventArgs e)
        {
            // Every caption is read through system.project.projectSpace, so system and its project
            // must be set before the form is shown.
            Text = system.project.projectSpace.translator.getString(471);
            grpRequiredCapacity.Text = system.project.projectSpace.translator.getString(472);
            grpCapacity.Text = system.project.projectSpace.translator.getString(473);
            lbTotalCooling.Text = system.project.projectSpace.translator.getString(474);
            lbSenCooling.Text = system.project.projectSpace.translator.getString(475);
            lbHeating.Text = system.project.projectSpace.translator.getString(476);
            label12.Text = system.project.projectSpace.translator.getString(477);

            btnOk.Text = system.project.projectSpace.translator.getString(2);
            btnCancel.Text = system.project.projectSpace.translator.getString(3);

            label5.Text = system.project.projectSpace.translator.getString(49);
            label6.Text = system.project.projectSpace.translator.getString(374);
            label7.Text = system.project.projectSpace.translator.getString(50);

            lbIDUCount.Text = numIDU.ToString();
            // Zero or negative values leave a box empty. Setting Text raises TextChanged, so the
            // share labels are filled here as well.
            if (requiredCooling > 0)
            {
                tbTotalCooling.Text = system.project.projectRegion.formatCapacity(requiredCooling, false);
            }

            if (requiredSensible > 0)
            {
                tbSensCooling.Text = system.project.projectRegion.formatCapacity(requiredSensible, false);
            }

            if (requiredHeating > 0)
            {
                tbTotalHeating.Text = system.project.projectRegion.formatCapacity(requiredHeating, false);
            }
        }

        /// <summary>
        /// Empty boxes count as 0. Text that is not a number in the current culture is refused
        /// with a message and the dialog stays open. A numIDU of 0 makes each share Infinity, or
        /// NaN when the entry is 0.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            float reqTotal = 0;
            float reqSen = 0;
            float reqHeating = 0;
            float entered;

            // The parsed value in entered is thrown away; TryParse only screens the text before
            // the Convert.ToSingle calls below, which would throw on text they cannot read.
            if ((tbTotalCooling.Text != "" && !float.TryParse(tbTotalCooling.Text, out entered)) || (tbSensCooling.Text != "" && !float.TryParse(tbSensCooling.Text, out entered)) || (tbTotalHeating.Text != "" && !float.TryParse(tbTotalHeating.Text, out entered)))
            {
                system.project.projectSpace.translator.translateDialog(153, 155, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (tbTotalCooling.Text != "")
            {
                // Example: a saved total of 12 with numIDU 4 gives a share of 3 per unit.
                reqTotal = system.project.projectRegion.saveCapacity(Convert.ToSingle(tbTotalCooling.Text)) / Convert.ToSingle(numIDU);
            }

            if (tbSensCooling.Text != "")
            {
                reqSen = system.project.projectRegion.saveCapacity(Convert.ToSingle(tbSensCooling.Text)) / Convert.ToSingle(numIDU);
            }

            if (tbTotalHeating.Text != "")
            {
                reqHeating = system.project.projectRegion.saveCapacity(Convert.ToSingle(tbTotalHeating.Text)) / Convert.ToSingle(numIDU);
            }

            // Written even when a box is empty, so an empty box resets that requirement to 0.
            indoor.requiredTotalCapacity = reqTotal;
            indoor.requiredSensibleCapacity = reqSen;
            indoor.requiredHeatingCapacity = reqHeating;

            for (int p = 0; p < system.palette.Tables["Palette"].Rows.Count; p++)
            {
                DataRow rowItem = system.palette.Tables["Palette"].Rows[p];
                // The casts need an int ID column and a long Order column; any other type, or
                // DBNull, throws InvalidCastException.
                if ((int)rowItem["ID"] == indoor.paletteID)
                {
                    rowItem.BeginEdit();
                    // The palette row stores the group total, not the per-unit share, with 0 for
                    // an empty box.
                    if (tbTotalCooling.Text == "")
                        rowItem["TCCooling"] = 0;
                    else
                        rowItem["TCCooling"] = system.project.projectRegion.saveCapacity(Convert.ToSingle(tbTotalCooling.Text));
                    if (tbSensCooling.Text == "")
                        rowItem["SHCCooling"] = 0;
                    else
                        rowItem["SHCCooling"] = system.project.projectRegion.saveCapacity(Convert.ToSingle(tbSensCooling.Text));
                    if (tbTotalHeating.Text == "")
                        rowItem["TCHeating"] = 0;
                    else
                        rowItem["TCHeating"] = system.project.projectRegion.saveCapacity(Convert.ToSingle(tbTotalHeating.Text));
                    rowItem.EndEdit();

                    for (int ip = 0; ip < system.palette.Tables["Palette"].Rows.Count; ip++)
                    {
                        DataRow rowPalette = system.palette.Tables["Palette"].Rows[ip];
                        // A DBNull InUse counts as not in use.
                        if (rowPalette["InUse"] != DBNull.Value && (bool)rowPalette["InUse"])
                        {
                            // DivRem keeps the quotient, so rowPalette's Order rounded down to a
                            // multiple of 1000 must equal the item's Order. For example, item
                            // Order 5000 matches rows 5000 to 5999, including the item's own row
                            // when it is in use.
                            if ((long)rowItem["Order"] == Math.DivRem((long)rowPalette["Order"], 1000, out long remainder) * 1000)
                            {
                                for (int j = 0; j < system.pipingComponents.Count; j++)
                                {
                                    if (system.pipingComponents[j] is TIndoor)
                                    {
                                        TIndoor groupUnit = (TIndoor)system.pipingComponents[j];
                                        // Only the first TIndoor whose paletteID matches gets the
                                        // shares, because break ends the search.
                                        if (groupUnit.paletteID == (int)rowPalette["ID"])
                                        {
                                            groupUnit.requiredTotalCapacity = reqTotal;
                                            groupUnit.requiredSensibleCapacity = reqSen;
                                            groupUnit.requiredHeatingCapacity = reqHeating;
                                            break;
                                        }
                                    }
                                }


                            }
                        }

                    }

                }
            }

            // The shares are handed back to the caller through the public fields.
            requiredCooling = reqTotal;
            requiredSensible = reqSen;
            requiredHeating = reqHeating;

            this.DialogResult = DialogResult.OK;
        }
        /// <summary>
        /// Runs on every text change in any of the three boxes and recomputes all three labels.
        /// Text that fails TryParse, including an empty box, blanks its label. The labels use
        /// formatCapacity with true, while Shown fills the boxes with false.
        /// </summary>
        private void refreshDistributedRequirements()
        {
            float fCooling = 0;
            if (float.TryParse(tbTotalCooling.Text, out fCooling))
            {
                fCooling = system.project.projectRegion.saveCapacity(fCooling);
                fCooling = fCooling / Convert.ToSingle(numIDU);
                lbReqCooling.Text = system.project.projectRegion.formatCapacity(fCooling, true);
            }
            else
                lbReqCooling.Text = "";

            float fSen = 0;
            if (float.TryParse(tbSensCooling.Text, out fSen))
            {
                fSen = system.project.projectRegion.saveCapacity(fSen);
                fSen = fSen / Convert.ToSingle(numIDU);
                lbReqSensible.Text = system.project.projectRegion.formatCapacity(fSen, true);
            }
            else
                lbReqSensible.Text = "";

            float fHeating = 0;
            if (float.TryParse(tbTotalHeating.Text, out fHeating))
            {
                fHeating = system.project.projectRegion.saveCapacity(fHeating);
                fHeating = fHeating / Convert.ToSingle(numIDU);
                lbReqHeating.Text = system.project.projectRegion.formatCapacity(fHeating, true);
            }
            else
                lbReqHeating.Text = "";



        }
        private void tbTotalCooling_TextChanged(object sender, EventArgs e)
        {
            refreshDistributedRequirements();

        }

        private void tbSensCooling_TextChanged(object sender, EventArgs e)
        {
            refreshDistributedRequirements();
        }

        private void tbTotalHeating_TextChanged(object sender, EventArgs e)
        {
            refreshDistributedRequirements();
        }

        private void frmGroupDuties_Load(object sender, EventArgs e)
        {
            // Load runs before Shown, so the designer placeholder text is cleared before Shown can
            // refill the labels through TextChanged.
            lbReqCooling.Text = "";
            lbReqSensible.Text = "";
            lbReqHeating.Text = "";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The kW unit labels keep their designer text, because Shown does not replace them.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGroupDuties));
            this.btnCancel = new Button();
            this.btnOk = new Button();
            this.grpCapacity = new GroupBox();
            this.lbIDUCount = new Label();
            this.label12 = new Label();
            this.label7 = new Label();
            this.label6 = new Label();
            this.lbReqSensible = new Label();
            this.label5 = new Label();
            this.lbReqHeating = new Label();
            this.lbReqCooling = new Label();
            this.grpRequiredCapacity = new GroupBox();
            this.label4 = new Label();
            this.tbTotalHeating = new TextBox();
            this.lbHeating = new Label();
            this.label2 = new Label();
            this.tbSensCooling = new TextBox();
            this.lbSenCooling = new Label();
            this.label1 = new Label();
            this.tbTotalCooling = new TextBox();
            this.lbTotalCooling = new Label();
            this.grpCapacity.SuspendLayout();
            this.grpRequiredCapacity.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(481, 164);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 19;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.Location = new Point(400, 164);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(75, 23);
            this.btnOk.TabIndex = 20;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // grpCapacity
            // 
            this.grpCapacity.Controls.Add(this.lbIDUCount);
            this.grpCapacity.Controls.Add(this.label12);
            this.grpCapacity.Controls.Add(this.label7);
            this.grpCapacity.Controls.Add(this.label6);
            this.grpCapacity.Controls.Add(this.lbReqSensible);
            this.grpCapacity.Controls.Add(this.label5);
            this.grpCapacity.Controls.Add(this.lbReqHeating);
            this.grpCapacity.Controls.Add(this.lbReqCooling);
            this.grpCapacity.Location = new Point(325, 12);
            this.grpCapacity.Name = "grpCapacity";
            this.grpCapacity.Size = new Size(231, 136);
            this.grpCapacity.TabIndex = 17;
            this.grpCapacity.TabStop = false;
            this.grpCapacity.Text = "Required Capacity per Indoor Unit";
            // 
            // lbIDUCount
            // 
            this.lbIDUCount.AutoSize = true;
            this.lbIDUCount.Location = new Point(179, 26);
            this.lbIDUCount.Name = "lbIDUCount";
            this.lbIDUCount.Size = new Size(41, 13);
            this.lbIDUCount.TabIndex = 15;
            this.lbIDUCount.Text = "label13";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new Point(5, 26);
            this.label12.Name = "label12";
            this.label12.Size = new Size(147, 13);
            this.label12.TabIndex = 14;
            this.label12.Text = "Total indoor units in the group";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(6, 107);
            this.label7.Name = "label7";
            this.label7.Size = new Size(44, 13);
            this.label7.TabIndex = 13;
            this.label7.Text = "Heating";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(6, 85);
            this.label6.Name = "label6";
            this.label6.Size = new Size(47, 13);
            this.label6.TabIndex = 12;
            this.label6.Text = "Sensible";
            // 
            // lbReqSensible
            // 
            this.lbReqSensible.AutoSize = true;
            this.lbReqSensible.ForeColor = Color.DeepSkyBlue;
            this.lbReqSensible.Location = new Point(106, 85);
            this.lbReqSensible.Name = "lbReqSensible";
            this.lbReqSensible.Size = new Size(48, 13);
            this.lbReqSensible.TabIndex = 6;
            this.lbReqSensible.Text = "TC/SHC";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(6, 62);
            this.label5.Name = "label5";
            this.label5.Size = new Size(42, 13);
            this.label5.TabIndex = 3;
            this.label5.Text = "Cooling";
            // 
            // lbReqHeating
            // 
            this.lbReqHeating.AutoSize = true;
            this.lbReqHeating.ForeColor = Color.Red;
            this.lbReqHeating.Location = new Point(106, 107);
            this.lbReqHeating.Name = "lbReqHeating";
            this.lbReqHeating.Size = new Size(44, 13);
            this.lbReqHeating.TabIndex = 1;
            this.lbReqHeating.Text = "Heating";
            // 
            // lbReqCooling
            // 
            this.lbReqCooling.AutoSize = true;
            this.lbReqCooling.ForeColor = Color.DeepSkyBlue;
            this.lbReqCooling.Location = new Point(106, 62);
            this.lbReqCooling.Name = "lbReqCooling";
            this.lbReqCooling.Size = new Size(42, 13);
            this.lbReqCooling.TabIndex = 0;
            this.lbReqCooling.Text = "Cooling";
            // 
            // grpRequiredCapacity
            // 
            this.grpRequiredCapacity.Controls.Add(this.label4);
            this.grpRequiredCapacity.Controls.Add(this.tbTotalHeating);
            this.grpRequiredCapacity.Controls.Add(this.lbHeating);
            this.grpRequiredCapacity.Controls.Add(this.label2);
            this.grpRequiredCapacity.Controls.Add(this.tbSensCooling);
            this.grpRequiredCapacity.Controls.Add(this.lbSenCooling);
            this.grpRequiredCapacity.Controls.Add(this.label1);
            this.grpRequiredCapacity.Controls.Add(this.tbTotalCooling);
            this.grpRequiredCapacity.Controls.Add(this.lbTotalCooling);
            this.grpRequiredCapacity.Location = new Point(12, 12);
            this.grpRequiredCapacity.Name = "grpRequiredCapacity";
            this.grpRequiredCapacity.Size = new Size(300, 136);
            this.grpRequiredCapacity.TabIndex = 18;
            this.grpRequiredCapacity.TabStop = false;
            this.grpRequiredCapacity.Text = "Group Required Capacity";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(256, 99);
            this.label4.Name = "label4";
            this.label4.Size = new Size(24, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "kW";
            // 
            // tbTotalHeating
            // 
            this.tbTotalHeating.Location = new Point(140, 96);
            this.tbTotalHeating.Name = "tbTotalHeating";
            this.tbTotalHeating.Size = new Size(113, 20);
            this.tbTotalHeating.TabIndex = 7;
            this.tbTotalHeating.TextChanged += new EventHandler(this.tbTotalHeating_TextChanged);
            // 
            // lbHeating
            // 
            this.lbHeating.AutoSize = true;
            this.lbHeating.Location = new Point(7, 99);
            this.lbHeating.Name = "lbHeating";
            this.lbHeating.Size = new Size(90, 13);
            this.lbHeating.TabIndex = 6;
            this.lbHeating.Text = "Required Heating";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(256, 65);
            this.label2.Name = "label2";
            this.label2.Size = new Size(24, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "kW";
            // 
            // tbSensCooling
            // 
            this.tbSensCooling.Location = new Point(140, 62);
            this.tbSensCooling.Name = "tbSensCooling";
            this.tbSensCooling.Size = new Size(113, 20);
            this.tbSensCooling.TabIndex = 4;
            this.tbSensCooling.TextChanged += new EventHandler(this.tbSensCooling_TextChanged);
            // 
            // lbSenCooling
            // 
            this.lbSenCooling.AutoSize = true;
            this.lbSenCooling.Location = new Point(7, 65);
            this.lbSenCooling.Name = "lbSenCooling";
            this.lbSenCooling.Size = new Size(131, 13);
            this.lbSenCooling.TabIndex = 3;
            this.lbSenCooling.Text = "Required Sensible Cooling";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(256, 31);
            this.label1.Name = "label1";
            this.label1.Size = new Size(24, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "kW";
            // 
            // tbTotalCooling
            // 
            this.tbTotalCooling.Location = new Point(140, 28);
            this.tbTotalCooling.Name = "tbTotalCooling";
            this.tbTotalCooling.Size = new Size(113, 20);
            this.tbTotalCooling.TabIndex = 1;
            this.tbTotalCooling.TextChanged += new EventHandler(this.tbTotalCooling_TextChanged);
            // 
            // lbTotalCooling
            // 
            this.lbTotalCooling.AutoSize = true;
            this.lbTotalCooling.Location = new Point(7, 31);
            this.lbTotalCooling.Name = "lbTotalCooling";
            this.lbTotalCooling.Size = new Size(115, 13);
            this.lbTotalCooling.TabIndex = 0;
            this.lbTotalCooling.Text = "Required Total Cooling";
            // 
            // frmGroupDuties
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(568, 199);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.grpCapacity);
            this.Controls.Add(this.grpRequiredCapacity);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmGroupDuties";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Group Required Duties";
            this.Shown += new EventHandler(this.frmGroupDuties_Shown);
            this.Load += new EventHandler(this.frmGroupDuties_Load);
            this.grpCapacity.ResumeLayout(false);
            this.grpCapacity.PerformLayout();
            this.grpRequiredCapacity.ResumeLayout(false);
            this.grpRequiredCapacity.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
