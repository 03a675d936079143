/*
 * Asks which side of a branch to delete (upper, lower or both) and hands the answer back through
 * public flags. Each radio button shows one of three pictures that sit at the same spot, so only
 * the diagram for the current choice is visible. The caller must set projectSpace and
 * unitsDownstream before showing the form, because the Shown and OK handlers read them. On OK,
 * choosing both needs a confirmation first, and when units lie downstream a frmDeleteBoth dialog
 * decides the final result and addToPalette.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Melvirix
{
    public class frmDeleteOptions : Form
    {
        /// <summary>
        /// Set only by the OK handler from the radio buttons, so exactly one of the three is true
        /// after OK; after Cancel they keep their earlier values.
        /// </summary>
        public bool deleteBoth;
        public bool deleteTop;
        public bool deleteLower;
        /// <summary>
        /// Set by the caller: when true, OK opens frmDeleteBoth before this form closes.
        /// </summary>
        public bool unitsDownstream;
        /// <summary>
        /// Stays true unless frmDeleteBoth is confirmed with OK, which copies that dialog's own
        /// choice in.
        /// </summary>
        public bool addToPalette = true;

        public TProjectSpace projectSpace;

        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private GroupBox groupBox1;
        private RadioButton rdoBoth;
        private RadioButton rdoLower;
        private RadioButton rdoUpper;
        private Button button1;
        private Button button2;
        private PictureBox picTop;
        private PictureBox picBoth;
        private PictureBox picLower;

        public frmDeleteOptions()
        {
            InitializeComponent();
        }

        private void rdoUpper_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged also fires on the button that loses the check, so this guard lets
            // only the newly checked button swap the pictures.
            if (rdoUpper.Checked)
            {
                picTop.Visible = true;
                picBoth.Visible = false;
                picLower.Visible = false;
            }
        }

        private void rdoLower_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoLower.Checked)
            {
                picTop.Visible = false;
                picBoth.Visible = false;
                picLower.Visible = true;
            }
        }

        private void rdoBoth_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoBoth.Checked)
            {
                picTop.Visible = false;
                picBoth.Visible = true;
                picLower.Visible = false;
            }

        }

        private void button1_Click(object sender, EventArgs e)
        {
            deleteBoth = rdoBoth.Checked;
            deleteLower = rdoLower.Checked;
            deleteTop = rdoUpper.Checked;

            if (deleteBoth)
            {
                // Choosing both needs a second OK/Cancel confirmation; any answer other than OK
                // leaves DialogResult unset, so the form stays open.
                DialogResult dlg = projectSpace.translator.translateDialog(548, 549, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                if (dlg == DialogResult.OK)
                {
                    if (unitsDownstream)
                    {
                        using (frmDeleteBoth frm = new frmDeleteBoth())
                        {
                            frm.projectSpace = projectSpace;
                            if (frm.ShowDialog() == DialogResult.OK)
                            {
                                addToPalette = frm.addToPalette;
                                // Setting DialogResult on a modal form closes it, and the return
                                // ends the handler at once.
                                DialogResult = DialogResult.OK;
                                return;
                            }
                            else
                            {
                                // Cancelling the downstream dialog cancels this form as well, even
                                // though the flags above are already set.
                                DialogResult = DialogResult.Cancel;
                                return;
                            }
                        }
                    }
                    DialogResult = DialogResult.OK;
                    return;
                }
            }
            else
            {
                if (unitsDownstream)
                {
                    using (frmDeleteBoth frm = new frmDeleteBoth())
                    {
                        frm.projectSpace = projectSpace;
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            addToPalette = frm.addToPalette;
                            DialogResult = DialogResult.OK;
                            return;
                        }
                        else
                        {
                            DialogResult = DialogResult.Cancel;
                            return;
                        }
                    }
                }
                // For upper or lower with nothing downstream, the form closes with OK at once.
                DialogResult = DialogResult.OK;
            }
        }

        private void frmDeleteOptions_Shown(object sender, EventArgs e)
        {

            // Captions come from the translator at Shown and replace the designer text, so
            // projectSpace must already be non-null here.
            Text = projectSpace.translator.getString(141);
            label1.Text = projectSpace.translator.getString(543);
            groupBox1.Text = projectSpace.translator.getString(544);
            rdoUpper.Text = projectSpace.translator.getString(545);
            rdoLower.Text = projectSpace.translator.getString(546);
            rdoBoth.Text = projectSpace.translator.getString(547);

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDeleteOptions));
            this.label1 = new Label();
            this.groupBox1 = new GroupBox();
            this.rdoBoth = new RadioButton();
            this.rdoLower = new RadioButton();
            this.rdoUpper = new RadioButton();
            this.button1 = new Button();
            this.button2 = new Button();
            this.picTop = new PictureBox();
            this.picBoth = new PictureBox();
            this.picLower = new PictureBox();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLower)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new Point(10, 11);
            this.label1.Name = "label1";
            this.label1.Size = new Size(264, 43);
            this.label1.TabIndex = 0;
            this.label1.Text = "You have selected to delete a branch.  Please select if you would like to delete the upper pipe system or the lower?";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rdoBoth);
            this.groupBox1.Controls.Add(this.rdoLower);
            this.groupBox1.Controls.Add(this.rdoUpper);
            this.groupBox1.Location = new Point(189, 57);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(85, 135);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Selection";
            // 
            // rdoBoth
            // 
            this.rdoBoth.AutoSize = true;
            this.rdoBoth.Checked = true;
            this.rdoBoth.Location = new Point(6, 65);
            this.rdoBoth.Name = "rdoBoth";
            this.rdoBoth.Size = new Size(47, 17);
            this.rdoBoth.TabIndex = 2;
            this.rdoBoth.TabStop = true;
            this.rdoBoth.Text = "Both";
            this.rdoBoth.UseVisualStyleBackColor = true;
            this.rdoBoth.CheckedChanged += new EventHandler(this.rdoBoth_CheckedChanged);
            // 
            // rdoLower
            // 
            this.rdoLower.AutoSize = true;
            this.rdoLower.Location = new Point(6, 42);
            this.rdoLower.Name = "rdoLower";
            this.rdoLower.Size = new Size(54, 17);
            this.rdoLower.TabIndex = 1;
            this.rdoLower.Text = "Lower";
            this.rdoLower.UseVisualStyleBackColor = true;
            this.rdoLower.CheckedChanged += new EventHandler(this.rdoLower_CheckedChanged);
            // 
            // rdoUpper
            // 
            this.rdoUpper.AutoSize = true;
            this.rdoUpper.Location = new Point(6, 19);
            this.rdoUpper.Name = "rdoUpper";
            this.rdoUpper.Size = new Size(54, 17);
            this.rdoUpper.TabIndex = 0;
            this.rdoUpper.Text = "Upper";
            this.rdoUpper.UseVisualStyleBackColor = true;
            this.rdoUpper.CheckedChanged += new EventHandler(this.rdoUpper_CheckedChanged);
            // 
            // button1
            // 
            this.button1.Location = new Point(118, 207);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 23);
            this.button1.TabIndex = 2;
            this.button1.Text = "OK";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.DialogResult = DialogResult.Cancel;
            this.button2.Location = new Point(199, 207);
            this.button2.Name = "button2";
            this.button2.Size = new Size(75, 23);
            this.button2.TabIndex = 3;
            this.button2.Text = "Cancel";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // picTop
            // 
            this.picTop.BorderStyle = BorderStyle.FixedSingle;
            this.picTop.Image = ((Image)(resources.GetObject("picTop.Image")));
            this.picTop.Location = new Point(12, 57);
            this.picTop.Name = "picTop";
            this.picTop.Size = new Size(168, 135);
            this.picTop.SizeMode = PictureBoxSizeMode.AutoSize;
            this.picTop.TabIndex = 4;
            this.picTop.TabStop = false;
            this.picTop.Visible = false;
            // 
            // picBoth
            // 
            this.picBoth.BorderStyle = BorderStyle.FixedSingle;
            this.picBoth.Image = ((Image)(resources.GetObject("picBoth.Image")));
            this.picBoth.Location = new Point(12, 57);
            this.picBoth.Name = "picBoth";
            this.picBoth.Size = new Size(168, 135);
            this.picBoth.SizeMode = PictureBoxSizeMode.AutoSize;
            this.picBoth.TabIndex = 5;
            this.picBoth.TabStop = false;
            // 
            // picLower
            // 
            this.picLower.BorderStyle = BorderStyle.FixedSingle;
            this.picLower.Image = ((Image)(resources.GetObject("picLower.Image")));
            this.picLower.Location = new Point(12, 57);
            this.picLower.Name = "picLower";
            this.picLower.Size = new Size(168, 135);
            this.picLower.SizeMode = PictureBoxSizeMode.AutoSize;
            this.picLower.TabIndex = 6;
            this.picLower.TabStop = false;
            this.picLower.Visible = false;
            // 
            // frmDeleteOptions
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(285, 240);
            this.Controls.Add(this.picLower);
            this.Controls.Add(this.picBoth);
            this.Controls.Add(this.picTop);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label1);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDeleteOptions";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Delete Confirmation";
            this.Shown += new EventHandler(this.frmDeleteOptions_Shown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLower)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
