/*
 * Handles mouse input on the piping diagram canvas and the dialogs it opens. A left click selects
 * or toggles indoor and free-end remote controller components in the shared selection list. On
 * empty space, a single left click opens the inline textbox tbEditDiagram over the pipe-length or
 * bend-count label of the nearest component; diagramEditLength and diagramEditObject record what
 * is being edited until the next click saves it. A double click is sent to the outdoor dialog, an
 * HRV, a component or a pipe. The height menu item checks every selected indoor unit against the
 * pipe allowance before changing any of them, then snapshots and rebuilds.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Management;
using Melvirix.Forms;
using DevExpress.XtraEditors;
using System.ComponentModel;

namespace Melvirix
{
    public partial class TCanvas : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Handles single and double left clicks as well as right clicks. Whatever the button, the
        /// handler ends by calling showPalette(this, false) on the main form, which it reaches
        /// through frmProject's ParentForm.
        /// </summary>
        private void TCanvas_MouseClick(object sender, MouseEventArgs e)
        {
            bool redraw = false;

            // A click on a canvas whose system is not the palette's current system first makes
            // this window active, so the rest of the click works on this canvas.
            if (_system != _paletteForm.currentSystem)
            {
                activateWindow();
            }

            if (e.Button == MouseButtons.Left)
            {
                if (tbEditDiagram.Visible)
                {
                    // Any open inline edit is saved and hidden before the click is processed, so
                    // clicking anywhere on the canvas commits the value being typed.
                    editDiagramSave();
                    tbEditDiagram.Visible = false;
                }

                // In multi-select mode a click toggles one component in or out of the existing
                // selection. In the other mode the selection is replaced.
                if (selectMulti)
                {
                    redraw = true;
                    TDrawingComponent2 selected = componentAtXY(e.X, e.Y);

                    if (selected != null)
                    {
                        // Only components whose ParentObject is a TIndoor or a
                        // TRemoteControllerFreeEnd can be selected. Clicks on any other component
                        // leave the selection unchanged, although the canvas is still redrawn.
                        if ((selected.ParentObject is TIndoor) || (selected.ParentObject is TRemoteControllerFreeEnd))
                        {
                            if (selected.Selected == false)
                            {
                                // The Contains guard keeps the list free of duplicates even if a
                                // component's Selected flag and its list membership disagree.
                                if (!selection.Contains(selected))
                                {
                                    selection.Add(selected);
                                }
                            }
                            else
                            {
                                selection.Remove(selected);
                            }
                            cleanSelections();
                            // After cleanSelections, the Selected flag is taken from list
                            // membership rather than simply flipped, so the flag always matches
                            // the list.
                            selected.Selected = inSelectionList(selected);
                        }
                    }
                }
                else
                {
                    // A redraw is needed whenever something was selected, because clearSelection
                    // removes highlights that are already painted.
                    if (selection.Count > 0)
                    {
                        redraw = true;
                    }

                    clearSelection();

                    // A hit on a component takes priority over the label editing below. The inline
                    // editor opens only when no component lies under the cursor.
                    TDrawingComponent2 selected = componentAtXY(e.X, e.Y);

                    if (selected != null)
                    {
                        if ((selected.ParentObject is TIndoor) || (selected.ParentObject is TRemoteControllerFreeEnd))
                        {
                            selected.Selected = true;

                            if (!selection.Contains(selected))
                            {
                                selection.Add(selected);
                                redraw = true;
                            }
                        }
                    }
                    else if (e.Clicks == 1)
                    {
                        // Only a single click opens the editor, so the first click of a double
                        // click does not also open a textbox. The hit tests below compare the
                        // click with the nearest component's position.
                        TDrawingComponent2 nearest = nearestComponentAtXY(e.X, e.Y);

                        if (nearest != null)
                        {
                            // x and y give the component's position minus the click position in
                            // content coordinates (client position plus scroll). For example, with
                            // nearest.X = 300, e.X = 180 and no scroll, x = 120. A y between -17
                            // and -9 means the click was 9 to 17 pixels below nearest.Y.
                            int x = nearest.X - (e.X + pCanvas.HorizontalScroll.Value);
                            int y = nearest.Y - (e.Y + pCanvas.VerticalScroll.Value);

                            // The ParentObject of the drawing component found for nearest's parent
                            // ID, or null when getParentFromID finds none. Its type picks the
                            // hit-box layout used further down.
                            TPipingObject parentObject = getParentFromID(nearest.ParentObject) == null ? null : getParentFromID(nearest.ParentObject).ParentObject;

                            // Components whose ParentObject.parent is -1 use one pair of hit
                            // boxes, chosen by whether the system is an OU combination. All other
                            // components use boxes chosen by the parent type and the order.
                            if (nearest.ParentObject.parent == -1)
                            {
                                if (_system.isOUCombi()) //OU Combinacion
                                {
                                    // Length label box: x from 105 to 125. The editor's Left is
                                    // placed at the client position of the box's far edge (x =
                                    // 125), and its Top at 9 pixels below the component, which is
                                    // the top of the box.
                                    if ((x >= 105) && (x <= 125) && (y <= -9) && (y >= -17))
                                    {
                                        // When the pipeLength view setting is off, a click in the
                                        // length box does nothing. The bends box is not tested
                                        // either, because it is reached only through the else
                                        // branch.
                                        if (_system.project.projectSpace.viewSettings.pipeLength)
                                        {
                                            tbEditDiagram.Left = nearest.X - pCanvas.HorizontalScroll.Value - 125;
                                            tbEditDiagram.Top = nearest.Y - pCanvas.VerticalScroll.Value + 9;
                                            // diagramEditLength true marks the editor as holding a
                                            // formatted pipe length. diagramEditObject keeps the
                                            // piping object the value belongs to until the edit is
                                            // saved.
                                            tbEditDiagram.Text = _project.projectRegion.formatPipeLength(nearest.ParentObject.pipeLength, false);
                                            tbEditDiagram.SelectAll();
                                            tbEditDiagram.Visible = true;
                                            diagramEditLength = true;
                                            diagramEditObject = nearest.ParentObject;
                                        }
                                    }
                                    else if ((x >= 80) && (x <= 92) && (y <= -9) && (y >= -17) && _system.project.projectSpace.viewSettings.bends)
                                    {
                                        // Bends box: x from 80 to 92. It is tested only when the
                                        // bends view setting is on, and the editor shows the raw
                                        // bend count.
                                        tbEditDiagram.Left = nearest.X - pCanvas.HorizontalScroll.Value - 92;
                                        tbEditDiagram.Top = nearest.Y - pCanvas.VerticalScroll.Value + 9;
                                        tbEditDiagram.Text = nearest.ParentObject.bends.ToString();
                                        tbEditDiagram.SelectAll();
                                        tbEditDiagram.Visible = true;
                                        diagramEditLength = false;
                                        diagramEditObject = nearest.ParentObject;
                                    }
                                }
                                else //IC Combinacion
                                {
                                    // The other combination layout uses the same box heights, with
                                    // the length box at x 83 to 103 and the bends box at x 60 to
                                    // 72.
                                    if ((x >= 83) && (x <= 103) && (y <= -9) && (y >= -17))
                                    {
                                        if (_system.project.projectSpace.viewSettings.pipeLength)
                                        {
                                            tbEditDiagram.Left = nearest.X - pCanvas.HorizontalScroll.Value - 103;
                                            tbEditDiagram.Top = nearest.Y - pCanvas.VerticalScroll.Value + 9;
                                            tbEditDiagram.Text = _project.projectRegion.formatPipeLength(nearest.ParentObject.pipeLength, false);
                                            tbEditDiagram.SelectAll();
                                            tbEditDiagram.Visible = true;
                                            diagramEditLength = true;
                                            diagramEditObject = nearest.ParentObject;
                                        }
                                    }
                                    else if ((x >= 60) && (x <= 72) && (y <= -9) && (y >= -17) && _system.project.projectSpace.viewSettings.bends)
                                    {
                                        tbEditDiagram.Left = nearest.X - pCanvas.HorizontalScroll.Value - 72;
                                        tbEditDiagram.Top = nearest.Y - pCanvas.VerticalScroll.Value + 9;
                                        tbEditDiagram.Text = nearest.ParentObject.bends.ToString();
                                        tbEditDiagram.SelectAll();
                                        tbEditDiagram.Visible = true;
                                        diagramEditLength = false;
                                        diagramEditObject = nearest.ParentObject;
                                    }
                                }
                            }
                            else
                            {
                                // Under a TMultiPFD or a THeader, the boxes move 10 pixels toward
                                // the component for each order step above 1, and y runs from -14
                                // to -6. For example, at order 3 the length box spans x 89 to 109
                                // and the editor's Left is nearest.X - scroll - 109.
                                if ((parentObject is TMultiPFD) || (parentObject is THeader))
                                {
                                    if ((x >= 109 - ((nearest.ParentObject.order - 1) * 10)) && (x <= 129 - ((nearest.ParentObject.order - 1) * 10)) && (y <= -6) && (y >= -14))
                                    {
                                        if (_system.project.projectSpace.viewSettings.pipeLength)
                                        {
                                            tbEditDiagram.Left = nearest.X - pCanvas.HorizontalScroll.Value - 129 + ((nearest.ParentObject.order - 1) * 10);
                                            tbEditDiagram.Top = nearest.Y - pCanvas.VerticalScroll.Value + 6;
                                            tbEditDiagram.Text = _project.projectRegion.formatPipeLength(nearest.ParentObject.pipeLength, false);
                                            tbEditDiagram.SelectAll();
                                            tbEditDiagram.Visible = true;
                                            diagramEditLength = true;
                                            diagramEditObject = nearest.ParentObject;
                                        }
                                    }
                                    else if ((x >= 86 - ((nearest.ParentObject.order - 1) * 10)) && (x <= 98 - ((nearest.ParentObject.order - 1) * 10)) && (y <= -6) && (y >= -14) && _system.project.projectSpace.viewSettings.bends)
                                    {
                                        // The same order shift is applied to the bends box (x 86
                                        // to 98 at order 1) and to the editor position, so the
                                        // textbox stays over the label.
                                        tbEditDiagram.Left = nearest.X - pCanvas.HorizontalScroll.Value - 98 + ((nearest.ParentObject.order - 1) * 10);
                                        tbEditDiagram.Top = nearest.Y - pCanvas.VerticalScroll.Value + 6;
                                        tbEditDiagram.Text = nearest.ParentObject.bends.ToString();
                                        tbEditDiagram.SelectAll();
                                        tbEditDiagram.Visible = true;
                                        diagramEditLength = false;
                                        diagramEditObject = nearest.ParentObject;
                                    }
                                }
                                else
                                {
                                    // Other parents are handled only for order 1 and order 2. A
                                    // component of any other order gets no inline editor.
                                    if (nearest.ParentObject.order == 1)
                                    {
                                        // At order 1, a TPFD parent uses the same boxes as the
                                        // non-combination layout. Any other parent uses the
                                        // narrower boxes at x 65 to 86 for length and 45 to 56 for
                                        // bends.
                                        if (parentObject is TPFD)
                                        {
                                            if ((x >= 83) && (x <= 103) && (y <= -9) && (y >= -17))
                                            {
                                                if (_system.project.projectSpace.viewSettings.pipeLength)
                                                {
                                                    tbEditDiagram.Left = nearest.X - pCanvas.HorizontalScroll.Value - 103;
                                                    tbEditDiagram.Top = nearest.Y - pCanvas.VerticalScroll.Value + 9;
                                                    tbEditDiagram.Text = _project.projectRegion.formatPipeLength(nearest.ParentObject.pipeLength, false);
                                                    tbEditDiagram.SelectAll();
                                                    tbEditDiagram.Visible = true;
                                                    diagramEditLength = true;
                                                    diagramEditObject = nearest.ParentObject;
                                                }
                                            }
                                            else if ((x >= 60) && (x <= 72) && (y <= -9) && (y >= -17) && _system.project.projectSpace.viewSettings.bends)
                                            {
                                                tbEditDiagram.Left = nearest.X - pCanvas.HorizontalScroll.Value - 72;
                                                tbEditDiagram.Top = nearest.Y - pCanvas.VerticalScroll.Value + 9;
                                                tbEditDiagram.Text = nearest.ParentObject.bends.ToString();
                                                tbEditDiagram.SelectAll();
                                                tbEditDiagram.Visible = true;
                                                diagramEditLength = false;
                                                diagramEditObject = nearest.ParentObject;
                                            }
                                        }
                                        else
                                        {
                                            if ((x >= 65) && (x <= 86) && (y <= -9) && (y >= -17))
                                            {
                                                if (_system.project.projectSpace.viewSettings.pipeLength)
                                                {
                                                    tbEditDiagram.Left = nearest.X - pCanvas.HorizontalScroll.Value - 86;
                                                    tbEditDiagram.Top = nearest.Y - pCanvas.VerticalScroll.Value + 9;
                                                    tbEditDiagram.Text = _project.projectRegion.formatPipeLength(nearest.ParentObject.pipeLength, false);
                                                    tbEditDiagram.SelectAll();
                                                    tbEditDiagram.Visible = true;
                                                    diagramEditLength = true;
                                                    diagramEditObject = nearest.ParentObject;
                                                }
                                            }
                                            else if ((x >= 45) && (x <= 56) && (y <= -9) && (y >= -17) && _system.project.projectSpace.viewSettings.bends)
                                            {
                                                tbEditDiagram.Left = nearest.X - pCanvas.HorizontalScroll.Value - 56;
                                                tbEditDiagram.Top = nearest.Y - pCanvas.VerticalScroll.Value + 9;
                                                tbEditDiagram.Text = nearest.ParentObject.bends.ToString();
                                                tbEditDiagram.SelectAll();
                                                tbEditDiagram.Visible = true;
                                                diagramEditLength = false;
                                                diagramEditObject = nearest.ParentObject;
                                            }
                                        }
                                    }
                                    else if (nearest.ParentObject.order == 2)
                                    {
                                        // Order 2 uses the length box at x 76 to 96 and the bends
                                        // box at x 56 to 67.
                                        if ((x >= 76) && (x <= 96) && (y <= -9) && (y >= -17))
                                        {
                                            // A TTerminator never gets the length editor. Because
                                            // the bends box is tested only outside the length box,
                                            // a terminator can still get the bends editor.
                                            if (!(nearest.ParentObject is TTerminator) && _system.project.projectSpace.viewSettings.pipeLength)
                                            {
                                                tbEditDiagram.Left = nearest.X - pCanvas.HorizontalScroll.Value - 96;
                                                tbEditDiagram.Top = nearest.Y - pCanvas.VerticalScroll.Value + 9;
                                                tbEditDiagram.Text = _project.projectRegion.formatPipeLength(nearest.ParentObject.pipeLength, false);
                                                tbEditDiagram.SelectAll();
                                                tbEditDiagram.Visible = true;
                                                diagramEditLength = true;
                                                diagramEditObject = nearest.ParentObject;
                                            }
                                        }
                                        else if ((x >= 56) && (x <= 67) && (y <= -9) && (y >= -17) && _system.project.projectSpace.viewSettings.bends)
                                        {
                                            tbEditDiagram.Left = nearest.X - pCanvas.HorizontalScroll.Value - 67;
                                            tbEditDiagram.Top = nearest.Y - pCanvas.VerticalScroll.Value + 9;
                                            tbEditDiagram.Text = nearest.ParentObject.bends.ToString();
                                            tbEditDiagram.SelectAll();
                                            tbEditDiagram.Visible = true;
                                            diagramEditLength = false;
                                            diagramEditObject = nearest.ParentObject;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // The canvas is repainted only when the selection may have changed. Opening the
                // textbox needs no repaint because the textbox is a control of its own.
                if (redraw)
                {
                    pCanvas.Invalidate();
                }
            }
            else if (e.Button == MouseButtons.Right)
            {
                // A right click on a component gives the shared context menu to that component and
                // stores it in the menu's Tag, so the menu's handlers can find their target. The
                // menu is shown 26 pixels below the click, converted to screen coordinates. A
                // right click on empty space shows no menu.
                TDrawingComponent2 selected = componentAtXY(e.X, e.Y);
                if (selected != null)
                {
                    selected.mnuRightClick = mnuRightClick;
                    selected.mnuRightClick.Tag = selected;
                    selected.mnuRightClick.Show(this.PointToScreen(new Point(e.X, e.Y + 26)));
                }
            }

            ((frmMain)((frmProject)this.ParentForm).ParentForm).showPalette(this, false);
        }
        /// <summary>
        /// Empty handler. Mouse-up does nothing here.
        /// </summary>
        private void TCanvas_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void TCanvas_MouseDown(object sender, MouseEventArgs e)
        {
            // The drag candidate is cleared on every press, so it never survives from an earlier
            // press or a press on a component that cannot be dragged.
            dragComponent = null;
            if (e.Button == MouseButtons.Left)
            {
                TDrawingComponent2 pressed = componentAtXY(e.X, e.Y);
                // Only a TIndoor pressed with the left button becomes a drag candidate, and its
                // press location is recorded as the drag start. Free-end remote controllers can be
                // selected but not dragged.
                if (pressed != null && pressed.ParentObject is TIndoor)
                {
                    dragComponent = pressed;
                    dragStart = e.Location;
                }
            }
        }

        /// <summary>
        /// Returns false only after the limit message has been shown. The system's own pipe
        /// lengths are measured against the limit of its current outdoor model; a system with no
        /// indoor unit after a first branch passes the check.
        /// </summary>
        private bool checkSingleMaxLengthIsLessThanMaxLengthAfterFirstBranch()
        {
            // The limit comes from peltetixData for the system's current outdoor model and the
            // project's superLinkVersion. After the outdoor dialog has run, this is the newly
            // chosen model.
            Single maxFirstBranchToIDULength = _system.project.projectSpace.peltetixData.getOutdoorMaxFirstBranchToIDU(_system.ouModel, _system.project.superLinkVersion);
            bool end = false;
            // getFurthestLengthAfterFirstBranch sets end through ref. The length is compared with
            // the limit only when end comes back true; otherwise the check passes.
            Single mainBranchLength = _system.getFurthestLengthAfterFirstBranch(-1, 0, false, ref end);
            if (end && mainBranchLength > maxFirstBranchToIDULength)
            {
                // The message takes the limit, formatted with units, as its argument.
                _project.projectSpace.translator.translateDialog(112, 97, MessageBoxButtons.OK, MessageBoxIcon.Hand, _system.project.projectRegion.formatPipeLength(maxFirstBranchToIDULength, true));
                return false;
            }
            return true;
        }

        private void outdoorDoubleClick()
        {
            using (frmOutdoorUnit frm = new frmOutdoorUnit())
            {
                frm.canvas = this;

                // The address, superlink and three-pipe state are copied before the dialog runs,
                // so the code can afterwards tell which of them the dialog changed.
                int savedOuAddress = _system.ouAddress;
                int savedSuperLink = _system.superlink;

                frm.system = _system;

                bool savedSystemIsThreePipeState = _system.threePipe;

                DialogResult result = frm.ShowDialog();
                // The outdoor dialog has already applied its changes on OK, so a first-branch
                // length past the new model's limit is shown as a warning and the changes are
                // followed through. Both branches rebuild the diagram.
                if (result == DialogResult.OK)
                {
                    // The check's result is ignored. It only warns, and the steps below still run.
                    checkSingleMaxLengthIsLessThanMaxLengthAfterFirstBranch();
                    // Automatic piping is switched off before the rebuild, so the rebuild uses the
                    // current layout.
                    _system.autoPiping = false;
                    reBuild(false, -1);

                    frmProject parentForm = (frmProject)this.ParentForm;

                    // A change between two-pipe and three-pipe mode reinitializes component
                    // selection on the project form.
                    if (frm.system.threePipe != savedSystemIsThreePipeState)
                    {
                        parentForm.initComponentSelection();
                    }

                    // The system info panel is invalidated once for each ucSystemInfo child found,
                    // so that child repaints with the new outdoor data.
                    for (int x = 0; x < parentForm.scSystemInfo.Panel1.Controls.Count; x++)
                    {
                        if (parentForm.scSystemInfo.Panel1.Controls[x] is ucSystemInfo)
                        {
                            parentForm.scSystemInfo.Panel1.Invalidate();
                        }
                    }

                    lbTitle.Text = _project.projectSpace.translator.getString(126) + ":- " + _system.systemName;

                    // A change of outdoor address or superlink reinitializes the whole project and
                    // enumerates its systems again on the main form, since other systems may show
                    // these values.
                    if (savedOuAddress != _system.ouAddress || savedSuperLink != _system.superlink)
                    {
                        _parentForm.initalizeProject(_system.project);
                        ((frmMain)_parentForm.ParentForm).enumSystems(_system.project);
                    }
                }
                else
                {
                    reBuild(false, -1);
                }
            }
        }

        /// <summary>
        /// Opens the details dialog for one HRV. A snapshot is taken and the diagram rebuilt only
        /// when the dialog returns OK; cancelling leaves the diagram as it was.
        /// </summary>
        public void HRV_Clicked(HRV hrv)
        {
            using (Melvirix.Forms.TfrmHRV_Details frm = new Melvirix.Forms.TfrmHRV_Details())
            {
                frm.Init(_project, _system, hrv);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    _system.createSnapshot(true);
                    reBuild(false, -1);
                }
            }
        }

        private void TCanvas_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // The click is converted to content coordinates, so the outdoor area is tested against
            // its place in the diagram and not against its place in the visible window.
            Point clickLocation = new Point(e.X + pCanvas.HorizontalScroll.Value, e.Y + pCanvas.VerticalScroll.Value);
            // Any double click in the content region x < 470, y < 190 opens the outdoor dialog.
            // Nothing else in that region can be double-clicked.
            if (clickLocation.X < 470 && clickLocation.Y < 190)
            {
                // double clicked on outdoor
                this.outdoorDoubleClick();
            }
            else
            {
                // double clicked elsewhere
                // Lookup order is HRV hotspot first, then component, then pipe. Only the first hit
                // is handled.
                TCanvas.HRV_HotSpot hotSpot = this.hrvHotspotAtXY(e.X, e.Y);
                // The lookups below receive client coordinates (e.X, e.Y), not the scroll-adjusted
                // point.
                if (hotSpot != null)
                {
                    this.HRV_Clicked(hotSpot.HRVUnit);
                }
                else
                {
                    TDrawingComponent2 component = this.componentAtXY(e.X, e.Y);
                    if (component != null)
                    {
                        this.TDrawingComponent_DoubleClick(component, e);
                    }
                    else
                    {
                        TPipingComponent2 pipe = this.pipeAtXY(e.X, e.Y);
                        if (pipe != null)
                        {
                            this.TDrawingPipe_DoubleClick(pipe, e);
                        }
                    }
                }
            }
        }

        private void mnuDragDrop_Opening(object sender, CancelEventArgs e)
        {

        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void setIndoorUnitHeightsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // With an empty selection, the menu item does nothing and no dialog opens.
            if (selection.Count > 0)
            {
                using (frmIDUHeights frm = new frmIDUHeights())
                {
                    frm._project = _project;
                    frm._system = _system;
                    frm._selection = selection;
                    frm.canvas = this;
                    
                    // The dialog's caption, radio buttons and buttons are filled from translator
                    // strings, and the unit label from the region's length unit.
                    frm.Text = _project.projectSpace.translator.getString(647);
                    frm.rdoAboveOU.Text = _project.projectSpace.translator.getString(22);
                    frm.rdoBelowOU.Text = _project.projectSpace.translator.getString(23);
                    frm.lbMeters.Text = _system.project.projectRegion.lengthUnit;
                    frm.btnOk.Text = _project.projectSpace.translator.getString(2);
                    frm.btnCancel.Text = _project.projectSpace.translator.getString(3);

                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        // First pass: every selected indoor unit is checked against the allowance
                        // for the entered height. The first unit that fails shows the limit and
                        // returns, so no unit is changed and no snapshot is taken.
                        for (int x = 0; x < selection.Count; x++)
                        {
                            if (selection[x] is TDrawingComponent2)
                            {
                                TDrawingComponent2 drawingComponent = (TDrawingComponent2)selection[x];
                                if (drawingComponent.ParentObject is TIndoor)
                                {
                                    TIndoor indoorUnit = (TIndoor)drawingComponent.ParentObject;
                                    // The height typed in the dialog is parsed with
                                    // Convert.ToSingle and converted to storage units by
                                    // saveLength. It is then passed to IsHighheadConditionMethod
                                    // with the unit's id and the above-outdoor choice. That result
                                    // selects which total pipe allowance applies for the outdoor
                                    // model and superLinkVersion.
                                    float pipeAllowance = _system.project.projectSpace.peltetixData.getOutdoorTotalPipeAllowance(_system.ouModel, _system.project.superLinkVersion, _system.IsHighheadConditionMethod(indoorUnit.id, _project.projectRegion.saveLength(System.Convert.ToSingle(frm.tbMeters.Text)), frm.rdoAboveOU.Checked, ""));
                                    // The unit's total pipe run is taken from its own pipeLength
                                    // and id, and is compared against the allowance in this case.
                                    float totalPipeRun = _system.getTotalPipeRun(indoorUnit.pipeLength, indoorUnit.id);
                                    if (totalPipeRun > pipeAllowance)
                                    {
                                        _project.projectSpace.translator.translateDialog(453, 40, MessageBoxButtons.OK, MessageBoxIcon.Hand, _system.project.projectRegion.formatPipeLength(pipeAllowance, true));
                                        return;
                                    }
                                }
                            }
                        }

                        // Second pass: the check has passed for all units, so the same
                        // above-outdoor flag and stored height are applied to every selected
                        // indoor unit. Selected components of other kinds are skipped.
                        for (int x = 0; x < selection.Count; x++)
                        {
                            if (selection[x] is TDrawingComponent2)
                            {
                                TDrawingComponent2 drawingComponent = (TDrawingComponent2)selection[x];
                                if (drawingComponent.ParentObject is TIndoor)
                                {
                                    TIndoor indoorUnit = (TIndoor)drawingComponent.ParentObject;
                                    indoorUnit.aboveOutdoor = frm.rdoAboveOU.Checked;
                                    indoorUnit.height = _project.projectRegion.saveLength(System.Convert.ToSingle(frm.tbMeters.Text));
                                }
                            }
                        }

                        // One snapshot covers the whole batch of height changes, and it is taken
                        // before the diagram is rebuilt.
                        _system.createSnapshot(true);
                        reBuild(false, -1);
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The designer's components container is disposed only on an explicit dispose, not
            // when called from a finalizer. Base cleanup always runs afterwards.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
