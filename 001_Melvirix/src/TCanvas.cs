using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Melvirix
{
    public partial class TCanvas : UserControl
    {
        /// <summary>
        /// Replaces tmp with a new free end that takes over its parent, order and system, then
        /// removes every component downstream of it. When backToPalette is true, downstream indoor
        /// units go back to the palette. When it is false, their palette rows are deleted and the
        /// group's head row is refreshed instead.
        /// </summary>
        public void deleteBoth(TPipingObject tmp, bool backToPalette)
        {
            ArrayList dsc = new ArrayList();
            ArrayList removeCList = new ArrayList();
            // The downstream list is collected before tmp leaves pipingComponents, while its links
            // can still be followed.
            getDownStreamFromClone(tmp, dsc, false);
            TFreeEnd newFreeEnd = new TFreeEnd();
            newFreeEnd.id = _system.getNextAvailableComponentID();
            newFreeEnd.parent = tmp.parent;
            newFreeEnd.order = tmp.order;
            newFreeEnd.system = tmp.system;
            // The free end is added before tmp is removed, so the parent never loses its child
            // slot. It keeps tmp's order so it takes tmp's position among its siblings.
            _system.pipingComponents.Add(newFreeEnd);
            _system.pipingComponents.Remove(tmp);
            for (int i = 0; i < dsc.Count; i++)
            {
                if (dsc[i] is TIndoor)
                {
                    if (backToPalette)
                    {
                        _paletteForm.AddItemToPallete(getCurrentFromID((TPipingObject)dsc[i]));
                    }
                    else
                    {
                        for (int j = 0; j < _system.palette.Tables["Palette"].Rows.Count; j++)
                        {
                            DataRow row = _system.palette.Tables["Palette"].Rows[j];
                            if ((int)row["ID"] == ((TIndoor)dsc[i]).paletteID)
                            {
                                float tcC = 0;
                                float shC = 0;
                                float tcH = 0;
                                string fan = "";
                                string rname = "";
                                bool isCassette = false;
                                long order = 0;
                                // Only rows with RowType 1 are treated as cassettes. For these
                                // rows, capacity, fan speed and room name are saved before the row
                                // is deleted. Any other row type keeps order 0.
                                if ((int)row["RowType"] == 1)
                                {
                                    isCassette = true;
                                    order = (long)row["Order"];
                                    // Capacities are stored as strings in the row; a null or empty
                                    // value is taken as 0 rather than passed to Convert.ToSingle.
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

                                    if (row["FanSpeed"] == DBNull.Value)
                                    {
                                        // With no stored fan speed, a translated default text is
                                        // used instead.
                                        fan = project.projectSpace.translator.getString(28);
                                    }
                                    else
                                    {
                                        fan = (string)row["FanSpeed"];
                                    }

                                    if (row["RoomName"] == DBNull.Value)
                                    {
                                        rname = "";
                                    }
                                    else
                                    {
                                        rname = (string)row["RoomName"];
                                    }

                                }
                                // The row is deleted before masters are renominated and quantities
                                // reset, so those calls see the palette without it. The cassette
                                // values copied above are written back afterwards onto the row
                                // that has the same Order.
                                row.Delete();
                                _system.nominateMastersForOrphanedSlaves();
                                _system.resetMasterQty();
                                if (isCassette)
                                {
                                    if (isCassette)
                                    {
                                        for (int k = 0; k < _system.palette.Tables["Palette"].Rows.Count; k++)
                                        {
                                            DataRow cass = _system.palette.Tables["Palette"].Rows[k];
                                            // Every remaining row with the same Order receives the
                                            // saved values, not just the first one.
                                            if ((long)cass["Order"] == order)
                                            {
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

                                long remainder;
                                // Order values group palette rows in blocks of 1000; the group's
                                // head row has an order that is an exact multiple of 1000.
                                // Example: order 3042 gives a quotient of 3, so oGroup becomes
                                // 3000.
                                long oGroup = Math.DivRem(order, 1000, out remainder);
                                oGroup *= 1000;
                                // Once the unit's palette row is gone, the indoor unit placed from
                                // the group's head row has its requirements recalculated against
                                // that row. Only the first matching unit is recalculated.
                                for (int k = 0; k < _system.palette.Tables["Palette"].Rows.Count; k++)
                                {
                                    DataRow cass = _system.palette.Tables["Palette"].Rows[k];
                                    if ((long)cass["Order"] == oGroup)
                                    {
                                        for (int l = 0; l < _system.pipingComponents.Count; l++)
                                        {
                                            if (_system.pipingComponents[l] is TIndoor)
                                            {
                                                TIndoor iu = (TIndoor)_system.pipingComponents[l];
                                                if (iu.paletteID == (int)cass["ID"])
                                                {
                                                    recalcRequirements(iu, cass);
                                                    // Jumping to CASS_FOUND skips the break below and
                                                    // goes straight to removing the downstream indoor
                                                    // unit from the piping list.
                                                    goto CASS_FOUND;
                                                }
                                            }
                                        }
                                        // The head row was found but no placed indoor unit refers
                                        // to it, so nothing is recalculated; the current unit is
                                        // still removed.
                                        goto CASS_FOUND;
                                    }
                                }
                                // Reached only when no row has the group's head order. This break
                                // leaves the palette loop and control falls through to CASS_FOUND,
                                // so the unit is removed either way.
                                break;
                            }
                        }
                    }
                CASS_FOUND:
                    _system.pipingComponents.Remove((TPipingObject)dsc[i]);
                    removeCList.Add(((TPipingObject)dsc[i]).id);
                }
                else
                {
                    _system.pipingComponents.Remove((TPipingObject)dsc[i]);
                    removeCList.Add(((TPipingObject)dsc[i]).id);
                }
            }

            // Second pass: each collected id is removed again by id, at most once per id, which
            // also catches an entry that is a different instance with the same id.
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

        private void mnuRightClick_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.mnuInsertBranch.Text = _project.projectSpace.translator.getString(160);
            this.setIndoorUnitHeightsToolStripMenuItem.Text = _project.projectSpace.translator.getString(647);
            this.mnuSelectDownstream.Text = _project.projectSpace.translator.getString(TCanvas.WM_NCLBUTTONDOWN);
            // Setting indoor unit heights is enabled only when the first selected item is an
            // indoor unit.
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
            // The menu Tag must hold the TDrawingComponent2 that was right-clicked; a null or
            // other type throws here.
            TDrawingComponent2 dwComponent = (TDrawingComponent2)mnuRightClick.Tag;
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

            // Branches cannot be inserted downstream of a header.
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
        /// On each tick a zero-length pipe toggles between red and black, which makes it blink.
        /// Every pipe is repainted whether it blinks or not.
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
                    paintPipe(curPipe, pnlG);
                }
            }
        }

        private void mnuSelectDownstream_Click(object sender, EventArgs e)
        {
            TDrawingComponent2 dwComponent = (TDrawingComponent2)mnuRightClick.Tag;
            selection.Clear();
            selectDownStreamFrom(dwComponent.ParentObject, selection);
            redrawCanvas();
        }

        /// <summary>
        /// Adds every indoor unit below currentObject to objectList and marks it selected,
        /// recursing through children. Free ends and indoor units are leaves. On the first call
        /// with an empty list, the start object is added too if it is itself an indoor unit.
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
                if (!(currentObject is TFreeEnd) && !(currentObject is TIndoor))
                {
                    for (int x = 0; x < _system.pipingComponents.Count; x++)
                    {
                        TPipingObject tmp = _system.pipingComponents[x] as TPipingObject;
                        // Children are found by scanning for components whose parent id matches,
                        // so each level costs a full pass over pipingComponents.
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
                MessageBox.Show(exc.Message.ToString());
            }

        }

        /// <summary>
        /// The canvas scrolls only while the cursor is inside the client rectangle; edges count as
        /// inside. The step is one three-hundredth of the scroll maximum.
        /// </summary>
        private void tmrScroll_Tick(object sender, EventArgs e)
        {
            Point mPos = this.PointToClient(Cursor.Position);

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

            // A maximum below 300 gives a step of 0, and then the timer does not move the view.
            pCanvas.HorizontalScroll.SmallChange = pCanvas.HorizontalScroll.Maximum / 300;
            pCanvas.VerticalScroll.SmallChange = pCanvas.VerticalScroll.Maximum / 300;

            // Any exception from setting AutoScrollPosition is ignored, so a single failed step
            // does not stop the timer.
            try
            {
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

        private void TCanvas_MouseMove(object sender, MouseEventArgs e)
        {

        }

        private void TCanvas_DoubleClick(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Pipes that have a parent are tested first, so a branch pipe overlapping the main pipe
        /// wins. A pipe with parent -1, the main pipe, is returned only when no other pipe matches.
        /// Coordinates are shifted by the scroll offsets into canvas space.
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
        /// Returns the component nearest to the right of the point within SAF_E_HEIGHT vertically.
        /// Components at or left of the point are never chosen. The value 999 means no candidate
        /// yet, so a first candidate is taken at any distance.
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
        /// Hotspot coordinates are compared without adding scroll offsets, unlike the other hit
        /// tests.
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

        private TDrawingComponent2 componentAtXY(int X, int Y)
        {
            Point mPoint = new Point(X + pCanvas.HorizontalScroll.Value,
                Y + pCanvas.VerticalScroll.Value);
            TDrawingComponent2 foundComponent = null;
            for (int x = 0; x < compList.Count; x++)
            {
                TDrawingComponent2 dwComponent = (TDrawingComponent2)compList[x];
                // The hit box runs from 10 left to 60 right of the component's X. The first match
                // in compList order wins, not the closest.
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
        /// For a length, it checks that the text is a non-negative number and that the converted
        /// length stays within the outdoor unit's main pipe, outdoor-to-indoor, first-branch and
        /// total-run limits. For a bend count, it only checks for a non-negative integer. A dialog
        /// is shown on each failure.
        /// </summary>
        private bool isDiagramEditValid()
        {
            if (diagramEditLength)
            {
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
                if (Convert.ToSingle(tbEditDiagram.Text) < 0)
                {
                    _project.projectSpace.translator.translateDialog(154, 155, System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Error);
                    return false;
                }
                // saveLength converts the entered value from display units into stored units
                // before it is compared with the limits.
                float nMainLen = _system.project.projectRegion.saveLength(Convert.ToSingle(tbEditDiagram.Text));
                // Only the main pipe, whose parent is -1, has a main-pipe limit, and micro outdoor
                // units skip it.
                if (diagramEditObject.parent == -1)
                {
                    if(!_system.project.projectSpace.peltetixData.isOutdoorMicro(_system.ouModel))
                    {
                        float maxMainLen = _system.getMainPipeLengthForOU();
                        if (nMainLen > maxMainLen)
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
                furthestLength = _system.getFurthestLength(diagramEditObject.id, nMainLen);
                if (furthestLength > maxOutIn)
                {
                    _project.projectSpace.translator.translateDialog(111, 97, System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Error, _system.project.projectRegion.formatPipeLength(maxOutIn, true));
                    return false;
                }

                if (!_system.project.projectSpace.peltetixData.isOutdoorMicro(_system.ouModel))
                {
                    float maxBranchLength = _system.project.projectSpace.peltetixData.getOutdoorMaxFirstBranchToIDU(_system.ouModel, _system.project.superLinkVersion);
                    bool hasBranchLength = false;
                    furthestLength = _system.getFurthestLengthAfterFirstBranch(diagramEditObject.id, nMainLen, true, ref hasBranchLength);
                    if (hasBranchLength)
                    {
                        if (furthestLength > maxBranchLength)
                        {
                            _project.projectSpace.translator.translateDialog(112, 97, System.Windows.Forms.MessageBoxButtons.OK,
                                System.Windows.Forms.MessageBoxIcon.Error, _system.project.projectRegion.formatPipeLength(maxBranchLength, true));
                            return false;
                        }
                        // For these systems, the difference between the furthest and nearest
                        // branch lengths after the first branch is checked against 40. Exceeding
                        // it only shows a warning; the edit is still accepted.
                        if (_system.systemType() == "KX6" || _system.systemType() == "KXR6" || _system.project.superLinkVersion == 2)
                        {
                            bool hasMinBranchLength = false;
                            float minFirstBranchLength = _system.getNearestLengthAfterFirstBranch(diagramEditObject.id, nMainLen, true, ref hasMinBranchLength);
                            if (hasMinBranchLength)
                            {
                                float checkBranchLength = furthestLength - minFirstBranchLength;
                                if (_system.systemType() == "KXZ")
                                {
                                    string iuDif = _system.IuHeightDifference.ToString();
                                    string iul = _system.IuPipeLengthUpper.ToString();
                                    string diffToUse = checkBranchLength.ToString("0.00");
                                    if (!_system.isHighheadCondition)
                                    {
                                        if (system.isSpecialPipingLimitationMethod(this.diagramEditObject.id, system.project.projectRegion.saveLength(Convert.ToSingle(tbEditDiagram.Text))))
                                        {
                                            _project.projectSpace.translator.translateDialog(843, 97, System.Windows.Forms.MessageBoxButtons.OK,
                                                System.Windows.Forms.MessageBoxIcon.Error, iuDif, iul, diffToUse);
                                        }
                                        else
                                        {
                                            // These three conditions together show the warning
                                            // when the height difference is over 18, or when it is
                                            // between 0 and 18 and the difference exceeds 85.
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

                // The total run is checked last, so the earlier limit messages take priority over
                // it.
                float totalRunLength = _system.getTotalPipeRun(nMainLen, diagramEditObject.id);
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
                // In bend-count mode, only a non-negative integer is accepted.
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
        /// An internal snapshot is taken before the edit so it can be undone if the size-140 3/8
        /// pipe check or the Refresh KX check fails. Only an edit that passes both becomes a user
        /// snapshot.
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
                    if (diagramEditLength)
                    {
                        bool refrigerantSystemUsesKXrules = false;
                        if (_system.ouModel != null)
                        {
                            refrigerantSystemUsesKXrules = this._project.projectSpace.peltetixData.isOutdoorRefreshKX(_system.ouModel);
                        }
                        if (refrigerantSystemUsesKXrules)
                        {
                            int houseHP = this._project.projectSpace.peltetixData.getOUHP(_system.ouModel); bool canProceed = true;
                            RefreshKXCheck(this._project, _system, houseHP, ref canProceed);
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
                // The rebuild runs twice in a row; each call is the same reBuild(false, -1).
                reBuild(false, -1);
                reBuild(false, -1);
            }
        }

        private void tbEditDiagram_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter saves and hides the box only when the input is valid; Escape hides it without
            // saving.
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
        /// Window message sent to start dragging by the title bar. Its value also serves as the
        /// translator id of the "Select All Downstream" menu text.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1;

        private TSystem _system;
        private TProject _project;
        public frmPalette _paletteForm;
        private frmProject _parentForm;

        private Panel pCanvas;
        private Graphics pnlG;
        private TextEdit tbEditDiagram;
        private Label lbTitle;

        private ArrayList selection = new ArrayList();
        public ArrayList compList = new ArrayList();
        private ArrayList pipeList = new ArrayList();
        private List<HRV_HotSpot> HRV_HotSpots = new List<HRV_HotSpot>();
        public ArrayList connectors = new ArrayList();
        public ArrayList remoteConnectors = new ArrayList();
        public ArrayList controlWires = new ArrayList();

        private bool diagramEditLength;
        private TPipingObject diagramEditObject;
        private string autoScrollDir;
        public bool selectMulti;

        public int startConnectorID;
        public int startRemoteConnectorID;
        public int currentStartID;

        public TCanvas(frmProject p)
        {
            _parentForm = p;
            InitializeComponent();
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
            throw new NotImplementedException();
        }

        public void reBuild(bool printMode, int startID)
        {
            throw new NotImplementedException();
        }

        public void createTitleBar()
        {
            throw new NotImplementedException();
        }

        public void drawSummaryBox()
        {
            throw new NotImplementedException();
        }

        public void AddWarningSymbols()
        {
            throw new NotImplementedException();
        }

        public int getMaxConnectorID()
        {
            throw new NotImplementedException();
        }

        public int getMaxRemoteConnectorID()
        {
            throw new NotImplementedException();
        }

        public void ComponentFieldToDiagram(TPaletteItem paletteItem, TPipingObject pipingObject, bool fromDiagram)
        {
            throw new NotImplementedException();
        }

        private TDrawingComponent2 getCurrentFromID(TPipingObject obj)
        {
            throw new NotImplementedException();
        }

        private TDrawingComponent2 getParentFromID(TPipingObject obj)
        {
            throw new NotImplementedException();
        }

        private void getDownStreamFromClone(TPipingObject startObject, ArrayList downStream, bool includeStart)
        {
            throw new NotImplementedException();
        }

        private void clearSelection()
        {
            throw new NotImplementedException();
        }

        private void cleanSelections()
        {
            throw new NotImplementedException();
        }

        private bool inSelectionList(TDrawingComponent2 dwComponent)
        {
            throw new NotImplementedException();
        }

        private void redrawCanvas()
        {
            throw new NotImplementedException();
        }

        private void activateWindow()
        {
            throw new NotImplementedException();
        }

        private void paintPipe(TPipingComponent2 pipe, Graphics g)
        {
            throw new NotImplementedException();
        }

        private void recalcRequirements(TIndoor iu, DataRow headRow)
        {
            throw new NotImplementedException();
        }

        private void RefreshKXCheck(TProject p, TSystem s, int houseHP, ref bool canProceed)
        {
            throw new NotImplementedException();
        }

        public void TDrawingComponent_DoubleClick(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        public void TDrawingPipe_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        public void TDrawingPipe_DoubleClick(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void TCanvas_Load(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void TCanvas_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void TCanvas_DragDrop(object sender, DragEventArgs e)
        {
            throw new NotImplementedException();
        }

        private void TCanvas_DragOver(object sender, DragEventArgs e)
        {
            throw new NotImplementedException();
        }

        private void TCanvas_GiveFeedback(object sender, GiveFeedbackEventArgs e)
        {
            throw new NotImplementedException();
        }

        private void TCanvas_Enter(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void TCanvas_KeyDown(object sender, KeyEventArgs e)
        {
            throw new NotImplementedException();
        }

        private void TCanvas_KeyUp(object sender, KeyEventArgs e)
        {
            throw new NotImplementedException();
        }

        private void TCanvas_Resize(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void mnuIcon_Opening(object sender, CancelEventArgs e)
        {
            throw new NotImplementedException();
        }

        private void mnuRestore_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void mnuMax_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void mnuDelete_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void mnuInsertBranch_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }
    }
}
