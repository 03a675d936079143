/*
 * Handles the context-menu commands for optional parts in this indoor-unit form and disables
 * controls while a superlink is attached. Both menu handlers read the focused row of their grid
 * and, if it holds an OptionalPart, open a print preview set up to print that part's technical
 * PDF. The preview form is disposed when its using block ends. DisableAllControls walks the whole
 * control tree recursively.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;

using TMHIData;
 

namespace Melvirix
{
	public partial class frmIndoorUnit : Form
	{		

		private void menuItemViewOptionalPartTech_Click(object sender, EventArgs e)
		{
			object focusedSourceObj =
				gridView1.GetRow(gridView1.FocusedRowHandle);
			// If no row is focused, or the row is not an OptionalPart, the click does nothing.
			if (focusedSourceObj != null &&
			    focusedSourceObj is OptionalPart) {

				OptionalPart optionalPart = (OptionalPart)focusedSourceObj;
				using (frmPrintPreview printPreview = new frmPrintPreview()) {
					printPreview._project = _project;
					printPreview.printTechPDFButton = true;
					printPreview.technicalModels.Add(optionalPart.Model);
					if (printPreview.technicalModels.Count == 0) {
						_project.projectSpace.translator.translateDialog(
						    TranslatorKeys.NoPdfAvailable,
						    TranslatorKeys.PopupHeaderNoPdfAvailable,
						    MessageBoxButtons.OK,
						    MessageBoxIcon.Information);
					} else {
						printPreview.ShowDialog();
					}
				}
			}
		}

		/// <summary>
		/// Does the same as the first handler, but for the part focused in gridView2.
		/// </summary>
		private void toolStripMenuItem1_Click(object sender, EventArgs e)
		{
			object focusedSourceObj =
				gridView2.GetRow(gridView2.FocusedRowHandle);
			if (focusedSourceObj != null &&
			    focusedSourceObj is OptionalPart)
			{
				OptionalPart optionalPart = (OptionalPart)focusedSourceObj;
				using (frmPrintPreview printPreview = new frmPrintPreview()) {
					printPreview._project = _project;
					printPreview.printTechPDFButton = true;
					printPreview.technicalModels.Add(optionalPart.Model);
					if (printPreview.technicalModels.Count == 0) {
						_project.projectSpace.translator.translateDialog(
						    TranslatorKeys.NoPdfAvailable,
						    TranslatorKeys.PopupHeaderNoPdfAvailable,
						    MessageBoxButtons.OK,
						    MessageBoxIcon.Information);
					} else {
						printPreview.ShowDialog();
					}
				}
			}
		}
		
		// Disable all the controls when the superlink is attached
		private void DisableAllControls(Control control, int superlinkVersion) {
			if (superlinkVersion == 1) {  
				// 1 denotes that superlink is ON
				if ((string)control.Tag == "alwaysEnabled" || control.GetType() == this.GetType()) {
					control.Enabled = true;
				} else {
					control.Enabled = false;
				}
				if (control.HasChildren == true) {
					foreach (Control control1 in control.Controls) {
						DisableAllControls(control1, superlinkVersion);
					}
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			// components is null when the designer created no components.
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
