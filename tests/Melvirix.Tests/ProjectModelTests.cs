/*
 * Exercises the refrigerant piping project model through xUnit facts that all share one project
 * space. The helpers append typed piping objects to a system's component list in call order, so
 * each fact reaches an item by its list index. smallTree builds the same five-item tree with known
 * lengths and catalogue capabilities, and most facts start from it. The facts save and reopen a
 * project, walk the undo and redo history, and check length and capacity queries against
 * hand-traced numbers. They also run the capacity correction and check palette grouping, control
 * disabling, the recent-files list and error ordering.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using esolution.Errors.Models;
using Melvirix;
using Xunit;

namespace Melvirix.Tests
{
	/// <summary>
	/// The project model: a small tree, saved and opened again, undone and redone, measured and
	/// corrected.
	/// </summary>
	public class ProjectModelTests
	{
		/// <summary>
		/// One project space serves every fact and helper. Facts take a fresh project from it
		/// through NewProject instead of sharing a tree, and addIndoor reads catalogue data through
		/// its peltetixData.
		/// </summary>
		private static readonly TProjectSpace projectSpace = new TProjectSpace();

		/// <summary>
		/// Sets the fields every piping object has and appends the item to pipingComponents, so its
		/// list index follows the call order, not the id; in smallTree item id n lands at index n -
		/// 1. A parent of -1 hangs the item straight off the outdoor unit, and order places it
		/// among its siblings.
		/// </summary>
		private static T add<T>(TSystem system, int id, int parent, int order, float pipeLength) where T : TPipingObject, new()
		{
			T item = new T();
			item.id = id;
			item.parent = parent;
			item.order = order;
			item.system = system.id;
			item.pipeLength = pipeLength;
			system.pipingComponents.Add(item);
			return item;
		}

		/// <summary>
		/// The unit number equals the tree id, and the capabilities are read from the catalogue at
		/// high fan speed. The correction fact expects these rated values back as 5.6 cooling and
		/// 6.3 heating for FDT56KXE6F when every correction is off.
		/// </summary>
		private static TIndoor addIndoor(TSystem system, int id, int parent, int order, float pipeLength, string model, float capacity)
		{
			TIndoor indoor = add<TIndoor>(system, id, parent, order, pipeLength);
			indoor.model = model;
			indoor.capacity = capacity;
			indoor.unitNo = id;
			indoor.coolingCapability = projectSpace.peltetixData.getIndoorTC(model, FanSpeed.fsHigh);
			indoor.sensibleCapability = projectSpace.peltetixData.getIndoorSHCJapan(model, FanSpeed.fsHigh, 2, false);
			indoor.heatingCapability = projectSpace.peltetixData.getIndoorHeating(model, FanSpeed.fsHigh);
			return indoor;
		}

		/// <summary>
		/// OU FDC224KXE6 -10 m- branch 1 -5 m- indoor 2 (56)
		///                   -8 m- header 3 -4 m- indoor 4 (71)
		///                                  -6 m- indoor 5 (28)
		/// indoor 4 has 10 bends
		/// </summary>
		private static TSystem smallTree()
		{
			TProject project = projectSpace.NewProject();
			TSystem system = project.NewSystem();
			system.ouModel = "FDC224KXE6";
			add<TBranch>(system, 1, -1, 1, 10);
			addIndoor(system, 2, 1, 1, 5, "FDT56KXE6F", 56);
			THeader header = add<THeader>(system, 3, 1, 2, 8);
			// numPipes and model are set after add because add fills only the fields common to all
			// piping objects.
			header.numPipes = 2;
			header.model = "HEAD4-22-1G";
			// The ten bends sit on unit 4, which is off the longest run (to unit 5, 10 + 8 + 6 =
			// 24 m), so the bend correction can be told apart from the length correction.
			addIndoor(system, 4, 3, 1, 4, "FDT71KXE6F", 71).bends = 10;
			addIndoor(system, 5, 3, 2, 6, "FDT28KXE6F", 28);
			return system;
		}

		/// <summary>
		/// Appends an in-use row to the system's Palette table. ID is read back only after
		/// Rows.Add, so the table supplies it. TCCooling is written as the string "5.5", and the
		/// reopen fact expects that string back.
		/// </summary>
		private static DataRow addPaletteRow(TSystem system, int unitNo, long order, string model)
		{
			DataRow row = system.palette.Tables["Palette"].NewRow();
			row["UnitNo"] = unitNo;
			row["Order"] = order;
			row["ModelName"] = model;
			row["RowType"] = 1;
			row["InUse"] = true;
			row["Qty"] = 1;
			row["TCCooling"] = "5.5";
			system.palette.Tables["Palette"].Rows.Add(row);
			return row;
		}

		[Fact]
		public void aSavedProjectOpensAgainWithItsTreePaletteAndControllers()
		{
			TSystem system = smallTree();
			TProject project = system.project;
			project.projectName = "Office";
			project.superLinkVersion = 2;
			project.correctionOptions.bends = false;
			project.projectRegion.metric = false;
			system.designConditions.cooling.outdoorDryBulb = 38.5f;
			TIndoor indoor = (TIndoor)system.pipingComponents[1];
			indoor.fanspeed = FanSpeed.fsLow;
			indoor.RefreshKXPreferredLiquid = 9.52f;
			indoor.OptionParts.Add(new TMHIData.OptionalPart { Model = "UTZ-KX" });
			indoor.paletteID = (int)addPaletteRow(system, 1, 1000, "FDT56KXE6F")["ID"];
			TRemoteController controller = new TRemoteController();
			controller.id = 6;
			controller.masterIndoor = 2;
			controller.wired = true;
			controller.model = "RC-E5";
			system.controllers.Add(controller);
			// The free end is the sixth item appended, so it sits at index 5, which is where the
			// reopened system is searched for it.
			TRemoteControllerFreeEnd remoteEnd = add<TRemoteControllerFreeEnd>(system, 7, 2, 1, 0);
			remoteEnd.indoor = indoor;
			((THeader)system.pipingComponents[2]).pipeLength = 1f / 3f;
			TCentralController central = new TCentralController();
			central.model = "SC-SL2NA-E";
			central.superlink = 1;
			project.centralControllers.Add(central);
			string file = Path.Combine(Path.GetTempPath(), "ProjectModelTests.prj");

			projectSpace.SaveProject(file, project);
			TProject opened = projectSpace.OpenProject(file);

			// SaveProject records the path on the project passed to it, not only on the one it
			// opens.
			Assert.Equal(file, project.projectFilename);
			Assert.Equal("Office", opened.projectName);
			Assert.False(opened.correctionOptions.bends);
			Assert.False(opened.projectRegion.metric);
			Assert.Equal("SC-SL2NA-E", ((TCentralController)opened.centralControllers[0]).model);
			TSystem openedSystem = (TSystem)opened.systems[0];
			Assert.Same(opened, openedSystem.project);
			Assert.Equal("FDC224KXE6", openedSystem.ouModel);
			Assert.Equal(38.5f, openedSystem.designConditions.cooling.outdoorDryBulb);
			Assert.Equal(system.pipingComponents.Count, openedSystem.pipingComponents.Count);
			THeader header = (THeader)openedSystem.pipingComponents[2];
			Assert.Equal("HEAD4-22-1G", header.model);
			Assert.Equal(2, header.numPipes);
			// every bit of a length comes back
			Assert.Equal(1f / 3f, header.pipeLength);
			TIndoor openedIndoor = (TIndoor)openedSystem.pipingComponents[1];
			Assert.Equal(FanSpeed.fsLow, openedIndoor.fanspeed);
			Assert.Equal(9.52f, openedIndoor.RefreshKXPreferredLiquid);
			// Only the liquid preference was set, so the suction one must come back unset as null
			// rather than as zero.
			Assert.Null(openedIndoor.RefreshKXPreferredSuction);
			Assert.Equal("UTZ-KX", openedIndoor.OptionParts[0].Model);
			// The free end's indoor link must point at the reopened indoor object itself, so
			// opening restores references between items.
			Assert.Same(openedIndoor, ((TRemoteControllerFreeEnd)openedSystem.pipingComponents[5]).indoor);
			Assert.True(((TRemoteController)openedSystem.controllers[0]).wired);
			DataRow row = openedSystem.palette.Tables["Palette"].Rows[0];
			// Order was written as a long and must keep that type, because Assert.Equal compares
			// the boxed value with 1000L.
			Assert.Equal(1000L, row["Order"]);
			Assert.Equal("5.5", row["TCCooling"]);
			Assert.Equal(openedIndoor.paletteID, row["ID"]);
			File.Delete(file);
		}

		[Fact]
		public void undoGoesBackToTheLastSnapshotAndRedoComesForward()
		{
			TSystem system = smallTree();
			// History is cleared first so the only steps are the ones this fact records; with
			// none, undo reports false.
			system.project.KILLUndoForAllSystems();
			TIndoor indoor = (TIndoor)system.pipingComponents[1];
			Assert.False(system.undo());

			indoor.pipeLength = 20;
			// Two snapshots follow two edits: first the length change, then the removal of unit 5
			// plus a new palette row. Undo walks back through them in turn, and the second undo
			// already reaches the original 5 m tree, so a third undo has nowhere to go.
			system.createSnapshot(true);
			// Index 4 is unit 5, the last leaf under the header.
			system.pipingComponents.RemoveAt(4);
			addPaletteRow(system, 5, 5000, "FDT28KXE6F");
			system.createSnapshot(true);

			Assert.True(system.undo());
			Assert.Equal(5, system.pipingComponents.Count);
			// The palette is part of the snapshot, so undoing also drops the row added alongside
			// the removal.
			Assert.Equal(0, system.palette.Tables["Palette"].Rows.Count);
			Assert.True(system.undo());
			Assert.Equal(5f, ((TIndoor)system.pipingComponents[1]).pipeLength);
			Assert.False(system.undo());
			Assert.True(system.redo());
			Assert.Equal(20f, ((TIndoor)system.pipingComponents[1]).pipeLength);
			// the restored tree is a copy: changing it leaves the redo step as it was
			((TIndoor)system.pipingComponents[1]).pipeLength = 99;
			Assert.True(system.redo());
			Assert.Equal(4, system.pipingComponents.Count);
			Assert.Equal(1, system.palette.Tables["Palette"].Rows.Count);
			Assert.False(system.redo());

			// a new change drops what was undone
			system.undo();
			system.createSnapshot(true);
			Assert.False(system.redo());
		}

		[Fact]
		public void theInternalSnapshotPutsBackAFailedEdit()
		{
			TSystem system = smallTree();
			TIndoor indoor = (TIndoor)system.pipingComponents[1];
			indoor.OptionParts.Add(new TMHIData.OptionalPart { Model = "A" });
			// The snapshot is taken after the option part is added. Restoring must therefore bring
			// back both the 5 m length and that one part, reversing the clear as well as the
			// length change.
			system.createInternalSnapshot();
			indoor.pipeLength = 40;
			indoor.OptionParts.Clear();
			system.restoreInternalSnapshot();
			// The unit is read from the list again after restoring, so the check sees whatever
			// object the list now holds.
			TIndoor restored = (TIndoor)system.pipingComponents[1];
			Assert.Equal(5f, restored.pipeLength);
			Assert.Single(restored.OptionParts);
		}
		[Fact]
		public void theLengthQueriesMeasureTheTreeWithATrialLength()
		{
			TSystem system = smallTree();
			bool found = false;
			Assert.Equal(130f, system.getMainPipeLengthForOU());
			// Furthest run is to unit 5 through the branch and header, 10 + 8 + 6 = 24 m, beating
			// unit 4 at 22 m and unit 2 at 15 m. With id -1, which matches no item, the built
			// lengths stand.
			Assert.Equal(24f, system.getFurthestLength(-1, 0));
			// Giving unit 5 a trial 20 m in place of its 6 m makes its run 10 + 8 + 20 = 38 m.
			Assert.Equal(38f, system.getFurthestLength(5, 20));
			// Only the part beyond branch 1 counts, so unit 5 gives 8 + 6 = 14 m, and found
			// reports that a branch exists.
			Assert.Equal(14f, system.getFurthestLengthAfterFirstBranch(-1, 0, true, ref found));
			Assert.True(found);
			// With the flag true, unit 2's trial 30 m applies and becomes the furthest; with it
			// false, the result stays at the built 14 m.
			Assert.Equal(30f, system.getFurthestLengthAfterFirstBranch(2, 30, true, ref found));
			Assert.Equal(14f, system.getFurthestLengthAfterFirstBranch(2, 30, false, ref found));
			// With unit 2 at its trial 30 m, the nearest unit is unit 4 at 8 + 4 = 12 m. At its
			// built 5 m, unit 2 itself is the nearest.
			Assert.Equal(12f, system.getNearestLengthAfterFirstBranch(2, 30, true, ref found));
			Assert.Equal(5f, system.getNearestLengthAfterFirstBranch(-1, 0, true, ref found));
			// Every pipe is added once: 10 + 5 + 8 + 4 + 6 = 33 m. A trial 20 m for unit 5
			// replaces its 6 m, giving 33 - 6 + 20 = 47 m.
			Assert.Equal(33f, system.getTotalPipeRun());
			Assert.Equal(47f, system.getTotalPipeRun(20, 5));
			// a remote controller's free end carries no refrigerant pipe
			add<TRemoteControllerFreeEnd>(system, 9, 2, 1, 3);
			Assert.Equal(33f, system.getTotalPipeRun());
			Assert.Equal(24f, system.getFurthestLength(-1, 0));
		}

		[Fact]
		public void withoutABranchThereIsNoLengthAfterTheFirstBranch()
		{
			TProject project = projectSpace.NewProject();
			TSystem system = project.NewSystem();
			addIndoor(system, 1, -1, 1, 12, "FDT56KXE6F", 56);
			// found starts true, so the assert below shows that the call clears it rather than
			// leaving it as it was.
			bool found = true;
			Assert.Equal(0f, system.getFurthestLengthAfterFirstBranch(-1, 0, true, ref found));
			Assert.False(found);
			Assert.Equal(12f, system.getFurthestLength(-1, 0));
		}

		[Fact]
		public void theCapacityTotalsAndTheMinimumConnection()
		{
			TSystem system = smallTree();
			string message;
			Assert.Equal(3, system.getIDUCount());
			// The three units total 56 + 71 + 28 = 155. Leaving out unit 4 and counting a 28 in
			// its place gives 155 - 71 + 28 = 112.
			Assert.Equal(155, system.getTotalIDUCapacityCode(new ArrayList(), 0));
			Assert.Equal(112, system.getTotalIDUCapacityCode(new ArrayList { 4 }, 28));
			// FDC224KXE6: at least half its size code, and one unit
			Assert.True(system.minimumCapacityCodeAndIndoorCountCheck(112, 1, false, out message, false));
			Assert.Equal("", message);
			// 112 is exactly half of 224 and passes with an empty message. 111 falls short and
			// fills the message, and zero units fails even at 150.
			Assert.False(system.minimumCapacityCodeAndIndoorCountCheck(111, 1, false, out message, false));
			Assert.NotEqual("", message);
			Assert.False(system.minimumCapacityCodeAndIndoorCountCheck(150, 0, false, out message, false));
			// with size-15 units: 80 % and two units
			Assert.False(system.minimumCapacityCodeAndIndoorCountCheck(179, 2, false, out message, true));
			// 80 % of 224 is 179.2, so 179 fails and 180 passes.
			Assert.True(system.minimumCapacityCodeAndIndoorCountCheck(180, 2, false, out message, true));
			system.ouModel = null;
			// With no outdoor model set, the check passes even at zero capacity and zero units.
			Assert.True(system.minimumCapacityCodeAndIndoorCountCheck(0, 0, false, out message, true));
		}

		[Fact]
		public void size15UnitsCountOnlyOffKxzAndOutsideTheRemovedOnes()
		{
			TSystem system = smallTree();
			Assert.False(system.PipeworkContainsSize15NonKXZ());
			((TIndoor)system.pipingComponents[4]).capacity = 15;
			// Unit 5, at index 4, is now capacity 15.
			Assert.True(system.PipeworkContainsSize15NonKXZ());
			// The result depends on the flag arguments as well as on the removed list. Unit 5 is
			// counted in one call with {5} and not in the other, and with both trailing flags
			// false no unit is counted, even though unit 5 is not removed.
			Assert.False(system.PipeworkContainsSize15NonKXZ(new ArrayList { 5 }, false, "", true, false, null));
			Assert.True(system.PipeworkContainsSize15NonKXZ(new ArrayList { 5 }, false, "", false, true, null));
			Assert.False(system.PipeworkContainsSize15NonKXZ(new ArrayList { 2 }, false, "", false, false, null));
			system.ouModel = "FDC335KXZE1";
			// With a KXZ outdoor model, the size-15 unit no longer counts.
			Assert.False(system.PipeworkContainsSize15NonKXZ());
		}

		[Fact]
		public void theHeightAndPipeLimitsFollowTheCatalogue()
		{
			TSystem system = smallTree();
			TIndoor upper = (TIndoor)system.pipingComponents[3];
			// FDC224KXE6 is a high-head unit: more than 50 m below it is the high-head condition
			Assert.False(system.IsHighheadConditionMethod(2, 50, false, ""));
			Assert.True(system.IsHighheadConditionMethod(2, 51, false, ""));
			// With the third argument true, or with another outdoor model passed in, 60 m no
			// longer counts as high head.
			Assert.False(system.IsHighheadConditionMethod(2, 60, true, ""));
			Assert.False(system.IsHighheadConditionMethod(2, 60, false, "FDC280KXE6"));
			upper.height = 20;
			upper.aboveOutdoor = true;
			// 20 m between the units; 12 m of pipe from the first branch to the upper one
			Assert.False(system.isSpecialPipingLimitationMethod(-1, 0));
			Assert.Equal(20f, system.IuHeightDifference);
			// The 12 m is the header leg plus unit 4's own pipe, 8 + 4.
			Assert.Equal(12f, system.IuPipeLengthUpper);
			// A trial 40 m on unit 4 turns the special limitation on where the built lengths did
			// not.
			Assert.True(system.isSpecialPipingLimitationMethod(4, 40));
			// a size-140 unit on its 3/8 liquid pipe: at most 30 m
			Assert.True(system.checkSize140ThreeEigthsPipeLength());
			upper.capacity = 140;
			upper.pipeLength = 30;
			// A size-140 unit stays within the limit at 30 m and breaks it at 31 m. Once the
			// capacity drops back to 112, the limit no longer applies even at 31 m.
			Assert.True(system.checkSize140ThreeEigthsPipeLength());
			upper.pipeLength = 31;
			Assert.False(system.checkSize140ThreeEigthsPipeLength());
			upper.capacity = 112;
			Assert.True(system.checkSize140ThreeEigthsPipeLength());
		}

		[Fact]
		public void recalcSizesThePipesByTheCapacityDownstreamAndSetsTheAlarm()
		{
			TSystem system = smallTree();
			// The main pipe carries all 155 and gets 9.52 liquid and 19.05 suction. The header
			// carries 71 + 28 and gets 15.88 suction, and unit 2's pipe gets 12.7. Discharge stays
			// 0 on a two-pipe system.
			system.recalcCorrectedCapacities();
			TPipingObject main = (TPipingObject)system.pipingComponents[0];
			Assert.Equal(9.52f, main.liquid);
			Assert.Equal(19.05f, main.suction);
			Assert.Equal(0f, main.discharge);
			TPipingObject header = (TPipingObject)system.pipingComponents[2];
			Assert.Equal(15.88f, header.suction);
			Assert.Equal(12.7f, ((TPipingObject)system.pipingComponents[1]).suction);
			// Unit 4 hangs off the header, so it is flagged as downstream of it.
			Assert.True(((TPipingObject)system.pipingComponents[3]).downstreamOfHeader);
			Assert.False(system.refrigerantAlarm);
			system.threePipe = true;
			main.pipeLength = 200;
			system.recalcCorrectedCapacities();
			// Three-pipe gives the main pipe a discharge size.
			Assert.Equal(15.88f, main.discharge);
			// 5.5 kg in the unit and 0.054 kg for each metre of 3/8 liquid pipe: past its 12 kg
			Assert.True(system.refrigerantAlarm);
			Assert.Equal("", system.ouCominationModelC);
			system.ouModel = "FDC900KXZE1";
			system.recalcCorrectedCapacities();
			// A combination outdoor model fills in its third unit, the outdoor branch kit and the
			// connecting pipe sizes, where the single unit left the third model empty.
			Assert.Equal("FDC280KXZE1", system.ouCominationModelC);
			Assert.Equal("DIS-540-3", system.outdoorBranchKit);
			Assert.Equal(12.7f, system.LaLiquid);
			Assert.Equal(19.05f, system.LdLiquid);
			Assert.Equal(9.52f, system.Lo3Diameter);
		}

		[Fact]
		public void correctedCapacitiesFollowTheDesignConditionsAndEachOption()
		{
			TSystem system = smallTree();
			TCorrectionFactorOptions options = system.project.correctionOptions;
			TIndoor indoor = (TIndoor)system.pipingComponents[1];
			indoor.requiredTotalCapacity = 5.5f;
			options.temperature = false;
			options.bends = false;
			options.connectedIndoorUnits = false;
			system.recalcCorrectedCapacities();
			// 24 m to the furthest unit: 1 - 0.05 * 24 / 30
			Assert.Equal(5.6f * 0.96f, indoor.correctedCooling, 4);
			// The requirement is 5.5 against a corrected 5.6 × 0.96 = 5.376, so IUreqOK is false.
			// With length correction off, the full 5.6 meets it.
			Assert.False(system.IUreqOK);
			options.pipeLength = false;
			system.recalcCorrectedCapacities();
			Assert.Equal(5.6f, indoor.correctedCooling, 4);
			Assert.Equal(6.3f, indoor.correctedHeating, 4);
			Assert.True(system.IUreqOK);
			options.bends = true;
			system.recalcCorrectedCapacities();
			// ten bends of 0.35 m to unit 4
			Assert.Equal(5.6f * (1 - 0.05f * 3.5f / 30), indoor.correctedCooling, 4);

			options.bends = false;
			options.temperature = true;
			system.recalcCorrectedCapacities();
			float rated = indoor.correctedCooling;
			system.designConditions.cooling.indoorWetBulb = 22;
			system.designConditions.cooling.outdoorDryBulb = 30;
			system.recalcCorrectedCapacities();
			// Indoor wet bulb 22 and outdoor 30 raise cooling above the result at the starting
			// conditions.
			Assert.True(indoor.correctedCooling > rated);
			system.designConditions.heating.outdoorWetBulb = -5;
			system.recalcCorrectedCapacities();
			// An outdoor wet bulb of -5 gives a heating factor of 0.87.
			Assert.Equal(6.3f * 0.87f, indoor.correctedHeating, 4);
			// a KXZB outdoor unit (KXZ type 5) reads its own table by its size code
			system.ouModel = "FDCB224KXZE1";
			system.designConditions.cooling.indoorWetBulb = 19;
			system.designConditions.cooling.outdoorDryBulb = 40;
			system.recalcCorrectedCapacities();
			Assert.Equal(5.6f * 0.972f, indoor.correctedCooling, 4);

			options.temperature = false;
			options.connectedIndoorUnits = true;
			system.ouModel = "FDC140KXE6";
			// On FDC140KXE6 the 155 connected exceeds the unit's 140. Corrected cooling falls
			// below 97 % of rated, and sensible stays no higher than total.
			system.recalcCorrectedCapacities();
			// 155 of 140: 110.7 % connected
			Assert.True(indoor.correctedCooling < 5.6f * 0.97f);
			Assert.True(indoor.correctedSensible <= indoor.correctedCooling);
		}

		[Fact]
		public void subUnitsFollowTheirGroupsHeadRow()
		{
			TSystem system = smallTree();
			DataRow head = addPaletteRow(system, 1, 3000, "FDT56KXE6F");
			DataRow sub = addPaletteRow(system, 2, 3001, "FDT56KXE6F");
			addPaletteRow(system, 3, 3002, "FDT56KXE6F");
			TIndoor indoor = (TIndoor)system.pipingComponents[1];
			// All three rows have the same model, with Orders 3000, 3001 and 3002. The indoor
			// points at the second row, so it is a sub unit whose master is unit 1.
			indoor.paletteID = (int)sub["ID"];
			Assert.True(system.isIndoorSUB(indoor));
			Assert.Equal(1, system.getSlaveMasterUnitNo(indoor));
			head.Delete();
			// Deleting the head leaves the group without one. Nomination promotes the 3001 row,
			// which takes the 3000 order, and resetMasterQty then sets its Qty to 2, the number of
			// rows left in the group.
			system.nominateMastersForOrphanedSlaves();
			system.resetMasterQty();
			Assert.False(system.isIndoorSUB(indoor));
			Assert.Equal(3000L, sub["Order"]);
			Assert.Equal(2, sub["Qty"]);
		}

		[Fact]
		public void aThreePipeUnitTakesTheSettingOfThePfdPortAboveIt()
		{
			TSystem system = smallTree();
			TMultiPFD pfd = add<TMultiPFD>(system, 10, 1, 3, 2);
			pfd.enableMasterSlaveSetting2 = true;
			TIndoor second = addIndoor(system, 11, 10, 2, 3, "FDT28KXE6F", 28);
			TIndoor first = addIndoor(system, 12, 10, 1, 3, "FDT28KXE6F", 28);
			// Order 2 is added before order 1, so the answer follows each unit's order under the
			// PFD, not its list position, and only the port-2 unit gets the setting.
			Assert.True(system.UpstreamPFDEnabledMasterSlaveSetting(second));
			Assert.False(system.UpstreamPFDEnabledMasterSlaveSetting(first));
			// Unit 2 sits directly on branch 1, with no PFD above it.
			Assert.False(system.UpstreamPFDEnabledMasterSlaveSetting((TIndoor)system.pipingComponents[1]));
		}

		[Fact]
		public void aSuperLinkOneProjectDisablesAllButTheAlwaysEnabledControls()
		{
			TProject project = projectSpace.NewProject();
			using (Form form = new Form())
			{
				Button cancel = new Button();
				cancel.Tag = "alwaysEnabled";
				Panel panel = new Panel();
				TextBox box = new TextBox();
				panel.Controls.Add(box);
				form.Controls.Add(cancel);
				form.Controls.Add(panel);
				project.DisableAllControls(form, true);
				// At a new project's SuperLink version the box stays enabled. At version 1 the
				// panel and its child are disabled, while the form and the control tagged
				// alwaysEnabled stay enabled.
				Assert.True(box.Enabled);
				project.superLinkVersion = 1;
				project.DisableAllControls(form, true);
				Assert.True(form.Enabled);
				Assert.True(cancel.Enabled);
				Assert.False(panel.Enabled);
				Assert.False(box.Enabled);
			}
		}

		[Fact]
		public void aNewSystemTakesTheNextIdAndAddressAndTheProjectConditions()
		{
			TProject project = projectSpace.NewProject();
			project.designConditions.cooling.outdoorDryBulb = 40;
			TSystem first = project.NewSystem();
			TSystem second = project.NewSystem();
			Assert.Same(first, project.systems[0]);
			// Systems get ids from 1 and outdoor addresses from 0 in creation order. Each copies
			// the project's design conditions when created, so the later change to 30 leaves the
			// system at 40.
			Assert.Equal(new[] { 1, 2 }, new[] { first.id, second.id });
			Assert.Equal(new[] { 0, 1 }, new[] { first.ouAddress, second.ouAddress });
			Assert.Equal(40f, second.designConditions.cooling.outdoorDryBulb);
			project.designConditions.cooling.outdoorDryBulb = 30;
			Assert.Equal(40f, second.designConditions.cooling.outdoorDryBulb);
			// FDC900KXZE1's combination is listed without repeats, as its two distinct unit
			// models.
			Assert.Equal(new[] { "FDC335KXZE1", "FDC280KXZE1" }, project.GetOutdoorUnitInfo("FDC900KXZE1").GetCombinationUnitsDistinct());
		}

		[Fact]
		public void theRecentFilesListPutsTheNewestFirstAndKeepsEight()
		{
			string file = Application.StartupPath + "\\MRU.txt";
			// TMRU keeps its list in MRU.txt beside the executable. Any existing file is saved
			// here and written back in finally, so the run leaves it as it was.
			string saved = File.Exists(file) ? File.ReadAllText(file) : null;
			File.Delete(file);
			try
			{
				TMRU mru = new TMRU();
				// Nine files into a list of eight drop p1, leaving p9 down to p2. Adding P5 again
				// in another case moves that entry to the front in the new spelling instead of
				// adding a ninth: P5, p9, p8, p7, p6, p4, p3, p2.
				for (int i = 1; i <= 9; i++)
				{
					mru.addFile("C:\\p" + i + ".prj");
				}
				mru.addFile("c:\\P5.PRJ");
				Assert.Equal(8, mru.getFileCount());
				Assert.Equal("c:\\P5.PRJ", mru.getFile(0));
				Assert.Equal("C:\\p9.prj", mru.getFile(1));
				Assert.Equal("C:\\p4.prj", mru.getFile(5));
				Assert.Equal("C:\\p2.prj", mru.getFile(7));
				// An index past the end gives an empty string.
				Assert.Equal("", mru.getFile(8));
				// A new TMRU reads the same order back from the file.
				TMRU reloaded = new TMRU();
				Assert.Equal(8, reloaded.getFileCount());
				Assert.Equal("c:\\P5.PRJ", reloaded.getFile(0));
				Assert.Equal("C:\\p2.prj", reloaded.getFile(7));
			}
			finally
			{
				File.Delete(file);
				if (saved != null)
				{
					File.WriteAllText(file, saved);
				}
			}
		}

		[Fact]
		public void errorsSortByTypeThenUnitNumber()
		{
			TIndoor unit3 = new TIndoor();
			unit3.unitNo = 3;
			TIndoor unit12 = new TIndoor();
			unit12.unitNo = 12;
			TIndoor otherUnit3 = new TIndoor();
			otherUnit3.unitNo = 3;
			List<TError> errors = new List<TError>();
			errors.Add(new TError(ErrorType.HIGHHEAD, unit3));
			errors.Add(new TError(ErrorType.CAPACITY, unit12));
			errors.Add(new TError(ErrorType.CAPACITY, new TBranch()));
			errors.Add(new TError(ErrorType.CAPACITY, unit3));
			// The asserted keys read as a type part plus the unit number in thousandths: capacity
			// on a branch 0, on unit 3 0.003, on unit 12 0.012, and high head on unit 3 6.003.
			// Type therefore ranks before unit number.
			errors.Sort();
			Assert.Equal(new float[] { 0f, 0.003f, 0.012f, 6.003f }, errors.ConvertAll(e => e.sortOrder).ToArray());
			// the same type on the same unit number is the same caution, whatever else it holds
			Assert.True(new TError(ErrorType.CAPACITY, unit3).Equals(new TError(ErrorType.CAPACITY, otherUnit3, "x")));
			Assert.False(new TError(ErrorType.CAPACITY, unit3).Equals(new TError(ErrorType.HIGHHEAD, unit3)));
			// Any error sorts after null.
			Assert.Equal(1, errors[0].CompareTo(null));
		}
	}
}
