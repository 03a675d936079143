using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace Melvirix
{
    public partial class frmComponentSelect : Form
    {
        #region internal classes

        /// <summary>
        /// Pairs an outdoor unit with a line number; the values are stored unchecked.
        /// </summary>
        private class OUSL
        {
            public int OU { get; set; }
            public int SL { get; set; }

            public OUSL(int ou, int sl)
            {
                OU = ou;
                SL = sl;
            }
        }
        /// <summary>
        /// Like OUSL but also holds the pipe count chosen for that outdoor unit and line number.
        /// </summary>
        private class SelectedNumPipes
        {
            public int OU { get; set; }
            public int SL { get; set; }
            public int NumPipes { get; set; }

            public SelectedNumPipes(int ou, int sl, int numPipes)
            {
                OU = ou;
                SL = sl;
                NumPipes = numPipes;
            }
        }
        /// <summary>
        /// Exception used as a signal to carry records out of the throwing code; both lists start
        /// empty, so a catch handler must check counts instead of assuming entries exist.
        /// </summary>
        private class RemoveSize15sException : Exception
        {
            public List<OUSL> OUSL_List;
            public List<SelectedNumPipes> NumPipes_List;

            public RemoveSize15sException() : base()
            {
                OUSL_List = new List<OUSL>();
                NumPipes_List = new List<SelectedNumPipes>();
            }
        }
        #endregion

        private TPELTETIXData peltetixData;

        /// <summary>
        /// True when the schedule belongs to a project being created.
        /// </summary>
        public bool newProject;

        /// <summary>
        /// The project whose indoor units are scheduled; read back after OK.
        /// </summary>
        public TProject project;

        public frmComponentSelect(TPELTETIXData peltetixData)
        {
            InitializeComponent();

            this.peltetixData = peltetixData;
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
        /// Recalculates the corrected duties of row against its group's base row.
        /// </summary>
        public void refreshDuties(DataRow row, DataRow baseRow)
        {
            throw new NotImplementedException();
        }

        private void frmComponentSelect_Load(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void frmComponentSelect_Shown(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void frmComponentSelect_FormClosed(object sender, FormClosedEventArgs e)
        {
            throw new NotImplementedException();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void btnSkip_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void btnImportExcel_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void btnRearrange_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void button1_Click_1(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void link1_CreateDetailArea(object sender, DevExpress.XtraPrinting.CreateAreaEventArgs e)
        {
            throw new NotImplementedException();
        }

        private void gcComponentSelect_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            throw new NotImplementedException();
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void clearToolStripMenuItem_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void gvComponentSelect_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            throw new NotImplementedException();
        }

        private void gvComponentSelect_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            throw new NotImplementedException();
        }

        private void gvComponentSelect_CellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            throw new NotImplementedException();
        }

        private void gvComponentSelect_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            throw new NotImplementedException();
        }

        private void gvComponentSelect_RowUpdated(object sender, DevExpress.XtraGrid.Views.Base.RowObjectEventArgs e)
        {
            throw new NotImplementedException();
        }

        private void gvComponentSelect_InvalidValueException(object sender, DevExpress.XtraEditors.Controls.InvalidValueExceptionEventArgs e)
        {
            throw new NotImplementedException();
        }

        private void comboType_DrawItem(object sender, DevExpress.XtraEditors.ListBoxDrawItemEventArgs e)
        {
            throw new NotImplementedException();
        }

        private void comboType_QueryPopUp(object sender, CancelEventArgs e)
        {
            throw new NotImplementedException();
        }

        private void comboType_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            throw new NotImplementedException();
        }

        private void comboType_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            throw new NotImplementedException();
        }

        private void comboType_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.ConvertEditValueEventArgs e)
        {
            throw new NotImplementedException();
        }

        private void comboType_Enter(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void comboFanSpeed_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            throw new NotImplementedException();
        }

        private void comboFanSpeed_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            throw new NotImplementedException();
        }

        private void comboFanSpeed_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.ConvertEditValueEventArgs e)
        {
            throw new NotImplementedException();
        }

        private void comboFanSpeed_Enter(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void comboModels_DrawItem(object sender, DevExpress.XtraEditors.ListBoxDrawItemEventArgs e)
        {
            throw new NotImplementedException();
        }

        private void comboModels_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            throw new NotImplementedException();
        }

        private void comboModels_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            throw new NotImplementedException();
        }

        private void comboModels_Enter(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void comboQty_QueryPopUp(object sender, CancelEventArgs e)
        {
            throw new NotImplementedException();
        }

        private void comboQty_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            throw new NotImplementedException();
        }

        private void comboQty_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            throw new NotImplementedException();
        }

        private void edRoomName_Enter(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void edTC_Enter(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void edTC_Validating(object sender, CancelEventArgs e)
        {
            throw new NotImplementedException();
        }

        private void edSHC_Enter(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void edSHC_Validating(object sender, CancelEventArgs e)
        {
            throw new NotImplementedException();
        }

        private void edTCHeating_Enter(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void edTCHeating_Validating(object sender, CancelEventArgs e)
        {
            throw new NotImplementedException();
        }

        private void edSLAddress_Enter(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void edSLAddress_Validating(object sender, CancelEventArgs e)
        {
            throw new NotImplementedException();
        }

        private void edOUAddress_Enter(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void edOUAddress_Validating(object sender, CancelEventArgs e)
        {
            throw new NotImplementedException();
        }

        private void edIUAddress_Validating(object sender, CancelEventArgs e)
        {
            throw new NotImplementedException();
        }
    }
}
