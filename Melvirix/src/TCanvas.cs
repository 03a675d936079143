/*
 * Draws one system's pipework as an editable diagram inside a project window, and turns mouse,
 * menu and drag-and-drop actions into changes of that system. reBuild walks
 * _system.pipingComponents through parent ids and child order, starting from the component on the
 * outdoor unit, and fills compList and pipeList on a 150 by 75 grid. pCanvas_Paint draws those
 * lists shifted by the scroll position. Hit tests, the inline length and bend editor, the delete
 * and insert-branch menus and palette drops all read those lists and write back into
 * pipingComponents. Most changes are followed by _system.createSnapshot(true) and reBuild, so the
 * lists match the system again before the next hit test.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Melvirix
{
    public partial class TCanvas : UserControl
    {
        /// <summary>
        /// Replaces tmp with a new free end that takes tmp's parent, order and system but not its
        /// pipe length or bends, then removes every component below tmp. Indoor units below go back
        /// to the palette when backToPalette is set. Otherwise their palette rows are deleted, the
        /// rows sharing a deleted row's Order get its saved values, and the group head's unit is
        /// recalculated. No snapshot is taken and nothing is rebuilt here; mnuDelete_Click does
        /// both after calling it.
        /// </summary>
        public void deleteBoth(TPipingObject tmp, bool backToPalette)
        {
            ArrayList dsc = new ArrayList();
            ArrayList removeCList = new ArrayList();
            // The downstream list is taken while tmp is still in pipingComponents; includeStart
            // false leaves tmp itself out, as tmp is removed by reference just below.
            getDownStreamFromClone(tmp, dsc, false);
            TFreeEnd newFreeEnd = new TFreeEnd();
            newFreeEnd.id = _system.getNextAvailableComponentID();
            newFreeEnd.parent = tmp.parent;
            newFreeEnd.order = tmp.order;
            newFreeEnd.system = tmp.system;
            // The free end takes tmp's parent and order, so getChildren, which sorts by order,
            // draws it where tmp was, even though it is added at the end of the list.
            _system.pipingComponents.Add(newFreeEnd);
            _system.pipingComponents.Remove(tmp);
            // Each downstream component is removed; an indoor unit first has its palette entry
            // dealt with. Components are removed by reference here and again by id in the pass
            // after this loop.
            for (int i = 0; i < dsc.Count; i++)
            {
                if (dsc[i] is TIndoor)
                {
                    if (backToPalette)
                    {
                        // getCurrentFromID finds the unit's drawn component by id; compList still
                        // holds the layout from before this delete, because no reBuild has run
                        // yet.
                        _paletteForm.AddItemToPallete(getCurrentFromID((TPipingObject)dsc[i]));
                    }
                    else
                    {
                        // Without the palette, the unit's palette row is found by matching the
                        // unit's paletteID with the row's ID, skipping rows already in the Deleted
                        // state, and is deleted outright.
                        for (int j = 0; j < _system.palette.Tables["Palette"].Rows.Count; j++)
                        {
                            DataRow row = _system.palette.Tables["Palette"].Rows[j];
                            if (row.RowState != DataRowState.Deleted && (int)row["ID"] == ((TIndoor)dsc[i]).paletteID)
                            {
                                // For a row of the indoor RowType, its capacities, fan speed and
                                // room name are saved so they can be written into the rows left
                                // with the same Order once this row is deleted.
                                float tcC = 0;
                                float shC = 0;
                                float tcH = 0;
                                string fan = "";
                                string rname = "";
                                bool isCassette = false;
                                long order = 0;
                                if ((int)row["RowType"] == (int)TComponentType.indoor)
                                {
                                    isCassette = true;
                                    order = (long)row["Order"];
                                    // A null or empty capacity counts as 0; any other text goes
                                    // through Convert.ToSingle, so 9.0 gives 9 and empty text
                                    // gives 0.
                                    if (row["TCCooling"] == DBNull.Value)
                                    {
                                        tcC = 0;
                                    }
                                    else if ((string)row["TCCooling"] == "")
                                    {
                                        tcC = 0;
                                    }
                                    else
                                    {
                                        tcC = Convert.ToSingle((string)row["TCCooling"]);
                                    }

                                    if (row["SHCCooling"] == DBNull.Value)
                                    {
                                        shC = 0;
                                    }
                                    else if ((string)row["SHCCooling"] == "")
                                    {
                                        shC = 0;
                                    }
                                    else
                                    {
                                        shC = Convert.ToSingle((string)row["SHCCooling"]);
                                    }

                                    if (row["TCHeating"] == DBNull.Value)
                                    {
                                        tcH = 0;
                                    }
                                    else if ((string)row["TCHeating"] == "")
                                    {
                                        tcH = 0;
                                    }
                                    else
                                    {
                                        tcH = Convert.ToSingle((string)row["TCHeating"]);
                                    }

                                    // With no fan speed stored, translator string 28 is used in
                                    // its place.
                                    if (row["FanSpeed"] == DBNull.Value)
                                    {
                                        fan = project.projectSpace.translator.getString(28);
                                    }
                                    else
                                    {
                                        fan = (string)row["FanSpeed"];
                                    }

                                    // A null room name is saved as empty text.
                                    if (row["RoomName"] == DBNull.Value)
                                    {
                                        rname = "";
                                    }
                                    else
                                    {
                                        rname = (string)row["RoomName"];
                                    }

                                }
                                // Delete marks a row the table already holds as Deleted instead of
                                // removing it, which is why every loop over the palette table here
                                // tests RowState.
                                row.Delete();
                                // Masters are nominated and quantities reset right after the row
                                // goes, before the saved values are copied to the remaining rows.
                                _system.nominateMastersForOrphanedSlaves();
                                _system.resetMasterQty();
                                // Only the indoor RowType case sets isCassette; the saved values
                                // then go into every live row with the same Order.
                                if (isCassette)
                                {
                                    if (isCassette)
                                    {
                                        for (int k = 0; k < _system.palette.Tables["Palette"].Rows.Count; k++)
                                        {
                                            DataRow cass = _system.palette.Tables["Palette"].Rows[k];
                                            if (cass.RowState != DataRowState.Deleted && (long)cass["Order"] == order)
                                            {
                                                // BeginEdit and EndEdit make the five assignments
                                                // one edit of the row.
                                                cass.BeginEdit();
                                                cass["TCCooling"] = tcC;
                                                cass["SHCCooling"] = shC;
                                                cass["TCHeating"] = tcH;
                                                cass["FanSpeed"] = fan;
                                                cass["RoomName"] = rname;
                                                cass.EndEdit();
                                            }
                                        }
                                    }
                                }

                                // The group head is the row whose Order is the deleted row's Order
                                // rounded down to a thousand: Order 3005 gives DivRem quotient 3
                                // and remainder 5, so the head is the row with Order 3000. For a
                                // row of another type, order stays 0 and the head searched for has
                                // Order 0.
                                long remainder;
                                long oGroup = Math.DivRem(order, 1000, out remainder);
                                oGroup *= 1000;
                                for (int k = 0; k < _system.palette.Tables["Palette"].Rows.Count; k++)
                                {
                                    DataRow cass = _system.palette.Tables["Palette"].Rows[k];
                                    if (cass.RowState != DataRowState.Deleted && (long)cass["Order"] == oGroup)
                                    {
                                        // The first indoor unit on the diagram made from the head
                                        // row gets its required capacities shared out again from
                                        // the head's totals; with no such unit nothing is
                                        // recalculated.
                                        for (int l = 0; l < _system.pipingComponents.Count; l++)
                                        {
                                            if (_system.pipingComponents[l] is TIndoor)
                                            {
                                                TIndoor iu = (TIndoor)_system.pipingComponents[l];
                                                if (iu.paletteID == (int)cass["ID"])
                                                {
                                                    recalcRequirements(iu, cass);
                                                    goto CASS_FOUND;
                                                }
                                            }
                                        }
                                        goto CASS_FOUND;
                                    }
                                }
                                // Once the unit's own row is handled the palette search ends.
                                // Whether a head was found or not, control goes on to CASS_FOUND.
                                break;
                            }
                        }
                    }
                // Every path above reaches this point, so an indoor unit is removed whether it
                // went to the palette, had its row deleted or had no palette row at all.
                CASS_FOUND:
                    _system.pipingComponents.Remove((TPipingObject)dsc[i]);
                    // The ids are collected for the second pass by id below.
                    removeCList.Add(((TPipingObject)dsc[i]).id);
                }
                else
                {
                    _system.pipingComponents.Remove((TPipingObject)dsc[i]);
                    removeCList.Add(((TPipingObject)dsc[i]).id);
                }
            }

            // Second pass by id: for each removed id, the first entry still in pipingComponents
            // with that id is removed too, for example an object that is not the same instance as
            // the one in dsc.
            for (int i = 0; i < removeCList.Count; i++)
            {
                for (int j = 0; j < _system.pipingComponents.Count; j++)
                {
                    if (((TPipingObject)_system.pipingComponents[j]).id == (int)removeCList[i])
                    {
                        _system.pipingComponents.RemoveAt(j);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Fills the context menu for the component it was opened on: its translated texts, a
        /// delete text that depends on the component's kind, and which items are enabled.
        /// </summary>
        private void mnuRightClick_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.mnuInsertBranch.Text = _project.projectSpace.translator.getString(160);
            this.setIndoorUnitHeightsToolStripMenuItem.Text = _project.projectSpace.translator.getString(647);
            this.mnuSelectDownstream.Text = _project.projectSpace.translator.getString(TranslatorKeys.SelectAllDownstream);
            // Setting indoor unit heights is offered only when the first selected component is an
            // indoor unit; the right-clicked component does not decide it.
            setIndoorUnitHeightsToolStripMenuItem.Enabled = false;
            if (selection.Count > 0)
            {
                if (selection[0] is TDrawingComponent2)
                {
                    if(((TDrawingComponent2)selection[0]).ParentObject is TIndoor)
                    {
                        setIndoorUnitHeightsToolStripMenuItem.Enabled = true;
                    }
                }
            }
            // mnuRightClick.Tag must hold the TDrawingComponent2 the menu was opened on; it is
            // cast without a null test. mnuDelete_Click, mnuInsertBranch_Click and
            // mnuSelectDownstream_Click read the same Tag.
            TDrawingComponent2 dwComponent = (TDrawingComponent2)mnuRightClick.Tag;
            // The first type test that matches picks the delete text; a kind not listed gets
            // string 151.
            if (dwComponent.ParentObject is TIndoor)
            {
                mnuDelete.Text = _project.projectSpace.translator.getString(144);
            }
            else if (dwComponent.ParentObject is TBranch)
            {
                mnuDelete.Text = _project.projectSpace.translator.getString(145);
            }
            else if (dwComponent.ParentObject is THeader)
            {
                mnuDelete.Text = _project.projectSpace.translator.getString(146);
            }
            else if (dwComponent.ParentObject is TMultiPFD)
            {
                mnuDelete.Text = _project.projectSpace.translator.getString(147);
            }
            else if (dwComponent.ParentObject is TPFD)
            {
                mnuDelete.Text = _project.projectSpace.translator.getString(148);
            }
            else if (dwComponent.ParentObject is TRemoteController)
            {
                mnuDelete.Text = _project.projectSpace.translator.getString(149);
            }
            else if (dwComponent.ParentObject is TTerminator)
            {
                mnuDelete.Text = _project.projectSpace.translator.getString(150);
            }
            else
            {
                mnuDelete.Text = _project.projectSpace.translator.getString(151);
            }

            // A branch cannot be inserted under a header: the item is disabled when the component
            // is marked downstreamOfHeader.
            if (!dwComponent.ParentObject.downstreamOfHeader)
            {
                mnuInsertBranch.Enabled = true;
            }
            else
            {
                mnuInsertBranch.Enabled = false;
            }
        }

        private void TCanvas_PaddingChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Flashes each zero-length pipe by swapping its pen between red and black on every tick.
        /// The pipes are drawn straight through pnlG instead of invalidating the panel, so only
        /// pipes are redrawn and labels and components are left as they were. reBuild turns the
        /// timer on only while some pipe has zero length.
        /// </summary>
        private void tmrBlink_Tick(object sender, EventArgs e)
        {
            for (int i = 0; i < pipeList.Count; i++)
            {
                if (pipeList[i] is TPipingComponent2)
                {
                    TPipingComponent2 curPipe = (TPipingComponent2)pipeList[i];
                    if (curPipe.zeroLength)
                    {
                        if (curPipe.p.Color == Color.Red)
                        {
                            curPipe.p.Color = Color.Black;
                        }
                        else
                        {
                            curPipe.p.Color = Color.Red;
                        }
                    }
                    // Every pipe is redrawn on each tick, including pipes whose colour did not
                    // change.
                    paintPipe(curPipe, pnlG);
                }
            }
        }

        /// <summary>
        /// Replaces the selection with the indoor units below the right-clicked component, plus the
        /// component itself when it is an indoor unit, and repaints.
        /// </summary>
        private void mnuSelectDownstream_Click(object sender, EventArgs e)
        {
            TDrawingComponent2 dwComponent = (TDrawingComponent2)mnuRightClick.Tag;
            selection.Clear();
            selectDownStreamFrom(dwComponent.ParentObject, selection);
            redrawCanvas();
        }

        /// <summary>
        /// Adds the drawn components of the indoor units below currentObject to objectList, marking
        /// them selected, depth first. The start object counts only on the outer call, which is
        /// recognised by objectList being empty. A component that is not on the diagram makes
        /// getCurrentFromID return null; the exception that follows is caught and its message
        /// shown, and the units found so far stay selected.
        /// </summary>
        private void selectDownStreamFrom(TPipingObject currentObject, ArrayList objectList)
        {
            if (objectList.Count == 0)
            {
                TDrawingComponent2 dwComponent = getCurrentFromID(currentObject);
                if (dwComponent.ParentObject is TIndoor)
                {
                    dwComponent.Selected = true;
                    objectList.Add(dwComponent);
                }
            }

            try
            {
                // Free ends and indoor units end a path; only other components are searched for
                // children, by comparing every component's parent with the current id.
                if (!(currentObject is TFreeEnd) && !(currentObject is TIndoor))
                {
                    for (int x = 0; x < _system.pipingComponents.Count; x++)
                    {
                        // Children are visited in pipingComponents order, not by their order
                        // field, so the selection list follows the list's order.
                        TPipingObject tmp = _system.pipingComponents[x] as TPipingObject;
                        if (tmp.parent == currentObject.id)
                        {
                            TDrawingComponent2 dwComponent = getCurrentFromID(tmp);
                            if (dwComponent.ParentObject is TIndoor)
                            {
                                dwComponent.Selected = true;
                                objectList.Add(dwComponent);
                            }
                            selectDownStreamFrom(tmp, objectList);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
            }

        }

        /// <summary>
        /// While autoScrollDir names a direction, each tick moves the panel one step that way, but
        /// only while the cursor is inside this control's client area.
        /// </summary>
        private void tmrScroll_Tick(object sender, EventArgs e)
        {
            Point mPos = this.PointToClient(Cursor.Position);

            // The nested tests leave the tick at once when the cursor is left of, right of, above
            // or below the client rectangle; the edges count as inside.
            if (mPos.X >= this.ClientRectangle.Left)
            {
                if (this.PointToClient(Cursor.Position).X <=
                    this.ClientRectangle.Left + this.ClientRectangle.Width)
                {
                    if (this.PointToClient(Cursor.Position).Y >= this.ClientRectangle.Top)
                    {
                        if (this.PointToClient(Cursor.Position).Y <=
                            this.ClientRectangle.Top + this.ClientRectangle.Height)
                        {
                        }
                        else
                        {
                            return;
                        }
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    return;
                }
            }
            else
            {
                return;
            }

            // One step is a three-hundredth of the scroll range in integer division: a Maximum of
            // 3000 gives 10 pixels, and a Maximum under 300 gives 0, so nothing moves.
            pCanvas.HorizontalScroll.SmallChange = pCanvas.HorizontalScroll.Maximum / 300;
            pCanvas.VerticalScroll.SmallChange = pCanvas.VerticalScroll.Maximum / 300;

            try
            {
                // AutoScrollPosition is set from the positive scroll bar Values plus or minus one
                // step, and the diagonal directions move both axes. An unknown direction does
                // nothing, and any exception while scrolling is dropped, so the timer keeps
                // running.
                switch (autoScrollDir)
                {
                    case "RIGHT":
                        pCanvas.AutoScrollPosition = new System.Drawing.Point(
                            pCanvas.HorizontalScroll.Value + pCanvas.HorizontalScroll.SmallChange, pCanvas.VerticalScroll.Value);
                        break;
                    case "LEFT":
                        pCanvas.AutoScrollPosition = new System.Drawing.Point(
                            pCanvas.HorizontalScroll.Value - pCanvas.HorizontalScroll.SmallChange, pCanvas.VerticalScroll.Value);
                        break;
                    case "UP":
                        pCanvas.AutoScrollPosition = new System.Drawing.Point(
                            pCanvas.HorizontalScroll.Value, pCanvas.VerticalScroll.Value - pCanvas.VerticalScroll.SmallChange);
                        break;
                    case "DOWN":
                        pCanvas.AutoScrollPosition = new System.Drawing.Point(
                            pCanvas.HorizontalScroll.Value, pCanvas.VerticalScroll.Value + pCanvas.VerticalScroll.SmallChange);
                        break;
                    case "DOWNLEFT":
                        pCanvas.AutoScrollPosition = new System.Drawing.Point(
                            pCanvas.HorizontalScroll.Value - pCanvas.HorizontalScroll.SmallChange, pCanvas.VerticalScroll.Value + pCanvas.VerticalScroll.SmallChange);
                        break;
                    case "UPLEFT":
                        pCanvas.AutoScrollPosition = new System.Drawing.Point(
                            pCanvas.HorizontalScroll.Value - pCanvas.HorizontalScroll.SmallChange, pCanvas.VerticalScroll.Value - pCanvas.VerticalScroll.SmallChange);
                        break;
                    case "DOWNRIGHT":
                        pCanvas.AutoScrollPosition = new System.Drawing.Point(
                            pCanvas.HorizontalScroll.Value + pCanvas.HorizontalScroll.SmallChange, pCanvas.VerticalScroll.Value + pCanvas.VerticalScroll.SmallChange);
                        break;
                    case "UPRIGHT":
                        pCanvas.AutoScrollPosition = new System.Drawing.Point(
                            pCanvas.HorizontalScroll.Value + pCanvas.HorizontalScroll.SmallChange, pCanvas.VerticalScroll.Value - pCanvas.VerticalScroll.SmallChange);
                        break;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Moving with the left button held from an indoor unit (TCanvas_MouseDown) drags it to the
        /// palette: the whole selection when the unit is one of several selected, else the unit.
        /// Once dropped, the palette is shown again with the units that came back.
        /// </summary>
        private void TCanvas_MouseMove(object sender, MouseEventArgs e)
        {
            // Nothing happens unless MouseDown left a drag candidate and the left button is still
            // down.
            if (dragComponent == null || e.Button != MouseButtons.Left)
            {
                return;
            }
            // The drag waits until the pointer leaves the system drag rectangle around dragStart:
            // with a 4 by 4 rectangle, a move of 3 pixels both ways starts nothing, while 4 pixels
            // either way starts the drag.
            Size dragSize = SystemInformation.DragSize;
            if (Math.Abs(e.X - dragStart.X) < dragSize.Width && Math.Abs(e.Y - dragStart.Y) < dragSize.Height)
            {
                return;
            }
            TDrawingComponent2 dragged = dragComponent;
            // The candidate is cleared before DoDragDrop, which runs the whole drag and returns
            // only after the drop, so later moves with the button down do not start a second drag.
            dragComponent = null;
            DragDropEffects done;
            // A copy of the selection list is dragged when the unit is one of several selected.
            // This canvas's DragOver refuses both an ArrayList and a single component, so they can
            // only be dropped elsewhere.
            if (selection.Count > 1 && selection.Contains(dragged))
            {
                done = this.DoDragDrop(new ArrayList(selection), DragDropEffects.Copy | DragDropEffects.Move);
            }
            else
            {
                done = this.DoDragDrop(dragged, DragDropEffects.Copy | DragDropEffects.Move);
            }
            // Any effect other than None means a drop happened; the canvas is made active again,
            // which also shows the palette for this system.
            if (done != DragDropEffects.None)
            {
                activateWindow();
            }
        }

        private void TCanvas_DoubleClick(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Finds the pipe whose box holds a client point, after adding the scroll values to get
        /// diagram coordinates. The main pipe's box (parent -1) spans from the outdoor unit to the
        /// first component, so it is tried only when no other pipe's box holds the point. Box edges
        /// count as inside; the result is null when no box matches.
        /// </summary>
        private TPipingComponent2 pipeAtXY(int X, int Y)
        {
            Point mPoint = new Point(X + pCanvas.HorizontalScroll.Value,
                Y + pCanvas.VerticalScroll.Value);
            TPipingComponent2 foundPipe = null;
            for (int x = 0; x < pipeList.Count; x++)
            {
                TPipingComponent2 pipeCurrent = (TPipingComponent2)pipeList[x];
                if (pipeCurrent.ObjectRef.parent != -1)
                {
                    if ((mPoint.X >= pipeCurrent.Left) &&
                        (mPoint.X <= pipeCurrent.Left + pipeCurrent.Width) &&
                        (mPoint.Y >= pipeCurrent.Top) &&
                        (mPoint.Y <= pipeCurrent.Top + pipeCurrent.Height))
                    {
                        foundPipe = pipeCurrent;
                        break;
                    }
                }
            }
            if (foundPipe == null)
            {
                for (int x = 0; x < pipeList.Count; x++)
                {
                    TPipingComponent2 pipeCurrent = (TPipingComponent2)pipeList[x];
                    if (pipeCurrent.ObjectRef.parent == -1)
                    {
                        if ((mPoint.X >= pipeCurrent.Left) &&
                            (mPoint.X <= pipeCurrent.Left + pipeCurrent.Width) &&
                            (mPoint.Y >= pipeCurrent.Top) &&
                            (mPoint.Y <= pipeCurrent.Top + pipeCurrent.Height))
                        {
                            foundPipe = pipeCurrent;
                            break;
                        }
                    }
                }
            }
            return foundPipe;
        }

        /// <summary>
        /// Finds the nearest component to the right of the point within SAF_E_HEIGHT above or below
        /// it. 999 marks that nothing has been found yet, so the first candidate is always taken,
        /// and after that a smaller gap wins. A point at X 100 with components at X 250 and 400 in
        /// the band gives the one at 250, gap 150; a component at the point's own X or left of it
        /// is never chosen.
        /// </summary>
        private TDrawingComponent2 nearestComponentAtXY(int X, int Y)
        {
            int closestDistance = 999;
            Point mPoint = new Point(X + pCanvas.HorizontalScroll.Value,
                Y + pCanvas.VerticalScroll.Value);
            TDrawingComponent2 foundComponent = null;
            for (int x = 0; x < compList.Count; x++)
            {
                TDrawingComponent2 dwComponent = (TDrawingComponent2)compList[x];
                if ((mPoint.X < dwComponent.X) &&
                    (mPoint.Y >= dwComponent.Y - SAF_E_HEIGHT) &&
                    (mPoint.Y <= dwComponent.Y + SAF_E_HEIGHT))
                {
                    if (closestDistance == 999 || ((dwComponent.X - mPoint.X) < closestDistance))
                    {
                        foundComponent = dwComponent;
                        closestDistance = (dwComponent.X - mPoint.X);
                    }
                }
            }
            return foundComponent;
        }

        /// <summary>
        /// No scroll offset is added, because paintComponent records the hotspots in client
        /// coordinates, already shifted by AutoScrollPosition, during the last paint. The first
        /// hotspot whose box, edges included, holds the point wins; the result is null when there
        /// is none.
        /// </summary>
        private TCanvas.HRV_HotSpot hrvHotspotAtXY(int X, int Y)
        {
            TCanvas.HRV_HotSpot foundHotspot = null;
            Point mPoint = new Point(X, Y);
            foreach (TCanvas.HRV_HotSpot nextHotspot in HRV_HotSpots)
            {
                if ((mPoint.X >= nextHotspot.X) &&
                    (mPoint.X <= nextHotspot.X + nextHotspot.Width) &&
                    (mPoint.Y >= nextHotspot.Y) &&
                    (mPoint.Y <= nextHotspot.Y + nextHotspot.Height))
                {
                    foundHotspot = nextHotspot;
                    break;
                }
            }
            return foundHotspot;
        }

        /// <summary>
        /// A component's hit box runs from 10 left of its X to 60 right of it, and SAF_E_HEIGHT
        /// above and below its Y, in diagram coordinates (scroll added). The first match in
        /// compList order wins, so where boxes overlap a unit wins over the controllers laid out
        /// after it.
        /// </summary>
        private TDrawingComponent2 componentAtXY(int X, int Y)
        {
            Point mPoint = new Point(X + pCanvas.HorizontalScroll.Value,
                Y + pCanvas.VerticalScroll.Value);
            TDrawingComponent2 foundComponent = null;
            for (int x = 0; x < compList.Count; x++)
            {
                TDrawingComponent2 dwComponent = (TDrawingComponent2)compList[x];
                if ((mPoint.X >= dwComponent.X - 10) &&
                    (mPoint.X <= dwComponent.X + 60) &&
                    (mPoint.Y >= dwComponent.Y - SAF_E_HEIGHT) &&
                    (mPoint.Y <= dwComponent.Y + SAF_E_HEIGHT))
                {
                    foundComponent = dwComponent;
                    break;
                }
            }
            return foundComponent;
        }

        /// <summary>
        /// Checks the editor's text for diagramEditObject; at the first check that fails it shows a
        /// translated error dialog and returns false. A length is tried against the outdoor unit's
        /// limits: main pipe, outdoor to furthest unit, first branch to unit, and total run. A bend
        /// count must be a non-negative whole number.
        /// </summary>
        private bool isDiagramEditValid()
        {
            if (diagramEditLength)
            {
                // Empty, unreadable and negative text are refused in that order, each with its own
                // message.
                float res = 0;
                if (tbEditDiagram.Text == "")
                {
                    _project.projectSpace.translator.translateDialog(152, 155, System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Error);
                    return false;
                }
                if (!float.TryParse(tbEditDiagram.Text, out res))
                {
                    _project.projectSpace.translator.translateDialog(153, 155, System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Error);
                    return false;
                }
                // Convert.ToSingle reads the text with the same current culture as TryParse, so it
                // cannot throw at this point.
                if (Convert.ToSingle(tbEditDiagram.Text) < 0)
                {
                    _project.projectSpace.translator.translateDialog(154, 155, System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Error);
                    return false;
                }
                // newLength is in the units pipeLength is stored in, produced by the same
                // saveLength conversion that editDiagramSave uses when it stores the value.
                float newLength = _system.project.projectRegion.saveLength(Convert.ToSingle(tbEditDiagram.Text));
                // Only the main pipe (parent -1) is held to the main pipe length, and not for
                // outdoor models that isOutdoorMicro accepts.
                if (diagramEditObject.parent == -1)
                {
                    if(!_system.project.projectSpace.peltetixData.isOutdoorMicro(_system.ouModel))
                    {
                        float maxMainLen = _system.getMainPipeLengthForOU();
                        if (newLength > maxMainLen)
                        {
                            _project.projectSpace.translator.translateDialog(39, 97, System.Windows.Forms.MessageBoxButtons.OK,
                                System.Windows.Forms.MessageBoxIcon.Error, _system.project.projectRegion.formatPipeLength(maxMainLen, true));
                            return false;
                        }
                    }
                }

                float furthestLength = 0;
                float maxTotalLength = _system.project.projectSpace.peltetixData.getOutdoorTotalPipeAllowance(_system.ouModel, _system.project.superLinkVersion, _system.isHighheadCondition);
                float maxOutIn = _system.project.projectSpace.peltetixData.getOutdoorMaxOutdoorToIndoor(_system.ouModel);
                // getFurthestLength is given the edited id and the new length, so the farthest
                // outdoor-to-unit run is measured as if the edit were already made.
                furthestLength = _system.getFurthestLength(diagramEditObject.id, newLength);
                if (furthestLength > maxOutIn)
                {
                    _project.projectSpace.translator.translateDialog(111, 97, System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Error, _system.project.projectRegion.formatPipeLength(maxOutIn, true));
                    return false;
                }

                // The first-branch limit is skipped for micro outdoor units. It applies only when
                // getFurthestLengthAfterFirstBranch reports through hasBranchLength that there is
                // a run after a first branch.
                if (!_system.project.projectSpace.peltetixData.isOutdoorMicro(_system.ouModel))
                {
                    float maxBranchLength = _system.project.projectSpace.peltetixData.getOutdoorMaxFirstBranchToIDU(_system.ouModel, _system.project.superLinkVersion);
                    bool hasBranchLength = false;
                    furthestLength = _system.getFurthestLengthAfterFirstBranch(diagramEditObject.id, newLength, true, ref hasBranchLength);
                    if (hasBranchLength)
                    {
                        if (furthestLength > maxBranchLength)
                        {
                            _project.projectSpace.translator.translateDialog(112, 97, System.Windows.Forms.MessageBoxButtons.OK,
                                System.Windows.Forms.MessageBoxIcon.Error, _system.project.projectRegion.formatPipeLength(maxBranchLength, true));
                            return false;
                        }
                        // For KX6 and KXR6 systems, and for any system on superLinkVersion 2, the
                        // gap between the farthest and nearest unit after the first branch is
                        // checked as well. These dialogs only warn: none of them returns false,
                        // and the method goes on to the total-run check.
                        if (_system.systemType() == "KX6" || _system.systemType() == "KXR6" || _system.project.superLinkVersion == 2)
                        {
                            bool hasMinBranchLength = false;
                            float minFirstBranchLength = _system.getNearestLengthAfterFirstBranch(diagramEditObject.id, newLength, true, ref hasMinBranchLength);
                            if (hasMinBranchLength)
                            {
                                // checkBranchLength is that gap: farthest 70 and nearest 25 give
                                // 45.
                                float checkBranchLength = furthestLength - minFirstBranchLength;
                                // A KXZ system can only get here through superLinkVersion 2, since
                                // KXZ is neither KX6 nor KXR6.
                                if (_system.systemType() == "KXZ")
                                {
                                    string iuDif = _system.IuHeightDifference.ToString();
                                    string iul = _system.IuPipeLengthUpper.ToString();
                                    string diffToUse = checkBranchLength.ToString("0.00");
                                    // Outside the high-head condition, dialog 843 is shown when
                                    // isSpecialPipingLimitationMethod holds for the new length,
                                    // and otherwise according to the height-difference cases
                                    // below.
                                    if (!_system.isHighheadCondition)
                                    {
                                        if (system.isSpecialPipingLimitationMethod(this.diagramEditObject.id, system.project.projectRegion.saveLength(Convert.ToSingle(tbEditDiagram.Text))))
                                        {
                                            _project.projectSpace.translator.translateDialog(843, 97, System.Windows.Forms.MessageBoxButtons.OK,
                                                System.Windows.Forms.MessageBoxIcon.Error, iuDif, iul, diffToUse);
                                        }
                                        else
                                        {
                                            // Taken together, the three cases show the dialog for
                                            // a height difference over 18 with any gap of 0 or
                                            // more, or a difference from 0 to 18 with a gap over
                                            // 85. So difference 20 with gap 50 warns, 10 with 50
                                            // does not, and 10 with 90 does.
                                            if (_system.IuHeightDifference > 18 && checkBranchLength >=0 && checkBranchLength <= 85)
                                            {
                                                _project.projectSpace.translator.translateDialog(843, 97, System.Windows.Forms.MessageBoxButtons.OK,
                                                    System.Windows.Forms.MessageBoxIcon.Error, iuDif, iul, diffToUse);
                                            }
                                            else if (_system.IuHeightDifference > 18 && checkBranchLength > 85)
                                            {
                                                _project.projectSpace.translator.translateDialog(843, 97, System.Windows.Forms.MessageBoxButtons.OK,
                                                    System.Windows.Forms.MessageBoxIcon.Error, iuDif, iul, diffToUse);
                                            }
                                            else if (_system.IuHeightDifference >= 0 && _system.IuHeightDifference <= 18 && checkBranchLength > 85)
                                            {
                                                _project.projectSpace.translator.translateDialog(843, 97, System.Windows.Forms.MessageBoxButtons.OK,
                                                    System.Windows.Forms.MessageBoxIcon.Error, iuDif, iul, diffToUse);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Under the high-head condition the gap limit is 40, as it
                                        // is for the other system types below: a gap of 45 warns,
                                        // showing 40 and 45.
                                        if (checkBranchLength > 40)
                                        {
                                            _project.projectSpace.translator.translateDialog(649, 97, System.Windows.Forms.MessageBoxButtons.OK,
                                                System.Windows.Forms.MessageBoxIcon.Error, _system.project.projectRegion.formatPipeLength(40, true), _system.project.projectRegion.formatPipeLength(checkBranchLength, true));
                                        }
                                    }
                                }
                                else
                                {
                                    if (checkBranchLength > 40)
                                    {
                                        _project.projectSpace.translator.translateDialog(649, 97, System.Windows.Forms.MessageBoxButtons.OK,
                                            System.Windows.Forms.MessageBoxIcon.Error, _system.project.projectRegion.formatPipeLength(40, true), _system.project.projectRegion.formatPipeLength(checkBranchLength, true));
                                    }
                                }
                            }
                        } 
                    }
                }

                // The total pipe run, worked out with the new length in place, is checked last,
                // against an outdoor allowance that depends on superLinkVersion and the high-head
                // condition.
                float totalRunLength = _system.getTotalPipeRun(newLength, diagramEditObject.id);
                if (totalRunLength > maxTotalLength)
                {
                    _project.projectSpace.translator.translateDialog(110, 97, System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Error, _system.project.projectRegion.formatPipeLength(maxTotalLength, true));
                    return false;
                }
                return true;
            }
            else
            {
                // Bends go through int.TryParse, so text such as 2.5 is refused as unreadable.
                if (tbEditDiagram.Text == "")
                {
                    _project.projectSpace.translator.translateDialog(152, 155, System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Error);
                    return false;
                }
                int res = 0;
                if (!int.TryParse(tbEditDiagram.Text, out res))
                {
                    _project.projectSpace.translator.translateDialog(153, 155, System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Error);
                    return false;
                }
                if (Convert.ToInt32(tbEditDiagram.Text) < 0)
                {
                    _project.projectSpace.translator.translateDialog(154, 155, System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Error);
                    return false;
                }
                return true;
            }
        }

        private void tbEditDiagram_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        /// <summary>
        /// Writes the editor's value into diagramEditObject when isDiagramEditValid passes; an
        /// invalid value leaves the editor open for another try. createInternalSnapshot is taken
        /// before the write, so a failed size-140 pipe-length check, or for lengths a declined
        /// Refresh KX check, can put the system back with restoreInternalSnapshot. Only a change
        /// that passes becomes an undo step through createSnapshot(true).
        /// </summary>
        private void editDiagramSave()
        {
            if (isDiagramEditValid())
            {
                tbEditDiagram.Visible = false;
                _system.createInternalSnapshot();
                if (diagramEditLength)
                {
                    if (tbEditDiagram.Text == "")
                    {
                        diagramEditObject.pipeLength = 0;
                    }
                    else
                    {
                        diagramEditObject.pipeLength = _system.project.projectRegion.saveLength(Convert.ToSingle(tbEditDiagram.Text));
                    }
                }
                else
                {
                    if (tbEditDiagram.Text == "")
                    {
                        diagramEditObject.bends = 0;
                    }
                    else
                    {
                        diagramEditObject.bends = Convert.ToInt32(tbEditDiagram.Text);
                    }
                }
                if (!_system.checkSize140ThreeEigthsPipeLength())
                {
                    _system.restoreInternalSnapshot();
                }
                else
                {
                    bool doesPassUnitControlCheck = true;
                    // Only length edits face the Refresh KX check, and only when an outdoor model
                    // is set and isOutdoorRefreshKX accepts it. RefreshKXCheck sets canProceed
                    // false when the user answers No.
                    if (diagramEditLength)
                    {
                        bool refrigerantSystemUsesKXrules = false;
                        if (_system.ouModel != null)
                        {
                            refrigerantSystemUsesKXrules = this._project.projectSpace.peltetixData.isOutdoorRefreshKX(_system.ouModel);
                        }
                        if (refrigerantSystemUsesKXrules)
                        {
                            int outdoorHP = this._project.projectSpace.peltetixData.getOUHP(_system.ouModel); bool canProceed = true;
                            RefreshKXCheck(this._project, _system, outdoorHP, ref canProceed);
                            if (canProceed == false)
                            {
                                doesPassUnitControlCheck = false;
                            }
                        }
                    }

                    if (doesPassUnitControlCheck)
                    {
                        _system.createSnapshot(true);
                    }
                    else
                    {
                        _system.restoreInternalSnapshot();
                    }
                }
                // The diagram is laid out again whether the change was kept or rolled back, so the
                // pipes show the values the system now holds.
                reBuild(false, -1);
                reBuild(false, -1);
            }
        }

        /// <summary>
        /// Return saves through editDiagramSave; Escape hides the editor and leaves the object as
        /// it was; other keys go on to the editor.
        /// </summary>
        private void tbEditDiagram_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                editDiagramSave();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                tbEditDiagram.Visible = false;
            }
        }

        private void tbEditDiagram_Validated(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The system being drawn and edited, set through loadSystem or the system property;
        /// pCanvas_Paint returns early while it or _project is null.
        /// </summary>
        private TSystem _system;
        private TProject _project;
        /// <summary>
        /// The palette that units go back to (AddItemToPallete) and come from (RemoveFromPallete);
        /// deletes and drops need it set.
        /// </summary>
        public frmPalette _paletteForm;
        /// <summary>
        /// The project window: activeSystem and the canvases in its scSystem.Panel2 are read and
        /// set through it.
        /// </summary>
        private frmProject _parentForm;

        private Panel pCanvas;
        /// <summary>
        /// Graphics for drawing on pCanvas outside a Paint event, used by the blink timer. It is
        /// made in TCanvas_Load, made again on resize, and made by reBuild when a pipe blinks and
        /// none exists yet.
        /// </summary>
        private Graphics pnlG;
        private TextEdit tbEditDiagram;
        private Label lbTitle;

        /// <summary>
        /// The selected entries of compList; reBuild carries the selection over to the new
        /// components by object id.
        /// </summary>
        private ArrayList selection = new ArrayList();
        /// <summary>
        /// The drawn components, replaced with new objects by each reBuild: pipework components in
        /// layout order, each indoor unit followed directly by its remote controllers.
        /// </summary>
        public ArrayList compList = new ArrayList();
        /// <summary>
        /// One TPipingComponent2 per laid-out pipe, the main pipe first; replaced by each reBuild.
        /// </summary>
        private ArrayList pipeList = new ArrayList();
        /// <summary>
        /// Hotspots of the HRV boxes in client coordinates, cleared and refilled on every paint.
        /// </summary>
        private List<HRV_HotSpot> HRV_HotSpots = new List<HRV_HotSpot>();
        /// <summary>
        /// Page connectors for print layouts. reBuild adds to this list without clearing it, and
        /// new ids continue from getMaxConnectorID.
        /// </summary>
        public ArrayList connectors = new ArrayList();
        public ArrayList remoteConnectors = new ArrayList();
        public ArrayList controlWires = new ArrayList();

        /// <summary>
        /// Which value the inline editor holds: true for a pipe length, false for a number of
        /// bends.
        /// </summary>
        private bool diagramEditLength;
        /// <summary>
        /// The component whose incoming pipe the editor is editing.
        /// </summary>
        private TPipingObject diagramEditObject;
        /// <summary>
        /// The direction tmrScroll_Tick scrolls in: one of the eight names it tests for.
        /// </summary>
        private string autoScrollDir;
        // the indoor unit the left button went down on, and where; a drag starts from it
        private TDrawingComponent2 dragComponent;
        private Point dragStart;
        /// <summary>
        /// True while Shift is held with the canvas focused; set and cleared by TCanvas_KeyDown and
        /// TCanvas_KeyUp.
        /// </summary>
        public bool selectMulti;

        /// <summary>
        /// Connector numbering floors: with no connectors yet, the next new one gets this value
        /// plus 1.
        /// </summary>
        public int startConnectorID;
        public int startRemoteConnectorID;
        /// <summary>
        /// The startID of the last reBuild: -1 for the full diagram, which also draws the outdoor
        /// unit and summary box, or the id a print page starts from.
        /// </summary>
        public int currentStartID;

        /// <summary>
        /// One grid cell of the diagram: a child one step down the pipework sits 150 to the right,
        /// each further row is 75 lower. The print code divides the positions by the same numbers.
        /// </summary>
        private const int GRID_X = 150;
        private const int GRID_Y = 75;

        /// <summary>
        /// The outdoor unit is drawn in the top-left corner; its pipe leaves the bottom of the unit
        /// and runs down and right to the first component at ROOT_X, ROOT_Y.
        /// </summary>
        private const int OU_X = 40;
        private const int OU_Y = 40;
        private const int OU_WIDTH = 100;
        private const int OU_HEIGHT = 110;
        private const int ROOT_X = 450;
        private const int ROOT_Y = 225;

        /// <summary>
        /// Lines of the summary box, filled by drawSummaryBox and drawn by pCanvas_Paint. The box
        /// is 16 pixels per line plus 8, so 4 lines make it 72 high.
        /// </summary>
        private ArrayList summaryLines = new ArrayList();
        private Font diagramFont = new Font("Tahoma", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        /// <summary>
        /// The bounds mnuRestore_Click gives the canvas; mnuMax_Click stores the current bounds
        /// here before filling the window.
        /// </summary>
        private Rectangle restoreBounds = new Rectangle(0, 0, 811, 575);

        /// <summary>
        /// The drawing surface: a panel that paints through a back buffer, so a repaint does not
        /// flicker.
        /// </summary>
        private class TCanvasPanel : Panel
        {
            public TCanvasPanel()
            {
                this.DoubleBuffered = true;
                // ResizeRedraw repaints the whole panel on a resize, not only the newly exposed
                // part.
                this.ResizeRedraw = true;
            }
        }

        /// <summary>
        /// Builds the controls in code once the designer's controls exist; the title label is given
        /// the designer's mnuIcon, so InitializeComponent must run first. All mouse and drag events
        /// come from pCanvas, since it fills the control.
        /// </summary>
        public TCanvas(frmProject p)
        {
            _parentForm = p;
            InitializeComponent();

            pCanvas = new TCanvasPanel();
            pCanvas.AutoScroll = true;
            pCanvas.BackColor = Color.White;
            pCanvas.Dock = DockStyle.Fill;
            pCanvas.Name = "pCanvas";
            pCanvas.Paint += new PaintEventHandler(this.pCanvas_Paint);
            pCanvas.Scroll += new ScrollEventHandler(this.pCanvas_Scroll);
            pCanvas.MouseClick += new MouseEventHandler(this.TCanvas_MouseClick);
            pCanvas.MouseDoubleClick += new MouseEventHandler(this.TCanvas_MouseDoubleClick);
            pCanvas.MouseDown += new MouseEventHandler(this.TCanvas_MouseDown);
            pCanvas.MouseUp += new MouseEventHandler(this.TCanvas_MouseUp);
            pCanvas.MouseMove += new MouseEventHandler(this.TCanvas_MouseMove);
            pCanvas.AllowDrop = true;
            pCanvas.DragOver += new DragEventHandler(this.TCanvas_DragOver);
            pCanvas.DragDrop += new DragEventHandler(this.TCanvas_DragDrop);

            // The inline editor is a child of pCanvas, so its Left and Top are in the panel's
            // client coordinates; TDrawingPipe_Click places it over the length label with the
            // scroll values taken off.
            tbEditDiagram = new TextEdit();
            tbEditDiagram.BorderStyle = BorderStyle.FixedSingle;
            tbEditDiagram.Font = diagramFont;
            tbEditDiagram.Name = "tbEditDiagram";
            tbEditDiagram.Size = new Size(40, 15);
            tbEditDiagram.Visible = false;
            tbEditDiagram.KeyDown += new KeyEventHandler(this.tbEditDiagram_KeyDown);
            tbEditDiagram.Validating += new CancelEventHandler(this.tbEditDiagram_Validating);
            tbEditDiagram.Validated += new EventHandler(this.tbEditDiagram_Validated);
            tbEditDiagram.VisibleChanged += new EventHandler(this.tbEditDiagram_VisibleChanged);
            pCanvas.Controls.Add(tbEditDiagram);

            lbTitle = new Label();
            lbTitle.BackColor = SystemColors.InactiveCaption;
            lbTitle.ContextMenuStrip = mnuIcon;
            lbTitle.Dock = DockStyle.Top;
            lbTitle.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lbTitle.Height = 26;
            lbTitle.Name = "lbTitle";
            lbTitle.TextAlign = ContentAlignment.MiddleLeft;
            lbTitle.Click += new EventHandler(this.TCanvas_Click);

            // pCanvas goes in before lbTitle, so the title is docked first and the drawing fills
            // what is left under it.
            this.Controls.Add(pCanvas);
            this.Controls.Add(lbTitle);
            this.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// The system drawn on this canvas; the same field the canvas code reads as _system.
        /// </summary>
        public TSystem system
        {
            get { return _system; }
            set { _system = value; }
        }

        /// <summary>
        /// The project of the system; the same field the canvas code reads as _project.
        /// </summary>
        public TProject project
        {
            get { return _project; }
            set { _project = value; }
        }

        public void loadSystem(TProject p, TSystem s)
        {
            _project = p;
            _system = s;
            // the state a system is loaded in is the first one undo can go back to
            if (_system.undoList.Count == 0)
            {
                _system.createSnapshot(true);
            }
            // The title is set before the first layout; reBuild then draws the system and
            // refreshes the caution list.
            createTitleBar();
            reBuild(false, -1);
        }

        /// <summary>
        /// Lays the pipework out again from pipingComponents. With startID -1 the diagram starts at
        /// the outdoor unit; otherwise it starts at the component with that id, reached through an
        /// incoming connector (a print page that continues the diagram). In print mode a child
        /// marked printStop is not drawn: an outgoing connector stands in its place, and its
        /// pipework gets a page of its own.
        /// </summary>
        public void reBuild(bool printMode, int startID)
        {
            // The ids of the selected objects are saved before the component lists are replaced.
            ArrayList selectedIDs = new ArrayList();
            for (int i = 0; i < selection.Count; i++)
            {
                selectedIDs.Add(((TDrawingComponent2)selection[i]).ParentObject.id);
            }
            selection.Clear();
            compList = new ArrayList();
            pipeList = new ArrayList();
            controlWires = new ArrayList();
            currentStartID = startID;
            // Corrected capacities are worked out before layout, because the summary box and the
            // capacity labels read correctedCooling and correctedHeating.
            _system.recalcCorrectedCapacities();

            if (startID == -1)
            {
                // The first component is the first entry hanging on the outdoor unit that is not
                // an HRV; with none, only the outdoor unit and summary box are drawn.
                TPipingObject first = null;
                for (int i = 0; i < _system.pipingComponents.Count; i++)
                {
                    TPipingObject tmp = (TPipingObject)_system.pipingComponents[i];
                    if (tmp.parent == -1 && !(tmp is HRV))
                    {
                        first = tmp;
                        break;
                    }
                }
                // Main pipe box: left 88 (40 + 50 - 2), top 150, width 362, height 90. paintPipe
                // type 4 draws it down from (90, 150) to (90, 225), then right to (450, 225), the
                // root's position.
                if (first != null)
                {
                    // main pipe: down from the outdoor unit, then right to the first component
                    addPipe(first, 4, OU_X + OU_WIDTH / 2 - 2, OU_Y + OU_HEIGHT, ROOT_X - (OU_X + OU_WIDTH / 2 - 2), ROOT_Y - (OU_Y + OU_HEIGHT) + 15, ROOT_X, ROOT_Y);
                    layoutComponent(first, ROOT_X, ROOT_Y, printMode);
                }
            }
            else
            {
                // A page that starts at startID draws an incoming connector at 150, 75 and a pipe
                // from it to the component at 300, 75.
                for (int i = 0; i < _system.pipingComponents.Count; i++)
                {
                    TPipingObject tmp = (TPipingObject)_system.pipingComponents[i];
                    if (tmp.id == startID)
                    {
                        TConnector inConnector = new TConnector();
                        inConnector.SectionName = getSectionName(tmp);
                        inConnector.id = getMaxConnectorID() + 1;
                        // the page continues from the outgoing connector of the same section
                        for (int j = 0; j < connectors.Count; j++)
                        {
                            TConnector outConnector = (TConnector)connectors[j];
                            if (!outConnector.inDirection && outConnector.SectionName == inConnector.SectionName)
                            {
                                // When several outgoing connectors share the section name, the
                                // last one in the list gives the id; with none, the id is one
                                // above the highest so far.
                                inConnector.id = outConnector.id;
                            }
                        }
                        inConnector.X = GRID_X;
                        inConnector.Y = GRID_Y;
                        inConnector.inDirection = true;
                        connectors.Add(inConnector);
                        addPipe(tmp, 2, GRID_X, GRID_Y - 10, GRID_X, 20, GRID_X * 2, GRID_Y);
                        layoutComponent(tmp, GRID_X * 2, GRID_Y, printMode);
                        break;
                    }
                }
            }

            // The components are new objects, so the selection is taken over by id.
            for (int i = 0; i < compList.Count; i++)
            {
                TDrawingComponent2 dwComponent = (TDrawingComponent2)compList[i];
                if (selectedIDs.Contains(dwComponent.ParentObject.id))
                {
                    dwComponent.Selected = true;
                    selection.Add(dwComponent);
                }
            }

            // The high-head warning shows only for an outdoor model that isOutdoorHighHead
            // accepts, while the system is in the high-head condition.
            highHeadWarningControl1.system = _system;
            highHeadWarningControl1.Visible = _system.ouModel != null && _system.project.projectSpace.peltetixData.isOutdoorHighHead(_system.ouModel) && _system.isHighheadCondition;

            // The scroll area is at least 470 by 190 and reaches one grid cell past the farthest
            // component: a component at X 900 makes the width at least 1050.
            int maxX = 470;
            int maxY = 190;
            for (int i = 0; i < compList.Count; i++)
            {
                TDrawingComponent2 dwComponent = (TDrawingComponent2)compList[i];
                maxX = Math.Max(maxX, dwComponent.X + GRID_X);
                maxY = Math.Max(maxY, dwComponent.Y + GRID_Y);
            }
            pCanvas.AutoScrollMinSize = new Size(maxX, maxY);

            // In print mode the blink timer, summary box, repaint and caution list are left alone.
            if (!printMode)
            {
                bool blink = false;
                for (int i = 0; i < pipeList.Count; i++)
                {
                    if (((TPipingComponent2)pipeList[i]).zeroLength)
                    {
                        blink = true;
                    }
                }
                // The blink timer paints through pnlG, so pnlG is made here if it does not exist
                // yet.
                if (blink && pnlG == null)
                {
                    pnlG = pCanvas.CreateGraphics();
                }
                // The timer runs only while some pipe has zero length, and stops once all pipes
                // have a length.
                tmrBlink.Enabled = blink;
                drawSummaryBox();
                redrawCanvas();
                refreshCautions();
            }
        }

        /// <summary>
        /// The main window's caution list follows the active system of its active project.
        /// </summary>
        private void refreshCautions()
        {
            frmMain mainForm = _parentForm.ParentForm as frmMain;
            if (mainForm != null && mainForm.ActiveProject == _parentForm && _parentForm.activeSystem == this)
            {
                mainForm.refreshErrorList();
            }
        }

        /// <summary>
        /// Adds the component at x, y and lays out what hangs below it: the first child on the
        /// same row, every further child on the rows after the ones the children before it took.
        /// Returns the number of rows used (at least one).
        /// </summary>
        private int layoutComponent(TPipingObject obj, int x, int y, bool printMode)
        {
            TDrawingComponent2 dwComponent = new TDrawingComponent2();
            dwComponent.ParentObject = obj;
            dwComponent.ID = obj.id;
            dwComponent.X = x;
            dwComponent.Y = y;
            dwComponent.CompSystem = _system;
            dwComponent.Label = obj.model;
            compList.Add(dwComponent);

            if (obj is TIndoor)
            {
                layoutRemoteControllers((TIndoor)obj, x, y);
            }

            // Children come sorted by order, so the lowest order stays on the component's own row.
            ArrayList children = getChildren(obj);
            int rows = 0;
            for (int i = 0; i < children.Count; i++)
            {
                TPipingObject child = (TPipingObject)children[i];
                // rows counts the rows the earlier children's subtrees took: if the first child's
                // subtree used 2 rows, the second child goes 150 lower (y + 2 * 75).
                int childY = y + rows * GRID_Y;
                // The first child's pipe runs straight. A lower child's type 1 box has height
                // childY - y + 15, which puts its last run at childY: y 225 and childY 375 give a
                // height of 165.
                if (rows == 0)
                {
                    // The same-row pipe is a 150 by 20 box centred on the row, which paintPipe
                    // type 2 draws as a straight line from x to x + 150.
                    addPipe(child, 2, x, childY - 10, GRID_X, 20, x + GRID_X, childY);
                }
                else
                {
                    // leaves along the first child's pipe, drops a third of the way (x + 50), then
                    // runs right to the child
                    addPipe(child, 1, x, y, GRID_X, childY - y + 15, x + GRID_X, childY);
                }
                // In print mode a child marked printStop is replaced by an outgoing connector at
                // the child's place and counts as one row; its subtree is not laid out here.
                if (printMode && child.printStop)
                {
                    TConnector outConnector = new TConnector();
                    outConnector.id = getMaxConnectorID() + 1;
                    outConnector.X = x + GRID_X;
                    outConnector.Y = childY;
                    outConnector.inDirection = false;
                    outConnector.SectionName = getSectionName(child);
                    connectors.Add(outConnector);
                    rows++;
                }
                else
                {
                    rows += layoutComponent(child, x + GRID_X, childY, printMode);
                }
            }
            // A component without children still takes its own row.
            return Math.Max(rows, 1);
        }

        /// <summary>
        /// The remote controllers of an indoor unit sit below and right of it, each wired to it.
        /// </summary>
        private void layoutRemoteControllers(TIndoor iu, int x, int y)
        {
            int count = 0;
            for (int i = 0; i < _system.controllers.Count; i++)
            {
                TPipingObject controller = (TPipingObject)_system.controllers[i];
                bool ofThisUnit = false;
                // A controller belongs to the unit either through masterIndoor matching the unit's
                // id or, for a controller free end, by holding the same unit object.
                if (controller is TRemoteController)
                {
                    ofThisUnit = ((TRemoteController)controller).masterIndoor == iu.id;
                }
                else if (controller is TRemoteControllerFreeEnd)
                {
                    ofThisUnit = ((TRemoteControllerFreeEnd)controller).indoor == iu;
                }
                if (ofThisUnit)
                {
                    TDrawingComponent2 dwController = new TDrawingComponent2();
                    dwController.ParentObject = controller;
                    dwController.ID = controller.id;
                    // Controllers of one unit sit side by side, 30 apart, half a cell right of and
                    // below the unit: the second controller of a unit at 450, 225 goes to 555, 262
                    // (75 / 2 is 37 in integer division).
                    dwController.X = x + GRID_X / 2 + count * 30;
                    dwController.Y = y + GRID_Y / 2;
                    dwController.CompSystem = _system;
                    dwController.Label = controller.model;
                    compList.Add(dwController);

                    TControlWire wire = new TControlWire();
                    // The dotted wire runs from the middle of the unit's width, 12 below its Y, to
                    // 10 right of the controller's X.
                    wire.start = new Point(x + SAF_E_WIDTH / 2, y + 12);
                    wire.end = new Point(dwController.X + 10, dwController.Y);
                    controlWires.Add(wire);
                    count++;
                }
            }
        }

        /// <summary>
        /// Records a pipe that ends at x, y and is drawn in the box left, top, width, height;
        /// pipeType chooses the drawing in paintPipe. The object's length, bends and sizes are
        /// copied at layout time, so a later change shows only after the next reBuild; zeroLength
        /// marks the pipe for the blink timer.
        /// </summary>
        private void addPipe(TPipingObject obj, int pipeType, int left, int top, int width, int height, int x, int y)
        {
            TPipingComponent2 pipe = new TPipingComponent2();
            pipe.ObjectRef = obj;
            pipe.PipeType = pipeType;
            pipe.Left = left;
            pipe.Top = top;
            pipe.Width = width;
            pipe.Height = height;
            pipe.X = x;
            pipe.Y = y;
            pipe.PipeLength = obj.pipeLength;
            pipe.NumberOfBends = obj.bends;
            pipe.liquid = obj.liquid;
            pipe.suction = obj.suction;
            pipe.discharge = obj.discharge;
            pipe.zeroLength = obj.pipeLength == 0;
            pipe.system = _system;
            pipeList.Add(pipe);
        }

        /// <summary>
        /// The children of obj in pipingComponents (HRV units excepted), in their order.
        /// </summary>
        private ArrayList getChildren(TPipingObject obj)
        {
            ArrayList children = new ArrayList();
            for (int i = 0; i < _system.pipingComponents.Count; i++)
            {
                TPipingObject tmp = (TPipingObject)_system.pipingComponents[i];
                if (tmp.parent == obj.id && !(tmp is HRV))
                {
                    // Insertion sort by order: a new child goes after every earlier child with an
                    // equal or lower order, so equal orders keep their pipingComponents order.
                    // Orders arriving as 2, 1, 2 end up as 1, 2, 2, with the first 2 ahead of the
                    // second.
                    int pos = children.Count;
                    while (pos > 0 && ((TPipingObject)children[pos - 1]).order > tmp.order)
                    {
                        pos--;
                    }
                    children.Insert(pos, tmp);
                }
            }
            return children;
        }

        /// <summary>
        /// The section name pairs an outgoing connector with the incoming connector of the page
        /// that continues it; it is empty for anything but a named branch.
        /// </summary>
        private string getSectionName(TPipingObject obj)
        {
            if (obj is TBranch && ((TBranch)obj).sectionName != null)
            {
                return ((TBranch)obj).sectionName;
            }
            return "";
        }

        /// <summary>
        /// The title shows translator string 126 and the system name. It is coloured as an active
        /// or inactive caption by whether this canvas is the project window's active system;
        /// activateWindow calls this on every canvas, so only the active one shows active colours.
        /// </summary>
        public void createTitleBar()
        {
            lbTitle.Text = _project.projectSpace.translator.getString(126) + ":- " + _system.systemName;
            if (_parentForm.activeSystem == this)
            {
                lbTitle.BackColor = SystemColors.ActiveCaption;
                lbTitle.ForeColor = SystemColors.ActiveCaptionText;
            }
            else
            {
                lbTitle.BackColor = SystemColors.InactiveCaption;
                lbTitle.ForeColor = SystemColors.InactiveCaptionText;
            }
        }

        /// <summary>
        /// Works out the lines of the summary box drawn beside the outdoor unit: its model, the
        /// number of indoor units, their cooling capacity and the total pipe length.
        /// </summary>
        public void drawSummaryBox()
        {
            // Units are counted and their corrected cooling summed; the length total adds the
            // pipeLength of every component in pipingComponents, whatever its kind.
            int indoorCount = 0;
            float capacity = 0;
            float totalLength = 0;
            for (int i = 0; i < _system.pipingComponents.Count; i++)
            {
                TPipingObject tmp = (TPipingObject)_system.pipingComponents[i];
                if (tmp is TIndoor)
                {
                    indoorCount++;
                    capacity += ((TIndoor)tmp).correctedCooling;
                }
                totalLength += tmp.pipeLength;
            }
            TTranslator translator = _project.projectSpace.translator;
            summaryLines.Clear();
            // The first line is the outdoor model, or empty text when none is set.
            summaryLines.Add(_system.ouModel == null ? "" : _system.ouModel);
            summaryLines.Add(translator.getString(232) + ": " + indoorCount.ToString());
            summaryLines.Add(translator.getString(474) + ": " + _project.projectRegion.formatCapacity(capacity, true));
            summaryLines.Add(translator.getString(327) + " " + translator.getString(230) + ": " + _project.projectRegion.formatPipeLength(totalLength, true));
        }

        /// <summary>
        /// Sets the warning flags of the components from the system's data: an indoor unit that
        /// does not reach its required capacity, shares its address with another unit, lies
        /// further from the outdoor unit than the outdoor unit allows, or has a master/slave
        /// caution.
        /// </summary>
        public void AddWarningSymbols()
        {
            // With no outdoor model the limit stays 0, and a limit of 0 turns the length warning
            // off.
            float maxOutIn = 0;
            if (_system.ouModel != null && _system.ouModel != "")
            {
                maxOutIn = _project.projectSpace.peltetixData.getOutdoorMaxOutdoorToIndoor(_system.ouModel);
            }
            for (int i = 0; i < compList.Count; i++)
            {
                TDrawingComponent2 dwComponent = (TDrawingComponent2)compList[i];
                if (dwComponent.ParentObject is TIndoor)
                {
                    TIndoor iu = (TIndoor)dwComponent.ParentObject;
                    dwComponent.warningCapacity = _system.isIndoorShortOfCapacity(iu);
                    dwComponent.warningAddress = _system.isIndoorAddressDuplicate(iu);
                    float length = 0;
                    // Walks up the parent chain adding each pipe: a unit with 5 below a branch
                    // with 10 below the first component with 20 gives 35. The walk ends when no
                    // component has the parent id, as with the first component's parent -1.
                    TPipingObject tmp = iu;
                    while (tmp != null)
                    {
                        length += tmp.pipeLength;
                        TPipingObject up = null;
                        for (int j = 0; j < _system.pipingComponents.Count; j++)
                        {
                            if (((TPipingObject)_system.pipingComponents[j]).id == tmp.parent)
                            {
                                up = (TPipingObject)_system.pipingComponents[j];
                            }
                        }
                        tmp = up;
                    }
                    dwComponent.warningLength = maxOutIn > 0 && length > maxOutIn;
                    dwComponent.warningMasterSlave = iu.FORDISPLAY_masterWarning;
                }
            }
        }

        /// <summary>
        /// The highest piping connector number so far; startConnectorID when there is none.
        /// </summary>
        public int getMaxConnectorID()
        {
            // With startConnectorID 3 and connectors 4 and 7 the result is 7, so the next new
            // connector gets 8.
            int maxID = startConnectorID;
            for (int i = 0; i < connectors.Count; i++)
            {
                maxID = Math.Max(maxID, ((TConnector)connectors[i]).id);
            }
            return maxID;
        }

        /// <summary>
        /// The highest remote-controller connector number so far; startRemoteConnectorID when
        /// there is none.
        /// </summary>
        public int getMaxRemoteConnectorID()
        {
            int maxID = startRemoteConnectorID;
            for (int i = 0; i < remoteConnectors.Count; i++)
            {
                maxID = Math.Max(maxID, ((TConnector)remoteConnectors[i]).id);
            }
            return maxID;
        }

        /// <summary>
        /// The component drawn for obj, found by id so that a clone of obj finds it too; null when
        /// obj is not on the diagram.
        /// </summary>
        private TDrawingComponent2 getCurrentFromID(TPipingObject obj)
        {
            for (int i = 0; i < compList.Count; i++)
            {
                TDrawingComponent2 dwComponent = (TDrawingComponent2)compList[i];
                if (dwComponent.ParentObject.id == obj.id)
                {
                    return dwComponent;
                }
            }
            return null;
        }

        /// <summary>
        /// The component drawn for obj's parent; null for the first component (its parent is the
        /// outdoor unit) and when the parent is not on the diagram.
        /// </summary>
        private TDrawingComponent2 getParentFromID(TPipingObject obj)
        {
            // Remote controllers are in compList too, so they are skipped; only a pipework
            // component can be the parent.
            for (int i = 0; i < compList.Count; i++)
            {
                TDrawingComponent2 dwComponent = (TDrawingComponent2)compList[i];
                if (dwComponent.ParentObject.id == obj.parent && !(dwComponent.ParentObject is TRemoteController) && !(dwComponent.ParentObject is TRemoteControllerFreeEnd))
                {
                    return dwComponent;
                }
            }
            return null;
        }

        /// <summary>
        /// Adds every component below startObject in pipingComponents to downStream, children
        /// before their own children; the start object too when includeStart. Links are followed
        /// by id, so startObject may be a clone.
        /// </summary>
        private void getDownStreamFromClone(TPipingObject startObject, ArrayList downStream, bool includeStart)
        {
            if (includeStart)
            {
                downStream.Add(startObject);
            }
            for (int i = 0; i < _system.pipingComponents.Count; i++)
            {
                TPipingObject tmp = (TPipingObject)_system.pipingComponents[i];
                if (tmp.parent == startObject.id)
                {
                    getDownStreamFromClone(tmp, downStream, true);
                }
            }
        }

        /// <summary>
        /// Clears both the list and every component's Selected flag, so the next paint shows no
        /// highlight.
        /// </summary>
        private void clearSelection()
        {
            for (int i = 0; i < compList.Count; i++)
            {
                ((TDrawingComponent2)compList[i]).Selected = false;
            }
            selection.Clear();
        }

        /// <summary>
        /// Drops from the selection what is no longer on the diagram or is there twice, and makes
        /// every component's Selected flag agree with the list.
        /// </summary>
        private void cleanSelections()
        {
            ArrayList cleaned = new ArrayList();
            for (int i = 0; i < selection.Count; i++)
            {
                if (compList.Contains(selection[i]) && !cleaned.Contains(selection[i]))
                {
                    cleaned.Add(selection[i]);
                }
            }
            selection.Clear();
            selection.AddRange(cleaned);
            for (int i = 0; i < compList.Count; i++)
            {
                TDrawingComponent2 dwComponent = (TDrawingComponent2)compList[i];
                dwComponent.Selected = selection.Contains(dwComponent);
            }
        }

        /// <summary>
        /// Matched by object id, so a component from an earlier layout still counts as selected.
        /// </summary>
        private bool inSelectionList(TDrawingComponent2 dwComponent)
        {
            for (int i = 0; i < selection.Count; i++)
            {
                if (((TDrawingComponent2)selection[i]).ParentObject.id == dwComponent.ParentObject.id)
                {
                    return true;
                }
            }
            return false;
        }

        private void redrawCanvas()
        {
            // Invalidate only queues a paint; pCanvas_Paint draws from whatever the lists hold
            // when it runs.
            pCanvas.Invalidate();
        }

        /// <summary>
        /// Makes this canvas the project window's active system: it comes to the front, the title
        /// bars show which one is active, the system information follows and the palette shows
        /// this system's units.
        /// </summary>
        public void activateWindow()
        {
            // activeSystem is set before the title bars are redrawn, since createTitleBar compares
            // each canvas with it; every control in Panel2 is cast to TCanvas.
            _parentForm.activeSystem = this;
            this.BringToFront();
            for (int i = 0; i < _parentForm.scSystem.Panel2.Controls.Count; i++)
            {
                ((TCanvas)_parentForm.scSystem.Panel2.Controls[i]).createTitleBar();
            }
            _parentForm.updateStatus();
            refreshCautions();
            if (_parentForm.ParentForm is frmMain)
            {
                ((frmMain)_parentForm.ParentForm).showPalette(this, false);
            }
        }

        /// <summary>
        /// Draws the pipe the way TPipingComponent.drawPipe draws its types, in the pipe's box
        /// (Left, Top, Width, Height) moved by the scroll position.
        /// </summary>
        private void paintPipe(TPipingComponent2 pipe, Graphics g)
        {
            // AutoScrollPosition is zero or negative, so adding it moves the drawing left and up
            // as the panel scrolls.
            int l = pipe.Left + pCanvas.AutoScrollPosition.X;
            int t = pipe.Top + pCanvas.AutoScrollPosition.Y;
            int w = pipe.Width;
            int h = pipe.Height;
            Pen p = pipe.p;
            // The pen belongs to the pipe and is recoloured by the blink timer; its dash style is
            // reset on every call so type 6's dashes do not stay on it.
            p.DashStyle = DashStyle.Solid;
            switch (pipe.PipeType)
            {
                // Type 1 runs right a third of the width, down to 15 above the bottom, then right
                // to the end: a box 150 wide at x 300 turns at 350.
                case 1://Multi/PFD
                    g.DrawLine(p, l, t, l + w / 3, t);
                    g.DrawLine(p, l + w / 3, t, l + w / 3, t + h - 15);
                    g.DrawLine(p, l + w / 3, t + h - 15, l + w, t + h - 15);
                    break;
                case 2://planified Parallel/SL
                    g.DrawLine(p, l, t + h / 2, l + w, t + h / 2);
                    break;
                case 3://Header Branch/SH
                    // Types 3 and 8 use fixed offsets, 44 and 160 from the left and 23 above the
                    // bottom, instead of the box's width.
                    g.DrawLine(p, l + 44, t + h - 3 - 20, l + 160, t + h - 3 - 20);
                    g.DrawLine(p, l + 44, t + h - 3 - 20, l + 44, t + 35);
                    g.DrawLine(p, l + 44, t + 35, l + w - 1, t + 35);
                    g.DrawLine(p, l + w - 1, t + 35, l + w - 1, t);
                    g.DrawLine(p, l + w - 1, t, l + w - 30, t);
                    break;
                case 4://Main/M
                    // Type 4 is the main pipe: it runs down 2 in from the left edge, then right to
                    // the box's right edge at 15 above its bottom, as traced in reBuild.
                    g.DrawLine(p, l + 2, t, l + 2, t + h - 15);
                    g.DrawLine(p, l + 2, t + h - 15, l + w, t + h - 15);
                    break;
                case 5://box
                    g.DrawLine(p, l, t + h / 2, l + w, t + h / 2);
                    break;
                case 6://Dash line
                    p.DashStyle = DashStyle.Dash;
                    g.DrawLine(p, l, t + h / 2, l + w, t + h / 2);
                    break;
                case 7://Pipe Type - Distance
                    // Type 7 runs along the top, down the right edge to 15 above the bottom, then
                    // one pixel further right.
                    g.DrawLine(p, l, t, l + w - 1, t);
                    g.DrawLine(p, l + w - 1, t, l + w - 1, t + h - 15);
                    g.DrawLine(p, l + w - 1, t + h - 15, l + w, t + h - 15);
                    break;
                case 8://Single Pipe Branch/SHA
                    g.DrawLine(p, l + 44, t + h - 3 - 20, l + 160, t + h - 3 - 20);
                    g.DrawLine(p, l + 44, t + h - 3 - 20, l + 44, t);
                    break;
            }
        }

        /// <summary>
        /// The length and bends of a pipe go just under its run into the component, where the
        /// click bands of TCanvas_MouseClick look for them; the pipe sizes go just above it.
        /// </summary>
        private void paintPipeLabels(TPipingComponent2 pipe, Graphics g)
        {
            TPipingObject obj = pipe.ObjectRef;
            TViewSettings viewSettings = _project.projectSpace.viewSettings;
            TDrawingComponent2 parentComponent = getParentFromID(obj);
            TPipingObject parentObject = parentComponent == null ? null : parentComponent.ParentObject;
            int lengthX;
            int bendsX;
            int labelY = pipe.Y + 9;
            // Label x positions are measured back from pipe.X, where the pipe meets its component.
            // TDrawingPipe_Click repeats the same cases to place the editor, so the two must
            // change together. An order 2 pipe under a plain branch at pipe.X 600 has its length
            // at 504 and its bends at 533, 9 below the pipe.
            if (obj.parent == -1)
            {
                // The main pipe's labels sit further left when isOUCombi holds.
                lengthX = _system.isOUCombi() ? pipe.X - 125 : pipe.X - 103;
                bendsX = _system.isOUCombi() ? pipe.X - 92 : pipe.X - 72;
            }
            else if ((parentObject is TMultiPFD) || (parentObject is THeader))
            {
                lengthX = pipe.X - 129 + (obj.order - 1) * 10;
                bendsX = pipe.X - 98 + (obj.order - 1) * 10;
                labelY = pipe.Y + 6;
            }
            else if (obj.order == 1 && parentObject is TPFD)
            {
                lengthX = pipe.X - 103;
                bendsX = pipe.X - 72;
            }
            else if (obj.order == 1)
            {
                lengthX = pipe.X - 86;
                bendsX = pipe.X - 56;
            }
            else
            {
                lengthX = pipe.X - 96;
                bendsX = pipe.X - 67;
            }
            int ox = pCanvas.AutoScrollPosition.X;
            int oy = pCanvas.AutoScrollPosition.Y;
            // Terminators get no length label; bends are shown for every pipe when they are
            // switched on.
            if (viewSettings.pipeLength && !(obj is TTerminator))
            {
                g.DrawString(_project.projectRegion.formatPipeLength(obj.pipeLength, false), diagramFont, Brushes.Black, lengthX + ox, labelY + oy);
            }
            if (viewSettings.bends)
            {
                g.DrawString(obj.bends.ToString(), diagramFont, Brushes.Black, bendsX + ox, labelY + oy);
            }
            if (viewSettings.pipeSize)
            {
                g.DrawString(getPipeInfo(obj), diagramFont, Brushes.Black, lengthX + ox, pipe.Y - 13 + oy);
            }
        }

        /// <summary>
        /// The sizes in the order suction, discharge, liquid (discharge only when it is not zero),
        /// as TPipingComponent.getPipeInfo gives them.
        /// </summary>
        private string getPipeInfo(TPipingObject obj)
        {
            // Only branches, indoor units, headers, multi PFDs and PFDs get sizes; other kinds get
            // an empty label.
            if (!(obj is TBranch) && !(obj is TIndoor) && !(obj is THeader) && !(obj is TMultiPFD) && !(obj is TPFD))
            {
                return "";
            }
            TProjectRegion region = _project.projectRegion;
            // An indoor unit always shows two sizes, even when it has a discharge size.
            if (obj.discharge == 0 || obj is TIndoor)
            {
                return region.formatPipeDiameter(obj.suction, false) + " , " + region.formatPipeDiameter(obj.liquid, false);
            }
            return region.formatPipeDiameter(obj.suction, false) + " , " + region.formatPipeDiameter(obj.discharge, false) + " , " + region.formatPipeDiameter(obj.liquid, false);
        }

        private void pCanvas_Paint(object sender, PaintEventArgs e)
        {
            // Nothing is drawn until loadSystem or the properties have set both the system and the
            // project.
            if (_system == null || _project == null)
            {
                return;
            }
            Graphics g = e.Graphics;
            int ox = pCanvas.AutoScrollPosition.X;
            int oy = pCanvas.AutoScrollPosition.Y;
            TViewSettings viewSettings = _project.projectSpace.viewSettings;

            // Only the full diagram (currentStartID -1) draws the outdoor unit, its address and
            // the summary box; a print page that starts at a connector has none of them.
            if (currentStartID == -1)
            {
                // outdoor unit and summary box
                Rectangle ou = new Rectangle(OU_X + ox, OU_Y + oy, OU_WIDTH, OU_HEIGHT);
                g.FillRectangle(Brushes.WhiteSmoke, ou);
                g.DrawRectangle(Pens.Black, ou);
                if (viewSettings.unitName && _system.ouModel != null)
                {
                    g.DrawString(_system.ouModel, diagramFont, Brushes.Black, OU_X + ox, OU_Y - 14 + oy);
                }
                // The outdoor label is the superlink and the address, each as two digits: 1 and 5
                // print as 01-05.
                g.DrawString(_system.superlink.ToString("00") + "-" + _system.ouAddress.ToString("00"), diagramFont, Brushes.Black, OU_X + 4 + ox, OU_Y + 4 + oy);
                Rectangle summary = new Rectangle(170 + ox, 30 + oy, 280, 16 * summaryLines.Count + 8);
                g.DrawRectangle(Pens.Gray, summary);
                for (int i = 0; i < summaryLines.Count; i++)
                {
                    g.DrawString((string)summaryLines[i], this.Font, Brushes.Black, 176 + ox, 34 + i * 16 + oy);
                }
            }

            // Pipes go first, then wires, then components, so component frames cover pipe ends.
            for (int i = 0; i < pipeList.Count; i++)
            {
                TPipingComponent2 pipe = (TPipingComponent2)pipeList[i];
                paintPipe(pipe, g);
                paintPipeLabels(pipe, g);
            }

            Pen wirePen = new Pen(Color.Gray);
            wirePen.DashStyle = DashStyle.Dot;
            for (int i = 0; i < controlWires.Count; i++)
            {
                TControlWire wire = (TControlWire)controlWires[i];
                g.DrawLine(wirePen, wire.start.X + ox, wire.start.Y + oy, wire.end.X + ox, wire.end.Y + oy);
            }
            wirePen.Dispose();

            // The HRV hotspots are made again while components are painted, so hit tests use the
            // positions from the latest paint.
            HRV_HotSpots.Clear();
            for (int i = 0; i < compList.Count; i++)
            {
                paintComponent((TDrawingComponent2)compList[i], g, ox, oy);
            }
        }

        /// <summary>
        /// A component is drawn with its picture in a frame, highlighted when selected, with the
        /// names, address and capacities the view settings ask for and its warning icons. An
        /// indoor unit with an HRV gets the HRV box right of it, which a double click opens.
        /// </summary>
        private void paintComponent(TDrawingComponent2 dwComponent, Graphics g, int ox, int oy)
        {
            TViewSettings viewSettings = _project.projectSpace.viewSettings;
            TPipingObject obj = dwComponent.ParentObject;
            Rectangle r;
            Image image = null;
            // The frame size follows the picture box for each kind; a controller is a plain 20 by
            // 16 frame with no image.
            if (obj is TIndoor)
            {
                r = new Rectangle(dwComponent.X + ox, dwComponent.Y - 12 + oy, picIndoor.Width, picIndoor.Height);
                image = picIndoor.Image;
            }
            else if ((obj is TFreeEnd) || (obj is TTerminator))
            {
                r = new Rectangle(dwComponent.X + ox, dwComponent.Y - 14 + oy, picFreeEnd.Width, picFreeEnd.Height);
                image = picFreeEnd.Image;
            }
            else if ((obj is TRemoteController) || (obj is TRemoteControllerFreeEnd))
            {
                r = new Rectangle(dwComponent.X + ox, dwComponent.Y - 8 + oy, 20, 16);
            }
            else
            {
                r = new Rectangle(dwComponent.X + ox, dwComponent.Y - 12 + oy, picBranch.Width, picBranch.Height);
                image = picBranch.Image;
            }
            g.FillRectangle(dwComponent.Selected ? Brushes.LightSkyBlue : Brushes.White, r);
            if (image != null)
            {
                g.DrawImage(image, r);
            }
            g.DrawRectangle(dwComponent.Selected ? Pens.Blue : Pens.Black, r);

            if (viewSettings.unitName && obj.model != null)
            {
                g.DrawString(obj.model, diagramFont, Brushes.Black, r.Left, r.Top - 12);
            }
            if (obj is TIndoor)
            {
                TIndoor iu = (TIndoor)obj;
                // Room name and address go under the frame, the address 10 lower when a room name
                // is shown.
                int textY = r.Bottom + 1;
                if (viewSettings.roomName && iu.roomName != null && iu.roomName != "")
                {
                    g.DrawString(iu.roomName, diagramFont, Brushes.Black, r.Left, textY);
                    textY += 10;
                }
                if (viewSettings.SLAddress)
                {
                    g.DrawString(_system.ouAddress.ToString("00") + "-" + iu.address.ToString("00"), diagramFont, Brushes.Black, r.Left, textY);
                }
                // viewSettings.cooling picks whether the cooling or the heating pair of actual and
                // required capacity is shown.
                float actual = viewSettings.cooling ? iu.correctedCooling : iu.correctedHeating;
                float required = viewSettings.cooling ? iu.requiredTotalCapacity : iu.requiredHeatingCapacity;
                if (viewSettings.actualHeatLoad)
                {
                    g.DrawString(_project.projectRegion.formatCapacity(actual, true), diagramFont, Brushes.Black, r.Right + 3, r.Top - 2);
                }
                if (viewSettings.requiredHeatLoad)
                {
                    g.DrawString(_project.projectRegion.formatCapacity(required, true), diagramFont, Brushes.Gray, r.Right + 3, r.Top + 9);
                }
                // Only an HRV found in pipingComponents with the unit's HRV_ID gets a box; an
                // HRV_ID of 0 or below means none.
                if (iu.HRV_ID > 0)
                {
                    for (int i = 0; i < _system.pipingComponents.Count; i++)
                    {
                        HRV hrv = _system.pipingComponents[i] as HRV;
                        if (hrv != null && hrv.id == iu.HRV_ID)
                        {
                            Rectangle hrvBox = new Rectangle(r.Left + 15, r.Top - 40, 26, 14);
                            g.DrawRectangle(Pens.DarkGreen, hrvBox);
                            g.DrawString("HRV", diagramFont, Brushes.DarkGreen, hrvBox.Left + 1, hrvBox.Top + 1);
                            HRV_HotSpots.Add(new HRV_HotSpot(hrvBox.X, hrvBox.Y, hrvBox.Width, hrvBox.Height, dwComponent, hrv));
                        }
                    }
                }
            }

            // Warning icons go right to left, starting 16 inside the frame's right edge and 28
            // above its top, and only set warnings take a slot: capacity and length warnings put
            // capacity at Right - 16 and length at Right - 32.
            int iconX = r.Right - 16;
            Image[] icons = new Image[] {
                dwComponent.warningCapacity ? TImages.WarningCapacity : null,
                dwComponent.warningAddress ? TImages.WarningAddress : null,
                dwComponent.warningLength ? TImages.WarningLength : null };
            for (int i = 0; i < icons.Length; i++)
            {
                if (icons[i] != null)
                {
                    g.DrawImage(icons[i], iconX, r.Top - 28, 16, 16);
                    iconX -= 16;
                }
            }
        }

        private void pCanvas_Scroll(object sender, ScrollEventArgs e)
        {
            // Drawing positions depend on the scroll offset, so the whole panel is repainted after
            // a scroll.
            pCanvas.Invalidate();
        }

        /// <summary>
        /// The editor takes the keys as soon as it is shown, with its text selected.
        /// </summary>
        private void tbEditDiagram_VisibleChanged(object sender, EventArgs e)
        {
            if (tbEditDiagram.Visible)
            {
                tbEditDiagram.BringToFront();
                tbEditDiagram.Focus();
                tbEditDiagram.SelectAll();
            }
        }

        /// <summary>
        /// Recalculates an indoor unit's required capacities from its group's head row: the row's
        /// totals are shared among the Qty units of the group, as the palette shares them.
        /// </summary>
        private void recalcRequirements(TIndoor iu, DataRow headRow)
        {
            // A missing or non-positive Qty counts as 1: TCCooling 9 with Qty 3 gives each unit 3,
            // and with Qty 0 gives 9.
            int qty = 1;
            if (headRow["Qty"] != DBNull.Value && (int)headRow["Qty"] > 0)
            {
                qty = (int)headRow["Qty"];
            }
            iu.requiredTotalCapacity = getRowCapacity(headRow, "TCCooling") / qty;
            iu.requiredSensibleCapacity = getRowCapacity(headRow, "SHCCooling") / qty;
            iu.requiredHeatingCapacity = getRowCapacity(headRow, "TCHeating") / qty;
        }

        /// <summary>
        /// A capacity column of a palette row; a null or empty value counts as 0.
        /// </summary>
        private float getRowCapacity(DataRow row, string column)
        {
            // Convert.ToSingle takes the value whether the column holds text or a number; empty
            // text and DBNull give 0.
            if (row[column] == DBNull.Value || Convert.ToString(row[column]) == "")
            {
                return 0;
            }
            return Convert.ToSingle(row[column]);
        }

        /// <summary>
        /// A Refresh KX unit keeps the existing pipework: where a pipe's existing size (its
        /// RefreshKXPreferred size) is smaller than the catalogue's size for what it feeds (the
        /// outdoor unit's own size for the main pipe, the size codes downstream otherwise), the
        /// user is asked whether to go on with the change.
        /// </summary>
        private void RefreshKXCheck(TProject p, TSystem s, int outdoorHP, ref bool canProceed)
        {
            TPELTETIXData peltetixData = p.projectSpace.peltetixData;
            // Only branches, headers and indoor units that have a preferred suction or liquid size
            // are checked; everything else is skipped.
            for (int i = 0; i < s.pipingComponents.Count; i++)
            {
                TPipingObject tmp = (TPipingObject)s.pipingComponents[i];
                float? preferredSuction = null;
                float? preferredLiquid = null;
                if (tmp is TBranch)
                {
                    preferredSuction = ((TBranch)tmp).RefreshKXPreferredSuction;
                    preferredLiquid = ((TBranch)tmp).RefreshKXPreferredLiquid;
                }
                else if (tmp is THeader)
                {
                    preferredSuction = ((THeader)tmp).RefreshKXPreferredSuction;
                    preferredLiquid = ((THeader)tmp).RefreshKXPreferredLiquid;
                }
                else if (tmp is TIndoor)
                {
                    preferredSuction = ((TIndoor)tmp).RefreshKXPreferredSuction;
                    preferredLiquid = ((TIndoor)tmp).RefreshKXPreferredLiquid;
                }
                if (!preferredSuction.HasValue && !preferredLiquid.HasValue)
                {
                    continue;
                }
                ArrayList downStream = new ArrayList();
                // includeStart is true, so an indoor unit counts its own capacity, while a branch
                // or header sums the units below it.
                getDownStreamFromClone(tmp, downStream, true);
                int capacity = 0;
                for (int j = 0; j < downStream.Count; j++)
                {
                    if (downStream[j] is TIndoor)
                    {
                        capacity += Convert.ToInt32(((TIndoor)downStream[j]).capacity);
                    }
                }
                float neededSuction;
                float neededLiquid;
                // The needed sizes come from the unit's capacity for an indoor unit, from the
                // outdoor model for the main pipe (parent -1), and from the capacity fed for
                // anything else.
                if (tmp is TIndoor)
                {
                    neededSuction = peltetixData.getIndoorPipeSize(capacity, "Gas");
                    neededLiquid = peltetixData.getIndoorPipeSize(capacity, "Liquid");
                }
                else if (tmp.parent == -1)
                {
                    neededSuction = peltetixData.getOutdoorPipeSize(s.ouModel, "Gas");
                    neededLiquid = peltetixData.getOutdoorPipeSize(s.ouModel, "Liquid");
                }
                else
                {
                    neededSuction = peltetixData.getBranchPipeSize(capacity, "Gas");
                    neededLiquid = peltetixData.getBranchPipeSize(capacity, "Liquid");
                }
                // The first pipe smaller than needed on either size asks once: Yes sets canProceed
                // true, No sets it false, and no further pipes are checked. With no pipe too
                // small, canProceed keeps the value the caller set.
                if ((preferredSuction.HasValue && preferredSuction.Value < neededSuction) || (preferredLiquid.HasValue && preferredLiquid.Value < neededLiquid))
                {
                    canProceed = p.projectSpace.translator.translateDialog(1310, 97, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, outdoorHP) == DialogResult.Yes;
                    return;
                }
            }
        }

        /// <summary>
        /// A new canvas is the active system of its project window.
        /// </summary>
        private void TCanvas_Load(object sender, EventArgs e)
        {
            _parentForm.activeSystem = this;
            // pnlG is made here for the blink timer's direct painting.
            pnlG = pCanvas.CreateGraphics();
        }

        private void TCanvas_Click(object sender, EventArgs e)
        {
            activateWindow();
        }

        private void TCanvas_Enter(object sender, EventArgs e)
        {
            // Entering a canvas that is already active does nothing, so focus moving inside it
            // does not redraw every title bar.
            if (_parentForm.activeSystem != this)
            {
                activateWindow();
            }
        }

        /// <summary>
        /// Shift held down turns multi-select on, as frmMain does; letting go of a key turns it off.
        /// </summary>
        private void TCanvas_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Shift)
            {
                selectMulti = true;
            }
        }

        private void TCanvas_KeyUp(object sender, KeyEventArgs e)
        {
            // Releasing any key ends multi-select, not only releasing Shift.
            selectMulti = false;
        }

        /// <summary>
        /// The blink timer draws straight on the panel, so its Graphics follows the new size.
        /// </summary>
        private void TCanvas_Resize(object sender, EventArgs e)
        {
            // Nothing is made before the panel has a handle; the old Graphics is disposed before
            // the new one replaces it.
            if (pCanvas != null && pCanvas.IsHandleCreated)
            {
                if (pnlG != null)
                {
                    pnlG.Dispose();
                }
                pnlG = pCanvas.CreateGraphics();
                pCanvas.Invalidate();
            }
        }

        private void mnuIcon_Opening(object sender, CancelEventArgs e)
        {
            // Restore is offered only while the canvas fills the window, and Maximise only while
            // it does not.
            mnuRestore.Enabled = this.Dock == DockStyle.Fill;
            mnuMax.Enabled = this.Dock != DockStyle.Fill;
        }

        /// <summary>
        /// Back from filling the project window to a window of its own size in it.
        /// </summary>
        private void mnuRestore_Click(object sender, EventArgs e)
        {
            this.Dock = DockStyle.None;
            this.Bounds = restoreBounds;
            activateWindow();
        }

        private void mnuMax_Click(object sender, EventArgs e)
        {
            // The floating bounds are saved before filling, so Restore returns to them.
            restoreBounds = this.Bounds;
            this.Dock = DockStyle.Fill;
            activateWindow();
        }

        /// <summary>
        /// Closes the system's window; the next window in the project window becomes the active
        /// system.
        /// </summary>
        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The blink timer is stopped before the canvas is removed and disposed, as its tick
            // paints through pnlG on this panel.
            tmrBlink.Enabled = false;
            Control.ControlCollection canvases = _parentForm.scSystem.Panel2.Controls;
            canvases.Remove(this);
            if (_parentForm.activeSystem == this)
            {
                _parentForm.activeSystem = null;
                // Only when the closed canvas was active does the first remaining canvas become
                // active; with none left, activeSystem stays null.
                if (canvases.Count > 0)
                {
                    ((TCanvas)canvases[0]).activateWindow();
                }
            }
            this.Dispose();
        }

        /// <summary>
        /// Places the palette item's unit on the diagram at pipingObject, the free end it was
        /// dropped on: a TIndoor made from the item takes the free end's id, parent, order, pipe
        /// length and bends. On a diagram with no pipework yet (pipingObject null) the unit becomes
        /// the first component after the outdoor unit. Anything else places nothing. The unit's
        /// palette row is marked InDiagram and its item hidden. When the drop was made on the
        /// diagram (fromDiagram), a snapshot is taken and the diagram rebuilt here; the palette's
        /// own call rebuilds the palette after it.
        /// </summary>
        public void ComponentFieldToDiagram(TPaletteItem paletteItem, TPipingObject pipingObject, bool fromDiagram)
        {
            if (!(paletteItem.itemPipingObject is TIndoor))
            {
                return;
            }
            // Only indoor units can be placed, and the unit placed is the object Clone returns,
            // not the palette item's own object.
            TIndoor indoorUnit = (TIndoor)paletteItem.itemPipingObject.Clone();
            if (pipingObject == null)
            {
                // A drop with no target is allowed only on a diagram with no first component yet;
                // the new unit then hangs on the outdoor unit as order 1 with no pipe length or
                // bends.
                if (getFirstComponent() != null)
                {
                    return;
                }
                indoorUnit.id = _system.getNextAvailableComponentID();
                indoorUnit.parent = -1;
                indoorUnit.order = 1;
                indoorUnit.pipeLength = 0;
                indoorUnit.bends = 0;
            }
            else
            {
                // The target must be a free end still in pipingComponents. The unit takes over its
                // id, parent and order, so the layout draws it exactly where the free end was.
                if (!(pipingObject is TFreeEnd) || !_system.pipingComponents.Contains(pipingObject))
                {
                    return;
                }
                indoorUnit.id = pipingObject.id;
                indoorUnit.parent = pipingObject.parent;
                indoorUnit.order = pipingObject.order;
                indoorUnit.pipeLength = pipingObject.pipeLength;
                indoorUnit.bends = pipingObject.bends;
                indoorUnit.downstreamOfPFD = pipingObject.downstreamOfPFD;
                indoorUnit.downstreamOfHeader = pipingObject.downstreamOfHeader;
                _system.pipingComponents.Remove(pipingObject);
            }
            indoorUnit.system = _system.id;
            _system.pipingComponents.Add(indoorUnit);
            // The palette item is removed whether or not the drop came from the diagram.
            _paletteForm.RemoveFromPallete(paletteItem);
            if (fromDiagram)
            {
                _system.createSnapshot(true);
                reBuild(false, -1);
            }
        }

        /// <summary>
        /// The component that hangs on the outdoor unit (HRV units excepted); null when the system
        /// has no pipework yet.
        /// </summary>
        private TPipingObject getFirstComponent()
        {
            for (int i = 0; i < _system.pipingComponents.Count; i++)
            {
                TPipingObject tmp = (TPipingObject)_system.pipingComponents[i];
                if (tmp.parent == -1 && !(tmp is HRV))
                {
                    return tmp;
                }
            }
            return null;
        }

        /// <summary>
        /// A double-click on an indoor unit opens its dialog, on a remote controller the choice of
        /// its master and slave controllers; OK takes a snapshot and lays the diagram out again.
        /// </summary>
        public void TDrawingComponent_DoubleClick(object sender, EventArgs e)
        {
            TDrawingComponent2 component = (TDrawingComponent2)sender;
            if (component.ParentObject is TIndoor)
            {
                using (frmIndoorUnit frm = new frmIndoorUnit())
                {
                    // The system goes in before the project: the Project setter lays the dialog
                    // out from the system.
                    frm.cSystem = _system;
                    frm.Project = _project;
                    frm.IndoorUnit = (TIndoor)component.ParentObject;
                    frm.canvas = this;
                    // On OK the change becomes an undo step and the diagram is laid out again;
                    // otherwise nothing is recorded or rebuilt.
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        _system.createSnapshot(true);
                        reBuild(false, -1);
                    }
                }
            }
            else if (component.ParentObject is TRemoteController)
            {
                TRemoteController controller = (TRemoteController)component.ParentObject;
                TIndoor indoor = null;
                // The controller's unit is found through masterIndoor; when several match the last
                // is used, and with none the double-click does nothing.
                for (int i = 0; i < _system.pipingComponents.Count; i++)
                {
                    if (_system.pipingComponents[i] is TIndoor && ((TIndoor)_system.pipingComponents[i]).id == controller.masterIndoor)
                    {
                        indoor = (TIndoor)_system.pipingComponents[i];
                    }
                }
                if (indoor == null)
                {
                    return;
                }
                eProjectMode mode = (eProjectMode)_project.ProjectMode;
                // A slave of a master/slave setting (on 3 pipe the setting of the PFD above it).
                bool masterSlave = _system.threePipe ? _system.UpstreamPFDEnabledMasterSlaveSetting(indoor) : indoor.enableMasterSlaveSetting2pipe;

                using (frmRemoteController frm = new frmRemoteController(_project.superLinkVersion))
                {
                    frm.system = _system;
                    frm.indoorModel = indoor.model;
                    frm.projectMode = mode;
                    // The dialog treats the unit as a slave only when master/slave is enabled for
                    // it and the unit is a slave.
                    frm.indoorIsSlave = masterSlave && indoor.isSlave;
                    frm.chkSlave.Checked = controller.hasSlave;
                    // The lists are built when the dialog is shown; the stored controllers are then
                    // found in them by their entries.
                    frm.Shown += delegate
                    {
                        // IndexOf returns -1 when the stored controller's entry is not in the
                        // list; that index is kept as initialIndex and selected as it is.
                        frm.initialIndex = frm.comboRemoteType.Properties.Items.IndexOf(remoteControllerEntry(controller.model, controller.wired, controller.hotel, indoor.model));
                        frm.comboRemoteType.SelectedIndex = frm.initialIndex;
                        if (controller.hasSlave)
                        {
                            frm.initialSlaveIndex = frm.comboSlaveRemoteType.Properties.Items.IndexOf(remoteControllerEntry(controller.slaveModel, controller.slave_wired, controller.slave_hotel, indoor.model));
                            frm.comboSlaveRemoteType.SelectedIndex = frm.initialSlaveIndex;
                        }
                    };
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        // The list entries back to model, wired and hotel: 650 hotel, 338 infrared,
                        // 337 on its own the wired controller of the unit's type, otherwise the
                        // model named in the entry.
                        TTranslator translator = _project.projectSpace.translator;
                        // Pass 0 reads the master controller's entry and pass 1 the slave's; both
                        // go through the same mapping, which reverses remoteControllerEntry.
                        for (int pass = 0; pass < 2; pass++)
                        {
                            string entry = pass == 0 ? frm.comboRemoteType.Text : frm.comboSlaveRemoteType.Text;
                            // The hotel and infrared entries make the controller unwired; only the
                            // hotel entry sets hotel.
                            bool wired = entry != translator.getString(650) && entry != translator.getString(338);
                            bool hotel = entry == translator.getString(650);
                            string model;
                            // An unwired entry, or the bare wired entry, gets its model from
                            // getRemoteControllerModel. Intesis MH-RC-X gives MH-RC-X, and the
                            // wired entry followed by a space and a model name gives that model
                            // name.
                            if (!wired || entry == translator.getString(337))
                                model = _project.projectSpace.peltetixData.getRemoteControllerModel(wired, hotel, indoor.model, mode);
                            else if (entry.StartsWith(translator.getString(337) + " "))
                                model = entry.Substring(translator.getString(337).Length + 1);
                            else if (entry.StartsWith("Intesis "))
                                model = entry.Substring("Intesis ".Length);
                            else
                                model = entry;
                            if (pass == 0)
                            {
                                controller.model = model;
                                controller.wired = wired;
                                controller.hotel = hotel;
                            }
                            else
                            {
                                // The slave is kept only when the box is ticked and a slave entry
                                // was chosen. Otherwise hasSlave becomes false, and the stored
                                // slave model, wired and hotel values stay as they were.
                                controller.hasSlave = frm.chkSlave.Checked && entry != "";
                                if (controller.hasSlave)
                                {
                                    controller.slaveModel = model;
                                    controller.slave_wired = wired;
                                    controller.slave_hotel = hotel;
                                }
                            }
                        }
                        // The controller object is changed in place, so the snapshot taken next
                        // holds the new values.
                        _system.createSnapshot(true);
                        reBuild(false, -1);
                    }
                }
            }
        }

        /// <summary>
        /// The entry frmRemoteController lists for a stored controller.
        /// </summary>
        private string remoteControllerEntry(string model, bool wired, bool hotel, string indoorModel)
        {
            TTranslator translator = _project.projectSpace.translator;
            // The tests run in this order: hotel wins over unwired, and both win over the model
            // name.
            if (hotel)
                return translator.getString(650);
            if (!wired)
                return translator.getString(338);
            // A model starting MH-RC- gets Intesis and a space in front; a CompTrol model is shown
            // on its own.
            if (model != null && model.StartsWith("MH-RC-"))
                return "Intesis " + model;
            if (model != null && model.StartsWith("CompTrol"))
                return model;
            // A wired controller of a unit that indoorSupportsSuperlinkII rejects shows the bare
            // wired entry, with no model.
            if (!_project.projectSpace.peltetixData.indoorSupportsSuperlinkII(indoorModel))
                return translator.getString(337);
            return translator.getString(337) + " " + model;
        }

        /// <summary>
        /// A click on a pipe opens the inline length editor over the pipe's length label, as a
        /// click on the label does. sender is the pipe of the diagram (TPipingComponent2) or an
        /// old pipe control (TPipingComponent), found on the diagram by its object's id.
        /// </summary>
        public void TDrawingPipe_Click(object sender, EventArgs e)
        {
            // Whatever the sender, the pipe edited is the one in pipeList whose object has the
            // same id; when several have it, the last one wins.
            TPipingObject obj = sender is TPipingComponent2 ? ((TPipingComponent2)sender).ObjectRef : ((Melvirix.Classes.TPipingComponent)sender).ObjectRef;
            TPipingComponent2 pipe = null;
            for (int i = 0; i < pipeList.Count; i++)
            {
                if (((TPipingComponent2)pipeList[i]).ObjectRef.id == obj.id)
                {
                    pipe = (TPipingComponent2)pipeList[i];
                }
            }
            // No editor opens for a terminator's pipe, for a pipe not on the diagram, or while
            // length labels are hidden, since there is then no label to edit over.
            if (pipe == null || obj is TTerminator || !_system.project.projectSpace.viewSettings.pipeLength)
            {
                return;
            }
            // An edit already open is saved first; if its value is invalid it is dropped, because
            // the editor is hidden either way.
            if (tbEditDiagram.Visible)
            {
                editDiagramSave();
                tbEditDiagram.Visible = false;
            }
            // the label's place, as paintPipeLabels draws it
            TDrawingComponent2 parentComponent = getParentFromID(pipe.ObjectRef);
            TPipingObject parentObject = parentComponent == null ? null : parentComponent.ParentObject;
            int lengthX;
            int labelY = pipe.Y + 9;
            if (pipe.ObjectRef.parent == -1)
            {
                lengthX = _system.isOUCombi() ? pipe.X - 125 : pipe.X - 103;
            }
            else if ((parentObject is TMultiPFD) || (parentObject is THeader))
            {
                lengthX = pipe.X - 129 + (pipe.ObjectRef.order - 1) * 10;
                labelY = pipe.Y + 6;
            }
            else if (pipe.ObjectRef.order == 1 && parentObject is TPFD)
            {
                lengthX = pipe.X - 103;
            }
            else if (pipe.ObjectRef.order == 1)
            {
                lengthX = pipe.X - 86;
            }
            else
            {
                lengthX = pipe.X - 96;
            }
            // Diagram coordinates minus the scroll values give the label's place in the panel's
            // client area, where the editor's Left and Top are measured.
            tbEditDiagram.Left = lengthX - pCanvas.HorizontalScroll.Value;
            tbEditDiagram.Top = labelY - pCanvas.VerticalScroll.Value;
            // The editor opens with the current length formatted as the length label shows it;
            // diagramEditLength and diagramEditObject tell editDiagramSave what to write.
            tbEditDiagram.Text = _project.projectRegion.formatPipeLength(pipe.ObjectRef.pipeLength, false);
            tbEditDiagram.SelectAll();
            tbEditDiagram.Visible = true;
            diagramEditLength = true;
            diagramEditObject = pipe.ObjectRef;
        }

        public void TDrawingPipe_DoubleClick(object sender, EventArgs e)
        {
            TDrawingPipe_Click(sender, e);
        }

        /// <summary>
        /// A palette item dropped on a free end (or on a diagram with no pipework) is placed there.
        /// </summary>
        private void TCanvas_DragDrop(object sender, DragEventArgs e)
        {
            // Only palette items are taken. e.X and e.Y are screen coordinates, which dropTargetAt
            // converts to the panel's client area.
            if (e.Data.GetDataPresent(typeof(TPaletteItem)))
            {
                TPaletteItem paletteItem = (TPaletteItem)e.Data.GetData(typeof(TPaletteItem));
                TPipingObject target;
                if (dropTargetAt(e.X, e.Y, out target))
                {
                    // With fromDiagram true, ComponentFieldToDiagram records the undo step and
                    // rebuilds before the canvas is made active.
                    ComponentFieldToDiagram(paletteItem, target, true);
                    activateWindow();
                }
            }
        }

        /// <summary>
        /// Only a palette unit may be dropped, and only on a free end or on an empty diagram; the
        /// cursor says whether it can be dropped here.
        /// </summary>
        private void TCanvas_DragOver(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(TPaletteItem)))
            {
                TPaletteItem paletteItem = (TPaletteItem)e.Data.GetData(typeof(TPaletteItem));
                TPipingObject target;
                // A drop is offered only for an indoor palette item over a free end, or anywhere
                // while the diagram has no pipework; the cursor icon is made with the refused flag
                // set to !canDrop.
                bool canDrop = paletteItem.itemPipingObject is TIndoor && dropTargetAt(e.X, e.Y, out target);
                e.Effect = canDrop ? DragDropEffects.Move : DragDropEffects.None;
                Cursor.Current = TImages.indoorIcon(paletteItem.model, !canDrop, false);
            }
            else if (e.Data.GetDataPresent(typeof(TDrawingComponent2)))
            {
                // units taken from the diagram go back to the palette, not onto the diagram
                e.Effect = DragDropEffects.None;
                // Units dragged off this diagram show their unit icon with the refused flag set.
                Cursor.Current = TImages.indoorIcon(((TDrawingComponent2)e.Data.GetData(typeof(TDrawingComponent2))).ParentObject.model, true, false);
            }
            else
            {
                e.Effect = DragDropEffects.None;
                Cursor.Current = TImages.iMulti_no;
            }
        }

        /// <summary>
        /// Keeps the cursors DragOver sets, while units are dragged from the diagram.
        /// </summary>
        private void TCanvas_GiveFeedback(object sender, GiveFeedbackEventArgs e)
        {
            // Turning the default cursors off keeps the cursors DragOver sets from being replaced
            // by the system drag cursors.
            e.UseDefaultCursors = false;
        }

        /// <summary>
        /// The free end under the screen point sx, sy, or null on a diagram with no pipework;
        /// false when neither is there.
        /// </summary>
        private bool dropTargetAt(int sx, int sy, out TPipingObject target)
        {
            target = null;
            // componentAtXY adds the scroll values itself, so the client point is passed
            // unchanged.
            Point p = pCanvas.PointToClient(new Point(sx, sy));
            TDrawingComponent2 dwComponent = componentAtXY(p.X, p.Y);
            if (dwComponent != null && dwComponent.ParentObject is TFreeEnd)
            {
                target = dwComponent.ParentObject;
                return true;
            }
            // With no free end under the point, the result is true with a null target only when
            // the diagram has no first component; otherwise it is false.
            return getFirstComponent() == null;
        }

        /// <summary>
        /// A branch (frmDeleteOptions) loses its upper part (the first child, drawn on its row) or
        /// its lower part (the second child, on the rows below) together with the branch kit, the
        /// other part taking the branch's place; or both, leaving a free end. A remote controller
        /// leaves its unit; an indoor unit goes back to the palette and leaves a free end; any other
        /// part leaves a free end, the units below it going back to the palette or deleted
        /// (frmDeleteBoth).
        /// </summary>
        private void mnuDelete_Click(object sender, EventArgs e)
        {
            TDrawingComponent2 dwComponent = (TDrawingComponent2)mnuRightClick.Tag;
            TPipingObject tmp = dwComponent.ParentObject;
            // An open inline editor is closed without saving.
            if (tbEditDiagram.Visible)
            {
                tbEditDiagram.Visible = false;
            }

            if (tmp is TRemoteController || tmp is TRemoteControllerFreeEnd)
            {
                // Units that pointed at this controller through controllerid get 0, and the
                // controller leaves _system.controllers.
                for (int j = 0; j < _system.pipingComponents.Count; j++)
                {
                    if (_system.pipingComponents[j] is TIndoor && ((TIndoor)_system.pipingComponents[j]).controllerid == tmp.id)
                    {
                        ((TIndoor)_system.pipingComponents[j]).controllerid = 0;
                    }
                }
                _system.controllers.Remove(tmp);
            }
            else if (tmp is TIndoor)
            {
                // deleteBoth puts the units below this one back in the palette and leaves a free
                // end in its place; the unit itself is added back to the palette afterwards.
                deleteBoth(tmp, true);
                _paletteForm.AddItemToPallete(dwComponent);
            }
            else
            {
                ArrayList dsc = new ArrayList();
                // The dialogs ask about the palette only when indoor units lie below the
                // component.
                getDownStreamFromClone(tmp, dsc, false);
                bool unitsDownstream = false;
                for (int i = 0; i < dsc.Count; i++)
                {
                    if (dsc[i] is TIndoor)
                    {
                        unitsDownstream = true;
                    }
                }

                if (tmp is TBranch)
                {
                    using (frmDeleteOptions frm = new frmDeleteOptions())
                    {
                        frm.projectSpace = _project.projectSpace;
                        frm.unitsDownstream = unitsDownstream;
                        if (frm.ShowDialog() != DialogResult.OK)
                        {
                            return;
                        }
                        if (frm.deleteBoth)
                        {
                            deleteBoth(tmp, frm.addToPalette);
                        }
                        else
                        {
                            ArrayList children = getChildren(tmp);
                            TPipingObject kept = null;
                            // deleteTop keeps the second child (the lower part) and deleteLower
                            // keeps the first; a branch that lacks the child to keep is deleted
                            // whole.
                            if (frm.deleteTop && children.Count > 1)
                            {
                                kept = (TPipingObject)children[1];
                            }
                            else if (frm.deleteLower && children.Count > 0)
                            {
                                kept = (TPipingObject)children[0];
                            }
                            if (kept == null)
                            {
                                deleteBoth(tmp, frm.addToPalette);
                            }
                            else
                            {
                                // The kept part is unhooked while the branch goes with the other
                                // part, then hangs where the branch's free end was left; its pipe
                                // now runs from the branch's parent.
                                kept.parent = -2;
                                // With kept's parent set to -2, deleteBoth's downstream search
                                // from the branch's id does not reach it, so kept and everything
                                // below it stay in the system.
                                deleteBoth(tmp, frm.addToPalette);
                                // The free end that deleteBoth left at the branch's parent and
                                // order is taken out again, first match only.
                                for (int i = 0; i < _system.pipingComponents.Count; i++)
                                {
                                    TPipingObject freeEnd = (TPipingObject)_system.pipingComponents[i];
                                    if (freeEnd is TFreeEnd && freeEnd.parent == tmp.parent && freeEnd.order == tmp.order)
                                    {
                                        _system.pipingComponents.Remove(freeEnd);
                                        break;
                                    }
                                }
                                kept.parent = tmp.parent;
                                kept.order = tmp.order;
                                // The kept part's pipe now runs from the branch's parent, so it
                                // takes on the branch's length and bends as well: lengths of 5 and
                                // 3 give 8.
                                kept.pipeLength += tmp.pipeLength;
                                kept.bends += tmp.bends;
                            }
                        }
                    }
                }
                else
                {
                    // A component with no units below it is deleted without a dialog; addToPalette
                    // then has nothing to act on.
                    bool addToPalette = true;
                    if (unitsDownstream)
                    {
                        using (frmDeleteBoth frm = new frmDeleteBoth())
                        {
                            frm.projectSpace = _project.projectSpace;
                            if (frm.ShowDialog() != DialogResult.OK)
                            {
                                return;
                            }
                            addToPalette = frm.addToPalette;
                        }
                    }
                    deleteBoth(tmp, addToPalette);
                }
            }

            // Each delete path that did not return on Cancel ends here with one undo step, a fresh
            // layout and the canvas made active.
            _system.createSnapshot(true);
            reBuild(false, -1);
            activateWindow();
        }

        /// <summary>
        /// A branch kit goes in above the clicked part: it takes the part's place and its pipe, and
        /// has the part on its row and a new free end below it, both with pipes still to be given a
        /// length.
        /// </summary>
        private void mnuInsertBranch_Click(object sender, EventArgs e)
        {
            TDrawingComponent2 dwComponent = (TDrawingComponent2)mnuRightClick.Tag;
            TPipingObject tmp = dwComponent.ParentObject;

            // The branch takes the clicked part's parent, order, pipe length, bends and
            // downstreamOfPFD, so it sits exactly where the part was.
            TBranch branch = new TBranch();
            branch.id = _system.getNextAvailableComponentID();
            branch.parent = tmp.parent;
            branch.order = tmp.order;
            branch.system = tmp.system;
            branch.pipeLength = tmp.pipeLength;
            branch.bends = tmp.bends;
            branch.downstreamOfPFD = tmp.downstreamOfPFD;
            _system.pipingComponents.Add(branch);

            // The part hangs on the branch as its first child with no pipe length, so its pipe is
            // zero-length and blinks until a length is given.
            tmp.parent = branch.id;
            tmp.order = 1;
            tmp.pipeLength = 0;
            tmp.bends = 0;

            // The free end is the branch's second child, drawn on the row below the part.
            TFreeEnd freeEnd = new TFreeEnd();
            freeEnd.id = _system.getNextAvailableComponentID();
            freeEnd.parent = branch.id;
            freeEnd.order = 2;
            freeEnd.system = tmp.system;
            freeEnd.downstreamOfPFD = tmp.downstreamOfPFD;
            _system.pipingComponents.Add(freeEnd);

            _system.createSnapshot(true);
            reBuild(false, -1);
        }
    }
}
