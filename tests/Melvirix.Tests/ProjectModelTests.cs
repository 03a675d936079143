using System.Collections;
using System.Data;
using System.IO;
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
		private static readonly TProjectSpace projectSpace = new TProjectSpace();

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
		/// OU -10 m- branch 1 -5 m- indoor 2 (56)
		///                   -8 m- header 3 -4 m- indoor 4 (71)
		///                                  -6 m- indoor 5 (28)
		/// </summary>
		private static TSystem smallTree()
		{
			TProject project = projectSpace.NewProject();
			TSystem system = (TSystem)project.systems[0];
			system.ouModel = "FDC224KXE6";
			add<TBranch>(system, 1, -1, 1, 10);
			addIndoor(system, 2, 1, 1, 5, "FDT56KXE6F", 56);
			THeader header = add<THeader>(system, 3, 1, 2, 8);
			header.numPipes = 2;
			header.model = "HEAD4-22-1G";
			addIndoor(system, 4, 3, 1, 4, "FDT71KXE6F", 71).bends = 3;
			addIndoor(system, 5, 3, 2, 6, "FDT28KXE6F", 28);
			return system;
		}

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
			TRemoteControllerFreeEnd remoteEnd = add<TRemoteControllerFreeEnd>(system, 7, 2, 1, 0);
			remoteEnd.indoor = indoor;
			TCentralController central = new TCentralController();
			central.model = "SC-SL2NA-E";
			central.superlink = 1;
			project.centralControllers.Add(central);
			string file = Path.Combine(Path.GetTempPath(), "ProjectModelTests.prj");

			projectSpace.SaveProject(file, project);
			TProject opened = projectSpace.OpenProject(file);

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
			Assert.Equal(8f, header.pipeLength);
			TIndoor openedIndoor = (TIndoor)openedSystem.pipingComponents[1];
			Assert.Equal(FanSpeed.fsLow, openedIndoor.fanspeed);
			Assert.Equal(9.52f, openedIndoor.RefreshKXPreferredLiquid);
			Assert.Null(openedIndoor.RefreshKXPreferredSuction);
			Assert.Equal("UTZ-KX", openedIndoor.OptionParts[0].Model);
			Assert.Same(openedIndoor, ((TRemoteControllerFreeEnd)openedSystem.pipingComponents[5]).indoor);
			Assert.True(((TRemoteController)openedSystem.controllers[0]).wired);
			DataRow row = openedSystem.palette.Tables["Palette"].Rows[0];
			Assert.Equal(1000L, row["Order"]);
			Assert.Equal("5.5", row["TCCooling"]);
			Assert.Equal(openedIndoor.paletteID, row["ID"]);
			File.Delete(file);
		}

		[Fact]
		public void undoGoesBackToTheLastSnapshotAndRedoComesForward()
		{
			TSystem system = smallTree();
			system.project.KILLUndoForAllSystems();
			TIndoor indoor = (TIndoor)system.pipingComponents[1];
			Assert.False(system.undo());

			indoor.pipeLength = 20;
			system.createSnapshot(true);
			system.pipingComponents.RemoveAt(4);
			addPaletteRow(system, 5, 5000, "FDT28KXE6F");
			system.createSnapshot(true);

			Assert.True(system.undo());
			Assert.Equal(5, system.pipingComponents.Count);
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
			system.createInternalSnapshot();
			indoor.pipeLength = 40;
			indoor.OptionParts.Clear();
			system.restoreInternalSnapshot();
			TIndoor restored = (TIndoor)system.pipingComponents[1];
			Assert.Equal(5f, restored.pipeLength);
			Assert.Single(restored.OptionParts);
		}
	}
}
