/*
 * Lays out a remote-control wiring diagram across DevExpress print pages. Indoor units are placed
 * first, each controller's master unit followed by its slaves; central or BMS controls come after
 * them. Items fill rows of horizontal slots, wrap to a new row at a row limit, and break to a new
 * page when wiringCheckForNewPage reports that the next row would not fit. Position state is
 * shared across all phases: the row baseline middleY, the slot counter, the previous item's anchor
 * (startX, startY) and the power-line height snakeY. For each item the order is: check for a row
 * break, draw the item, draw incoming connectors after a page break, then link the item to the
 * previous item.
 */
using System;
using System.Collections;
using System.Drawing;
using DevExpress.XtraPrinting;

namespace Melvirix
{
	public partial class frmPrintPreview : System.Windows.Forms.Form
	{

		/// <summary>
		/// Walks the indoor units in TSorter order, then printArray.centralControls in list order.
		/// middleY is the current row's baseline and is moved down in place on row and page breaks.
		/// </summary>
		private void sortIndoorUnitsForRemoteWiring(float unit, CreateAreaEventArgs e, float middleY, bool landscape, TPrintPiping printArray)
		{
			// Becomes true once a central has started a row. Every later central row break then
			// advances by only 1/1.8 of a normal row height, and the flag is passed on to the
			// snaked-line helpers.
			bool secondOnLine = false;
			// While true, the next item has no previous item on this page to link to. A same-row
			// item instead draws its power line from the left margin at x = 12.
			bool firstOnNewPage = true;
			// Set after a page break so the next item drawn also draws the incoming connectors. It
			// is cleared as soon as that item has drawn them.
			bool centralOnNewLine = false;
			// Counts every item across rows and pages and is never reset at a row. A row break
			// happens when index mod rowLimit is 1.
			int index = 1;						//int value representing the amount placed on the current row
			float startX = 0f;					//starting x value where the next unit should be placed
			float startY = 0f;					//starting y value where the next unit should be placed
			// Baseline height of the power line (middleY - 25) at the last placed item. It is
			// handed to printSnakedPower when a row wraps.
			float snakeY = 0f;

			//Determines the amount of controllers allowed in each row
			int rowLimit;
			// A three-pipe unit takes two slots (see the += 2 below), so its limits are half the
			// two-pipe limits: 16 or 8 in landscape, 10 or 5 in portrait.
			if (landscape)
			{
				if (printArray.system.threePipe == true)
				{
					rowLimit = 8;
				}
				else
				{
					rowLimit = 16;
				}
			}
			else
			{
				if (printArray.system.threePipe == true)
				{
					rowLimit = 5;
				}
				else
				{
					rowLimit = 10;
				}
			}

			//**************************************************************
			//*This section will organize Master Indoor Units and 3-pipes
			//*based on their downstream number
			//**************************************************************
			ArrayList priorityList = new ArrayList();

			// Only three-pipe systems fill priorityList. The list is passed unsorted to every
			// printWiringIdoorUnit call.
			if (printArray.system.threePipe == true)
			{
				for (int i = 0; i < printArray.system.pipingComponents.Count; i++)
				{
					if (printArray.system.pipingComponents[i] is TPFD)
					{
						TPFD curSS = (TPFD)printArray.system.pipingComponents[i];
						int localMin = 999;
						// 999 is passed in as the starting minimum, and a result of 999 is treated
						// as "no unit downstream". Such branches get no entry.
						int no = getSmallestUnitNoDownstream(curSS, localMin, 1, printArray.system);

						if (no != 999)
						{
							TSortItem item = new TSortItem();
							item.order = no;
							item.id = curSS.id;
							priorityList.Add(item);
						}
					}
					else if (printArray.system.pipingComponents[i] is TMultiPFD)
					{
						// Ports 1 to 4 of a multi-branch component are checked separately. Each
						// port that has a downstream unit adds its own entry, with the port number
						// stored in value3.
						for (int j = 1; j < 5; j++)
						{
							TMultiPFD curMultiSS = (TMultiPFD)printArray.system.pipingComponents[i];
							int localMin = 999;
							int no = this.getSmallestUnitNoDownstream(curMultiSS, localMin, j, printArray.system);

							if (no != 999)
							{
								TSortItem item = new TSortItem();
								item.order = no;
								item.id = curMultiSS.id;
								item.value3 = j;
								priorityList.Add(item);
							}
						}
					}
				}
			}
			// inUnits and inUnitPriority are filled in step. After inUnitPriority is sorted, each
			// of its entries is matched back to its drawing component by id.
			ArrayList inUnits = new ArrayList();
			ArrayList inUnitPriority = new ArrayList();
			for (int i = 0; i < printArray.drawingComponents.Count; i++)
			{
				ArrayList curList = (ArrayList)printArray.drawingComponents[i];
				for (int j = 0; j < curList.Count; j++)
				{
					if (((TDrawingComponent2)curList[j]).ParentObject is TIndoor)
					{
						TSortItem item = new TSortItem();
						item.id = ((TDrawingComponent2)curList[j]).ParentObject.id;
						item.value = ((TIndoor)((TDrawingComponent2)curList[j]).ParentObject).unitNo;
						item.value2 = 1;
						inUnits.Add(curList[j]);
						inUnitPriority.Add(item);
					}
				}
			}
			TSorter.sort(inUnitPriority);

			// Horizontal slot of the next item. Its x is slot * unit, and every new row restarts
			// it at 0.4. For example, with unit = 100 the first unit sits at x = 40 and the next
			// at 140, or at 240 for three-pipe.
			float controllerUnitLocation = 0.4f;
			for (int i = 0; i < inUnitPriority.Count; i++)
			{
				for (int j = 0; j < inUnits.Count; j++)
				{
					if (((TSortItem)inUnitPriority[i]).id == ((TIndoor)((TDrawingComponent2)inUnits[j]).ParentObject).id)
					{
						TIndoor curIndoor = (TIndoor)((TDrawingComponent2)inUnits[j]).ParentObject;
						// preventControllerOutOfWhack is set only when this unit is its
						// controller's master. indoorHasController alone decides the check after
						// the controller loop.
						bool indoorHasController = false;
						bool preventControllerOutOfWhack = false;
						//*****************************************************************
						// This chunk of code will force controllers to line up
						//*****************************************************************
						for (int k = 0; k < printArray.system.controllers.Count; k++)
						{
							TRemoteController curController = (TRemoteController)printArray.system.controllers[k];
							if (curIndoor.controllerid == curController.id)
							{
								indoorHasController = true;
								// Only the master of a controller draws the group, first itself
								// and then its slaves. A non-master unit is skipped when its own
								// turn comes in the outer loop.
								if (curController.masterIndoor == curIndoor.id)
								{
									preventControllerOutOfWhack = true;
									bool newRow = false;
									bool newPage = false;
									// Row-break rule, repeated for every item below. With rowLimit
									// 10, items 1 to 10 share the first row; at index 11 the
									// remainder is 1, so item 11 starts a new row, and item 21
									// starts the next.
									if (index > 1)
									{
										int rem;
										Math.DivRem(index, rowLimit, out rem);
										if (rem == 1)
										{
											newRow = true;
										}
									}
									if (newRow)
									{
										// isController is false here, so the check asks for 1.85
										// row heights of room below the current baseline.
										newPage = this.wiringCheckForNewPage(landscape, false, false, e, unit, middleY);
										if (newPage == true)
										{
											// Outgoing connectors are drawn at the previous item's
											// anchor before the page is closed. After pageBreak,
											// startX and startY refer to the old page.
											printWiringOFFConnectors(controllerUnitLocation, unit, e, middleY, startY, startX, false);
											this.pageBreak(e);
											// After a break, the new page starts at 0.75 unit
											// down. centralOnNewLine makes the next unit draw the
											// incoming connectors that pair with the outgoing
											// ones, and firstOnNewPage keeps it from also snaking
											// lines over from the old page's last unit.
											middleY = unit * 0.75f;
											centralOnNewLine = true;
											firstOnNewPage = true;
										}
										else
										{
											if (landscape)
											{
												// These row heights must match the constants in
												// wiringCheckForNewPage, or the page-fit test will
												// measure a different height from the one actually
												// used.
												middleY += 2.75f * unit;
											}
											else
											{
												middleY += 2.425f * unit;
											}
										}

										controllerUnitLocation = 0.4f;
										float curX = controllerUnitLocation * unit;
										printWiringIdoorUnit(curX, middleY, e, curIndoor, true, unit, priorityList, printArray.system, firstOnNewPage, curController.hasSlave);
										if (centralOnNewLine)
										{
											printWiringINConnectors(controllerUnitLocation, unit, e, middleY, false);
											centralOnNewLine = false;
										}
										// On a wrapped row of the same page, the first unit is
										// joined back to the last unit of the row above by snaked
										// power and outdoor-control lines. snakeY then moves to
										// this row.
										if (!firstOnNewPage)
										{
											//Create dotted snaking line and power only
											printSnakedPower(controllerUnitLocation, unit, e, middleY, startX, startY, snakeY, printArray.system, false, false);
											snakeY = middleY - 25;
											printSnakedOutdoorControl(controllerUnitLocation, unit, e, middleY, startX, startY, printArray.system, false, false);
										}
									}
									else
									{
										float curX = controllerUnitLocation * unit;
										printWiringIdoorUnit(curX, middleY, e, curIndoor, true, unit, priorityList, printArray.system, firstOnNewPage, curController.hasSlave);
										if (centralOnNewLine)
										{
											printWiringINConnectors(controllerUnitLocation, unit, e, middleY, false);
											centralOnNewLine = false;
										}
										// Same row: a unit that opens a page gets a power line
										// from the margin. Otherwise the power line comes from the
										// previous item's slot, one slot back or two for
										// three-pipe. With unit = 100 at slot 1.4, it runs from x
										// of about 53.3 to about 153.3 at y = middleY - 25.
										if (firstOnNewPage)
										{
											//Create power line
											this.printPowerLine(0, 0, 6f * 2, middleY - ((1f * 50) / 2), (controllerUnitLocation * unit) + (unit / 3 * 1.6f / 4), middleY - ((1f * 50) / 2), e, 1);
											snakeY = middleY - ((1f * 50) / 2);

										}
										else
										{
											if (!printArray.system.threePipe)
											{
												this.printPowerLine(0, 0, ((controllerUnitLocation - 1) * unit) + (unit / 3 * 1.6f / 4), middleY - ((1f * 50) / 2), (controllerUnitLocation * unit) + (unit / 3 * 1.6f / 4), middleY - ((1f * 50) / 2), e, 1);
											}
											else
											{
												this.printPowerLine(0, 0, ((controllerUnitLocation - 2) * unit) + (unit / 3 * 1.6f / 4), middleY - ((1f * 50) / 2), (controllerUnitLocation * unit) + (unit / 3 * 1.6f / 4), middleY - ((1f * 50) / 2), e, 1);
											}
											snakeY = middleY - ((1f * 50) / 2);
											// Three red dotted segments form the control link. The
											// first goes up and right from the previous anchor by
											// unit/5. The second crosses to a point unit/5 left of
											// and above this unit's anchor. The third drops from
											// there to the anchor.
											this.printDottedLine(0, 0, startX, startY, startX + (unit / 5), startY - (unit / 5), e, 1, System.Drawing.Color.Red, false);
											this.printDottedLine(0, 0, startX + (unit / 5), startY - (unit / 5), (controllerUnitLocation * unit) + ((unit * 1.6f) / 4) - (unit / 5), middleY - (unit / 5), e, 1, System.Drawing.Color.Red, false);
											this.printDottedLine(0, 0, (controllerUnitLocation * unit) + ((unit * 1.6f) / 4), middleY, (controllerUnitLocation * unit) + ((unit * 1.6f) / 4) - (unit / 5), middleY - (unit / 5), e, 1, System.Drawing.Color.Red, false);
										}
									}
									//Store current position as start for next unit	
									startX = (controllerUnitLocation * unit) + ((unit * 1.6f) / 4);
									startY = middleY;
									firstOnNewPage = false;
									if (!printArray.system.threePipe)
    								{
                                        controllerUnitLocation++;
                                    }
                                    else
                                    {
                                        controllerUnitLocation += 2;
									}
									index++;
									// Collects every unit on the same controller other than the
									// master. After TSorter.sort the slaves are drawn in list
									// order, directly after the master and under the same row and
									// page rules.
									ArrayList slaveList = new ArrayList();

									//Create list of slaves associated with the current controller
									for (int ii = 0; ii < inUnits.Count; ii++)
									{
										TIndoor curUnit = (TIndoor)((TDrawingComponent2)inUnits[ii]).ParentObject;
										if (curUnit.controllerid == curController.id && curUnit.id != curController.masterIndoor)
										{
											TSortItem curS = new TSortItem();
											curS.id = curUnit.id;
											curS.value = curUnit.unitNo;
											slaveList.Add(curS);
										}
									}
									TSorter.sort(slaveList);
									//Wire Slaves
									for (int iii = 0; iii < slaveList.Count; iii++)
									{
										for (int jj = 0; jj < inUnits.Count; jj++)
										{
											// Linear search for the slave's drawing component. The
											// break after drawing ensures that each slaveList
											// entry is drawn once.
											TIndoor curS = (TIndoor)((TDrawingComponent2)inUnits[jj]).ParentObject;
											if (curS.id == ((TSortItem)slaveList[iii]).id)
											{
												newRow = false;
												newPage = false;
												if (index > 1)
												{
													int rem;
													Math.DivRem(index, rowLimit, out rem);
													if (rem == 1)
													{
														newRow = true;
													}
												}
												if (newRow)
												{
													newPage = this.wiringCheckForNewPage(landscape, false, false, e, unit, middleY);
													if (newPage)
													{
														printWiringOFFConnectors(controllerUnitLocation, unit, e, middleY, startY, startX, false);
														this.pageBreak(e);
														middleY = unit * 0.75f;
														centralOnNewLine = true;
														firstOnNewPage = true;
													}
													else
													{
														if (landscape)
														{
															middleY += 2.75f * unit;
														}
														else
														{
															middleY += 2.425f * unit;
														}
													}

													controllerUnitLocation = 0.4f;
													float curX = controllerUnitLocation * unit;
													bool slaveConnected = false;
													bool controllerHasSlave = false;
													// With super-link version 2, a slave that is itself
													// the master of some controller is drawn as
													// controlled and takes that controller's hasSlave
													// flag. Every other slave uses the overload without
													// that flag.
													if (_project.superLinkVersion == 2)
													{
														foreach (TRemoteController curCont in printArray.system.controllers)
														{
															if (curCont.masterIndoor == curS.id)
															{
																slaveConnected = true;
																controllerHasSlave = curCont.hasSlave;
																break;
															}
														}
													}
													if (slaveConnected)
													{
														printWiringIdoorUnit(curX, middleY, e, curS, true, unit, priorityList, printArray.system, firstOnNewPage, controllerHasSlave);
													}
													else
													{
														printWiringIdoorUnit(curX, middleY, e, curS, false, unit, priorityList, printArray.system, firstOnNewPage);
													}
													if (centralOnNewLine)
													{
														// Unlike masters and unconnected units, slaves pass
														// true to printWiringINConnectors.
														printWiringINConnectors(controllerUnitLocation, unit, e, middleY, true);
														centralOnNewLine = false;
													}
													if (!firstOnNewPage)
													{
														//Create dotted snaking line and power only
														printSnakedPower(controllerUnitLocation, unit, e, middleY, startX, startY, snakeY, printArray.system, false, false);
														snakeY = middleY - ((1f * 50) / 2);

														printSnakedOutdoorControl(controllerUnitLocation, unit, e, middleY, startX, startY, printArray.system, false, false);
														// Slaves on a wrapped row also get a snaked
														// indoor-control line, which masters and unconnected
														// units do not draw.
														printSnakedIndoorControl(controllerUnitLocation, unit, e, middleY, startX, startY, printArray.system);

													}
												}
												else
												{
													float curX = controllerUnitLocation * unit;
													bool slaveConnected = false;
													bool controllerHasSlave = false;
													if (_project.superLinkVersion == 2)
													{
														foreach (TRemoteController curCont in printArray.system.controllers)
														{
															if (curCont.masterIndoor == curS.id)
															{
																slaveConnected = true;
																controllerHasSlave = curCont.hasSlave;
																break;
															}
														}
													}
													if (slaveConnected)
													{
														printWiringIdoorUnit(curX, middleY, e, curS, true, unit, priorityList, printArray.system, firstOnNewPage, controllerHasSlave);
													}
													else
													{
														printWiringIdoorUnit(curX, middleY, e, curS, false, unit, priorityList, printArray.system, firstOnNewPage);
													}
													if (centralOnNewLine)
													{
														printWiringINConnectors(controllerUnitLocation, unit, e, middleY, true);
														centralOnNewLine = false;
													}
													// A slave that opens a page draws no margin power
													// line in this branch; it only records snakeY.
													if (firstOnNewPage)
													{
														snakeY = middleY - ((1f * 50) / 2);

													}
													else
													{
														if (!printArray.system.threePipe)
														{
															this.printPowerLine(0, 0, ((controllerUnitLocation - 1) * unit) + (unit / 3 * 1.6f / 4), middleY - ((1f * 50) / 2), (controllerUnitLocation * unit) + (unit / 3 * 1.6f / 4), middleY - ((1f * 50) / 2), e, 1);
														}
														else
														{
															this.printPowerLine(0, 0, ((controllerUnitLocation - 2) * unit) + (unit / 3 * 1.6f / 4), middleY - ((1f * 50) / 2), (controllerUnitLocation * unit) + (unit / 3 * 1.6f / 4), middleY - ((1f * 50) / 2), e, 1);
														}
														snakeY = middleY - ((1f * 50) / 2);
														this.printDottedLine(0, 0, startX, startY, startX + (unit / 5), startY - (unit / 5), e, 1, System.Drawing.Color.Red, false);
														this.printDottedLine(0, 0, startX + (unit / 5), startY - (unit / 5), (controllerUnitLocation * unit) + ((unit * 1.6f) / 4) - (unit / 5), middleY - (unit / 5), e, 1, System.Drawing.Color.Red, false);
														this.printDottedLine(0, 0, (controllerUnitLocation * unit) + ((unit * 1.6f) / 4), middleY, (controllerUnitLocation * unit) + ((unit * 1.6f) / 4) - (unit / 5), middleY - (unit / 5), e, 1, System.Drawing.Color.Red, false);
														// The purple segments follow the same up, across and
														// down path as the red ones, shifted down by
														// unit/3*1.6 (about 0.53 unit). They join the slave
														// to the previous item.
														this.printDottedLine(0, 0, startX, startY + (unit / 3 * 1.6f), startX + (unit / 5), startY + (unit / 5) + (unit / 3 * 1.6f), e, 1, System.Drawing.Color.Purple, true);
														this.printDottedLine(0, 0, startX + (unit / 5), startY + (unit / 5) + (unit / 3 * 1.6f), (controllerUnitLocation * unit) + ((unit * 1.6f) / 4) - (unit / 5), middleY + (unit / 5) + (unit / 3 * 1.6f), e, 1, System.Drawing.Color.Purple, true);
														this.printDottedLine(0, 0, (controllerUnitLocation * unit) + ((unit * 1.6f) / 4), middleY + (unit / 3 * 1.6f), (controllerUnitLocation * unit) + ((unit * 1.6f) / 4) - (unit / 5), middleY + (unit / 5) + (unit / 3 * 1.6f), e, 1, System.Drawing.Color.Purple, true);
													}
												}
												//Store current position as start for next unit	
												startX = (controllerUnitLocation * unit) + ((unit * 1.6f) / 4);
												startY = middleY;
												firstOnNewPage = false;
												if (!printArray.system.threePipe)
												{
													controllerUnitLocation++;
												}
												else
												{
													controllerUnitLocation += 2;
												}
												index++;
												break;
											}
										}
									}
								}
							}
						}
						// Any unit with a controller is drawn only as part of its master's group,
						// so it never takes the unconnected path below.
						if ((indoorHasController && preventControllerOutOfWhack) || indoorHasController)
						{
							break;
						}
						else
						{
							// A unit with no matching controller is drawn on its own. It passes
							// false for the controller flag and uses the same row, page and link
							// steps as a master.
							bool newRow = false;
							bool newPage = false;
							if (index > 1)
							{
								int rem;
								Math.DivRem(index, rowLimit, out rem);
								if (rem == 1)
								{
									newRow = true;
								}
							}
							if (newRow)
							{
								newPage = this.wiringCheckForNewPage(landscape, false, false, e, unit, middleY);
								if (newPage == true)
								{
									printWiringOFFConnectors(controllerUnitLocation, unit, e, middleY, startY, startX, false);
									this.pageBreak(e);
									middleY = unit * 0.75f;
									centralOnNewLine = true;
									firstOnNewPage = true;
								}
								else
								{
									if (landscape)
									{
										middleY += 2.75f * unit;
									}
									else
									{
										middleY += 2.425f * unit;
									}
								}

								controllerUnitLocation = 0.4f;
								float curX = controllerUnitLocation * unit;
								printWiringIdoorUnit(curX, middleY, e, curIndoor, false, unit, priorityList, printArray.system, firstOnNewPage);
								if (centralOnNewLine)
								{
									printWiringINConnectors(controllerUnitLocation, unit, e, middleY, false);
									centralOnNewLine = false;
								}
								if (!firstOnNewPage)
								{
									//Create dotted snaking line and power only
									printSnakedPower(controllerUnitLocation, unit, e, middleY, startX, startY, snakeY, printArray.system, false, false);
									snakeY = middleY - 25;
									printSnakedOutdoorControl(controllerUnitLocation, unit, e, middleY, startX, startY, printArray.system, false, false);
								}
							}
							else
							{
								float curX = controllerUnitLocation * unit;
								printWiringIdoorUnit(curX, middleY, e, curIndoor, false, unit, priorityList, printArray.system, firstOnNewPage);
								if (centralOnNewLine)
								{
									printWiringINConnectors(controllerUnitLocation, unit, e, middleY, false);
									centralOnNewLine = false;
								}
								if (firstOnNewPage)
								{
									//Create power line
									this.printPowerLine(0, 0, 6f * 2, middleY - ((1f * 50) / 2), (controllerUnitLocation * unit) + (unit / 3 * 1.6f / 4), middleY - ((1f * 50) / 2), e, 1);
									snakeY = middleY - ((1f * 50) / 2);

								}
								else
								{
									if (!printArray.system.threePipe)
									{
										this.printPowerLine(0, 0, ((controllerUnitLocation - 1) * unit) + (unit / 3 * 1.6f / 4), middleY - ((1f * 50) / 2), (controllerUnitLocation * unit) + (unit / 3 * 1.6f / 4), middleY - ((1f * 50) / 2), e, 1);
									}
									else
									{
										this.printPowerLine(0, 0, ((controllerUnitLocation - 2) * unit) + (unit / 3 * 1.6f / 4), middleY - ((1f * 50) / 2), (controllerUnitLocation * unit) + (unit / 3 * 1.6f / 4), middleY - ((1f * 50) / 2), e, 1);
									}
									snakeY = middleY - ((1f * 50) / 2);
									this.printDottedLine(0, 0, startX, startY, startX + (unit / 5), startY - (unit / 5), e, 1, System.Drawing.Color.Red, false);
									this.printDottedLine(0, 0, startX + (unit / 5), startY - (unit / 5), (controllerUnitLocation * unit) + ((unit * 1.6f) / 4) - (unit / 5), middleY - (unit / 5), e, 1, System.Drawing.Color.Red, false);
									this.printDottedLine(0, 0, (controllerUnitLocation * unit) + ((unit * 1.6f) / 4), middleY, (controllerUnitLocation * unit) + ((unit * 1.6f) / 4) - (unit / 5), middleY - (unit / 5), e, 1, System.Drawing.Color.Red, false);
								}
							}

							//Store current position as start for next unit	
							startX = (controllerUnitLocation * unit) + ((unit * 1.6f) / 4);
							startY = middleY;
							firstOnNewPage = false;
							if (!printArray.system.threePipe)
							{
								controllerUnitLocation++;
							}
							else
							{
								controllerUnitLocation += 2;
							}
							index++;
							break;
						}
					}
				}
			}

			// Centrals advance one slot each (see the end of this loop), so the three-pipe counts
			// are converted to single slots. For example, in portrait after four units index is 5
			// and becomes 9, and rowLimit becomes 10. The centrals then fill slots 8.4 and 9.4,
			// and index 11 wraps.
			if (printArray.system.threePipe == true)
			{
				//*****************************************************************
				// This chunk of code will force 3-pipes to double space
				//*****************************************************************
				index = index * 2 - 1;
				rowLimit = rowLimit * 2;
			}
			//Organizes remote controllers second
			bool firstCentral = true;
			for (int i = 0; i < printArray.centralControls.Count; i++)
			{
				bool newRow = false;
				bool newPage = false;
				if (index > 1)
				{
					int rem;
					Math.DivRem(index, rowLimit, out rem);
					if (rem == 1)
					{
						newRow = true;
					}
				}

				if (newRow)
				{
					newPage = this.wiringCheckForNewPage(landscape, true, firstCentral, e, unit, middleY);
					firstCentral = false;
					if (newPage == true)
					{
						printWiringOFFConnectors(controllerUnitLocation, unit, e, middleY, startY, startX, false);
						this.pageBreak(e);
						middleY = unit * 0.75f;
						centralOnNewLine = true;
						firstOnNewPage = true;
					}
					else
					{
						if (landscape)
						{
							if (secondOnLine)
							{
								// Central rows after the first are shorter. In landscape with unit
								// = 100, the advance is 275 / 1.8, about 152.8, instead of 275.
								middleY += 2.75f * unit / 1.8f;
							}
							else
							{
								middleY += 2.75f * unit;
							}
						}
						else
						{
							if (secondOnLine)
							{
								middleY += 2.425f * unit / 1.8f;
							}
							else
							{
								middleY += 2.425f * unit;
							}
						}
					}
					controllerUnitLocation = 0.4f;
					//Have to handle centrals and blanks
					float curX = controllerUnitLocation * unit;

					// Each central-control entry that is not a TCentralController is cast to
					// TBMSController, which throws if it is neither type.
					if (printArray.centralControls[i] is TCentralController)
					{
						printWiringCentral(curX, middleY, (TCentralController)printArray.centralControls[i], null, e, unit);
					}
					else
					{
						printWiringCentral(curX, middleY, null, (TBMSController)printArray.centralControls[i], e, unit);
					}


					if (centralOnNewLine)
					{
						printWiringINConnectors(controllerUnitLocation, unit, e, middleY, false);
						centralOnNewLine = false;
					}
					if (!firstOnNewPage)
					{
						//Create dotted snaking line and power only
						printSnakedPower(controllerUnitLocation, unit, e, middleY, startX, startY, snakeY, printArray.system, secondOnLine, true);
						snakeY = middleY - ((1f * 50) / 2);

						printSnakedOutdoorControl(controllerUnitLocation, unit, e, middleY, startX, startY, printArray.system, secondOnLine, true);

					}
					secondOnLine = true;

				}
				else
				{
					float curX = controllerUnitLocation * unit;
					if (printArray.centralControls[i] is TCentralController)
					{
						printWiringCentral(curX, middleY, (TCentralController)printArray.centralControls[i], null, e, unit);
					}
					else
					{
						printWiringCentral(curX, middleY, null, (TBMSController)printArray.centralControls[i], e, unit);
					}


					if (centralOnNewLine)
					{
						printWiringINConnectors(controllerUnitLocation, unit, e, middleY, false);
						centralOnNewLine = false;
					}
					if (firstOnNewPage)
					{
						//Create power line
						this.printPowerLine(0, 0, 6f * 2, middleY - ((1f * 50) / 2), (controllerUnitLocation * unit) + (unit / 3 * 1.6f / 4), middleY - ((1f * 50) / 2), e, 1);
						snakeY = middleY - ((1f * 50) / 2);

					}
					else
					{
						// The first central on a three-pipe row follows a unit two slots to its
						// left, so its power line starts two slots back. Later centrals start one
						// slot back.
						if (i == 0 && printArray.system.threePipe == true)
						{
							this.printPowerLine(0, 0, ((controllerUnitLocation - 2) * unit) + (unit / 3 * 1.6f / 4), middleY - ((1f * 50) / 2), (controllerUnitLocation * unit) + (unit / 3 * 1.6f / 4), middleY - ((1f * 50) / 2), e, 1);
						}
						else
						{
							this.printPowerLine(0, 0, ((controllerUnitLocation - 1) * unit) + (unit / 3 * 1.6f / 4), middleY - ((1f * 50) / 2), (controllerUnitLocation * unit) + (unit / 3 * 1.6f / 4), middleY - ((1f * 50) / 2), e, 1);
						}
						snakeY = middleY - ((1f * 50) / 2);
						this.printDottedLine(0, 0, startX, startY, startX + (unit / 5), startY - (unit / 5), e, 1, System.Drawing.Color.Red, false);
						this.printDottedLine(0, 0, startX + (unit / 5), startY - (unit / 5), (controllerUnitLocation * unit) + ((unit * 1.6f) / 4) - (unit / 5), middleY - (unit / 5), e, 1, System.Drawing.Color.Red, false);
						this.printDottedLine(0, 0, (controllerUnitLocation * unit) + ((unit * 1.6f) / 4), middleY, (controllerUnitLocation * unit) + ((unit * 1.6f) / 4) - (unit / 5), middleY - (unit / 5), e, 1, System.Drawing.Color.Red, false);

					}
				}
				//Store current position as start for next unit	
				startX = (controllerUnitLocation * unit) + ((unit * 1.6f) / 4);
				startY = middleY;
				firstOnNewPage = false;
				// Centrals always take one slot, whatever the pipe type.
				controllerUnitLocation++;
				index++;
			}
		}

		/// <summary>
		/// Returns true when the next row would pass e.Graph.ClientPageSize.Height. The first
		/// central row needs 1.5 row heights below middleY, a later central row needs 1, and an
		/// indoor row needs 1.85. For example, in landscape with unit = 100 and middleY = 500, an
		/// indoor row needs the page height to be at least 1008.75.
		/// </summary>
		private bool wiringCheckForNewPage(bool landscape, bool isController, bool firstControllerOnNewLine, CreateAreaEventArgs e, float unit, float middleY)
		{
			bool newPage = false;
			// Row heights match the advances used by sortIndoorUnitsForRemoteWiring, 2.75 unit in
			// landscape and 2.425 unit in portrait.
			float landscapeControlLine = 2.75f * unit;
			float landscapeControlLineHalf = landscapeControlLine / 2;
			float portraitControlLine = 2.425f * unit;
			float portraitControlLineHalf = portraitControlLine / 2;


			if (firstControllerOnNewLine)
			{
				if (landscape)
				{
					if ((middleY + landscapeControlLine + landscapeControlLineHalf) > e.Graph.ClientPageSize.Height)
					{
						newPage = true;
					}
				}
				else
				{
					if ((middleY + portraitControlLine + portraitControlLineHalf) > e.Graph.ClientPageSize.Height)
					{
						newPage = true;
					}
				}
			}
			else
			{
				if (isController)
				{
					if (landscape)
					{
						// Two halves make one full row height, the space one shorter central row
						// needs.
						if ((middleY + landscapeControlLineHalf + landscapeControlLineHalf) > e.Graph.ClientPageSize.Height)
						{
							newPage = true;
						}
					}
					else
					{
						if ((middleY + portraitControlLineHalf + portraitControlLineHalf) > e.Graph.ClientPageSize.Height)
						{
							newPage = true;
						}
					}
				}
				else
				{
					if (landscape)
					{
						// A full row plus 0.85 of another leaves room below the new row for an
						// indoor unit's drawing, which is taller than its row spacing.
						if ((middleY + landscapeControlLine + (landscapeControlLine * 0.85f)) > e.Graph.ClientPageSize.Height)
						{
							newPage = true;
						}
					}
					else
					{
						if ((middleY + portraitControlLine + (portraitControlLine * 0.85f)) > e.Graph.ClientPageSize.Height)
						{
							newPage = true;
						}
					}
				}
			}


			return newPage;
		}
		}
}
