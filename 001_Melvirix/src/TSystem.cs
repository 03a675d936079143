using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace Melvirix
{
	/// <summary>
	/// One system: an outdoor unit with its tree of piping components, its controllers and the
	/// palette of indoor units scheduled for it.
	/// </summary>
	public class TSystem
	{
		public TProject project;
		public TDesignConditions designConditions;

		public ArrayList pipingComponents;		//TPipingObject
		public ArrayList controllers;			//TRemoteController
		public DataSet palette;					//table "Palette"

		public int id;
		public int superlink;
		public int ouAddress;
		public string systemName;

		public string ouModel;
		public string ouCominationModelA;
		public string ouCominationModelB;
		public string ouCominationModelC;
		public string outdoorBranchKit;

		public bool threePipe;
		public bool autoPiping;

		// results of the system checks
		public bool IUreqOK;
		public bool IUreqsHeatOK;
		public bool IUreqSensOK;
		public bool isHighheadCondition;
		public bool refrigerantAlarm;
		public float IuHeightDifference;
		public float IuPipeLengthUpper;

		// outdoor combination pipes: lengths and sizes
		public float La;
		public float Lb;
		public float Lc;
		public float Ld;
		public float LaSuction;
		public float LbSuction;
		public float LcSuction;
		public float LdSuction;
		public float LaLiquid;
		public float LbLiquid;
		public float LcLiquid;
		public float LdLiquid;
		public float LaDischarge;
		public float LbDischarge;
		public float LcDischarge;
		public float LdDischarge;
		public float Lo1;
		public float Lo2;
		public float Lo3;
		public float Lo1Diameter;
		public float Lo2Diameter;
		public float Lo3Diameter;

		// undo: each snapshot is the state after a change, the bottom one the state to go back to
		public ArrayList undoList;				//TSystemSnapshot
		public ArrayList redoList;				//TSystemSnapshot
		private TSystemSnapshot internalSnapshot;

		public TSystem()
		{
			pipingComponents = new ArrayList();
			controllers = new ArrayList();
			designConditions = new TDesignConditions();
			palette = new DataSet();
			palette.Tables.Add(createPaletteTable());
			undoList = new ArrayList();
			redoList = new ArrayList();
			createSnapshot(true);
		}

		/// <summary>
		/// The "Palette" table, with the columns of the indoor-unit schedule (frmComponentSelect).
		/// </summary>
		private static DataTable createPaletteTable()
		{
			DataTable table = new DataTable("Palette");
			DataColumn idColumn = table.Columns.Add("ID", typeof(int));
			idColumn.AllowDBNull = false;
			idColumn.AutoIncrement = true;
			table.Columns.Add("RoomName", typeof(string));
			table.Columns.Add("TCCooling", typeof(string));
			table.Columns.Add("SHCCooling", typeof(string));
			table.Columns.Add("TCHeating", typeof(string));
			table.Columns.Add("Type", typeof(string));
			table.Columns.Add("FanSpeed", typeof(string));
			table.Columns.Add("ModelName", typeof(string));
			table.Columns.Add("Qty", typeof(int));
			table.Columns.Add("SLAdd", typeof(int));
			table.Columns.Add("OUAdd", typeof(int));
			table.Columns.Add("IUAdd", typeof(int));
			table.Columns.Add("RowType", typeof(int));
			table.Columns.Add("UnitNo", typeof(int));
			table.Columns.Add("Order", typeof(long));
			table.Columns.Add("InUse", typeof(bool));
			table.Columns.Add("InDiagram", typeof(bool)).DefaultValue = false;
			table.Columns.Add("SystemPaletteID", typeof(int));
			table.Columns.Add("Capacity", typeof(int));
			table.Columns.Add("cooling", typeof(string));
			table.Columns.Add("correctedTC", typeof(string));
			table.Columns.Add("correctedSHC", typeof(string));
			table.Columns.Add("correctedHeating", typeof(string));
			table.Columns.Add("oldOUAdd", typeof(int));
			table.Columns.Add("oldSLAdd", typeof(int));
			table.Columns.Add("ExceptionType", typeof(string));
			table.Columns.Add("ExceptionModel", typeof(string));
			table.Columns.Add("OptionalParts", typeof(string));
			table.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] { idColumn }, true));
			return table;
		}

		/// <summary>
		/// The HRV units of the system.
		/// </summary>
		public IEnumerable<HRV> HRV_List
		{
			get
			{
				List<HRV> hrvs = new List<HRV>();
				for (int i = 0; i < pipingComponents.Count; i++)
				{
					if (pipingComponents[i] is HRV)
					{
						hrvs.Add((HRV)pipingComponents[i]);
					}
				}
				return hrvs;
			}
		}

		/// <summary>
		/// One more than the highest id of the tree and the controllers, so a new part never
		/// takes an id a remote controller or an indoor unit's controllerid already uses.
		/// </summary>
		public int getNextAvailableComponentID()
		{
			int maxID = 0;
			for (int i = 0; i < pipingComponents.Count; i++)
			{
				if (((TPipingObject)pipingComponents[i]).id > maxID)
				{
					maxID = ((TPipingObject)pipingComponents[i]).id;
				}
			}
			for (int i = 0; i < controllers.Count; i++)
			{
				if (((TPipingObject)controllers[i]).id > maxID)
				{
					maxID = ((TPipingObject)controllers[i]).id;
				}
			}
			return maxID + 1;
		}

		private TPELTETIXData peltetixData
		{
			get { return project.projectSpace.peltetixData; }
		}

		private bool hasOutdoorModel
		{
			get { return ouModel != null && ouModel != ""; }
		}

		/// <summary>
		/// The outdoor unit's family ("KX6", "KXR6", "KXZ" ...); "" while no outdoor unit is chosen.
		/// </summary>
		public string systemType()
		{
			if (!hasOutdoorModel)
			{
				return "";
			}
			return peltetixData.getOUSystemType(ouModel);
		}

		public bool isOUCombi()
		{
			if (!hasOutdoorModel)
			{
				return false;
			}
			return peltetixData.isOutDoorCombination(ouModel);
		}

		/// <summary>
		/// The KXZ series of an outdoor model (5 = KXZB); 0 for a model outside the KXZ range.
		/// </summary>
		public int getOUKXZType(string model)
		{
			return peltetixData.getOUKXZType(model);
		}

		/// <summary>
		/// Adds to the list every model the system uses that is not yet in it: the outdoor unit
		/// (or its modules), the branch kits, then every part of the tree and the controllers.
		/// </summary>
		public void getUniqueModels(ArrayList uniqueModels)
		{
			if (isOUCombi())
			{
				addModel(uniqueModels, ouCominationModelA);
				addModel(uniqueModels, ouCominationModelB);
				addModel(uniqueModels, ouCominationModelC);
				addModel(uniqueModels, outdoorBranchKit);
			}
			else
			{
				addModel(uniqueModels, ouModel);
			}
			for (int i = 0; i < pipingComponents.Count; i++)
			{
				TPipingObject item = (TPipingObject)pipingComponents[i];
				addModel(uniqueModels, item.model);
				if (item is TIndoor && ((TIndoor)item).includePanel)
				{
					addModel(uniqueModels, ((TIndoor)item).panelModel);
				}
			}
			for (int i = 0; i < controllers.Count; i++)
			{
				TRemoteController controller = (TRemoteController)controllers[i];
				addModel(uniqueModels, controller.model);
				if (controller.hasSlave)
				{
					addModel(uniqueModels, controller.slaveModel);
				}
			}
		}

		private static void addModel(ArrayList models, string model)
		{
			if (model != null && model != "" && !models.Contains(model))
			{
				models.Add(model);
			}
		}

		/// <summary>
		/// The sum of the capacity codes of the indoor units in the tree, leaving out those whose
		/// id is in ids, plus capacityCode (a unit about to be added).
		/// </summary>
		public int getTotalIDUCapacityCode(ArrayList ids, int capacityCode)
		{
			int total = capacityCode;
			for (int i = 0; i < pipingComponents.Count; i++)
			{
				if (pipingComponents[i] is TIndoor && !ids.Contains(((TIndoor)pipingComponents[i]).id))
				{
					total += Convert.ToInt32(((TIndoor)pipingComponents[i]).capacity);
				}
			}
			return total;
		}

		public int getIDUCount()
		{
			int count = 0;
			for (int i = 0; i < pipingComponents.Count; i++)
			{
				if (pipingComponents[i] is TIndoor)
				{
					count++;
				}
			}
			return count;
		}

		public bool minimumCapacityCodeAndIndoorCountCheck(int capacityCode, int indoorCount, bool showMessage, out string message, bool size15)
		{
			throw new NotImplementedException();
		}

		public bool PipeworkContainsSize15NonKXZ()
		{
			throw new NotImplementedException();
		}

		public bool PipeworkContainsSize15NonKXZ(ArrayList ids, bool showMessage, string model, bool excludeIds, bool checkHeaders, object component)
		{
			throw new NotImplementedException();
		}

		// pipe lengths; newLen is a trial length for the component with the given id

		public float getMainPipeLengthForOU()
		{
			throw new NotImplementedException();
		}

		public float getFurthestLength(int id, float newLen)
		{
			throw new NotImplementedException();
		}

		public float getFurthestLengthAfterFirstBranch(int id, float newLen, bool useNewLen, ref bool found)
		{
			throw new NotImplementedException();
		}

		public float getNearestLengthAfterFirstBranch(int id, float newLen, bool useNewLen, ref bool found)
		{
			throw new NotImplementedException();
		}

		public float getTotalPipeRun()
		{
			throw new NotImplementedException();
		}

		public float getTotalPipeRun(float newLen, int id)
		{
			throw new NotImplementedException();
		}

		public bool checkSize140ThreeEigthsPipeLength()
		{
			throw new NotImplementedException();
		}

		public bool IsHighheadConditionMethod(int iuId, float height, bool aboveOutdoor, string model)
		{
			throw new NotImplementedException();
		}

		public bool isSpecialPipingLimitationMethod(int id, float newLen)
		{
			throw new NotImplementedException();
		}

		// master/slave indoor units

		/// <summary>
		/// The part of the tree with the given id; null when there is none (-1 is the outdoor unit).
		/// </summary>
		private TPipingObject getComponent(int id)
		{
			for (int i = 0; i < pipingComponents.Count; i++)
			{
				if (((TPipingObject)pipingComponents[i]).id == id)
				{
					return (TPipingObject)pipingComponents[i];
				}
			}
			return null;
		}

		/// <summary>
		/// On a three-pipe system the master/slave setting of an indoor unit is the one of the
		/// nearest PFD above it (a multi PFD has one setting per port, the order of the pipe
		/// that leads down to the unit). False when no PFD is upstream.
		/// </summary>
		public bool UpstreamPFDEnabledMasterSlaveSetting(TIndoor indoor)
		{
			TPipingObject child = indoor;
			TPipingObject parent = getComponent(indoor.parent);
			while (parent != null)
			{
				if (parent is TPFD)
				{
					return ((TPFD)parent).enableMasterSlaveSetting;
				}
				if (parent is TMultiPFD)
				{
					TMultiPFD multiPFD = (TMultiPFD)parent;
					if (child.order == 1) return multiPFD.enableMasterSlaveSetting1;
					if (child.order == 2) return multiPFD.enableMasterSlaveSetting2;
					if (child.order == 3) return multiPFD.enableMasterSlaveSetting3;
					if (child.order == 4) return multiPFD.enableMasterSlaveSetting4;
					return false;
				}
				child = parent;
				parent = getComponent(parent.parent);
			}
			return false;
		}

		/// <summary>
		/// The palette row an indoor unit was placed from; null if it has none.
		/// </summary>
		private DataRow getPaletteRow(TIndoor indoor)
		{
			foreach (DataRow row in palette.Tables["Palette"].Rows)
			{
				if (row.RowState != DataRowState.Deleted && (int)row["ID"] == indoor.paletteID)
				{
					return row;
				}
			}
			return null;
		}

		/// <summary>
		/// Palette rows come in groups of Order / 1000: the head row (Order a multiple of 1000)
		/// is the master unit of a room, the other rows of the group are its sub units.
		/// </summary>
		public bool isIndoorSUB(TIndoor indoor)
		{
			DataRow row = getPaletteRow(indoor);
			if (row == null || row["Order"] == DBNull.Value)
			{
				return false;
			}
			return (long)row["Order"] % 1000 != 0;
		}

		/// <summary>
		/// The unit number of the head row of the sub unit's group; 0 when the group has no head.
		/// </summary>
		public int getSlaveMasterUnitNo(TIndoor indoor)
		{
			DataRow row = getPaletteRow(indoor);
			if (row == null || row["Order"] == DBNull.Value)
			{
				return 0;
			}
			long group = (long)row["Order"] / 1000 * 1000;
			foreach (DataRow headRow in palette.Tables["Palette"].Rows)
			{
				if (headRow.RowState != DataRowState.Deleted && headRow["Order"] != DBNull.Value && (long)headRow["Order"] == group)
				{
					return headRow["UnitNo"] == DBNull.Value ? 0 : (int)headRow["UnitNo"];
				}
			}
			return 0;
		}

		/// <summary>
		/// A group whose head row was deleted gets its first remaining sub unit as the new head.
		/// </summary>
		public void nominateMastersForOrphanedSlaves()
		{
			DataTable table = palette.Tables["Palette"];
			Hashtable firstOfGroup = new Hashtable();
			foreach (DataRow row in table.Rows)
			{
				if (row.RowState == DataRowState.Deleted || row["Order"] == DBNull.Value)
				{
					continue;
				}
				long order = (long)row["Order"];
				long group = order / 1000;
				if (order % 1000 == 0)
				{
					firstOfGroup[group] = null;
				}
				else if (!firstOfGroup.ContainsKey(group) || (firstOfGroup[group] != null && order < (long)((DataRow)firstOfGroup[group])["Order"]))
				{
					firstOfGroup[group] = row;
				}
			}
			foreach (DictionaryEntry entry in firstOfGroup)
			{
				if (entry.Value != null)
				{
					((DataRow)entry.Value)["Order"] = (long)entry.Key * 1000;
				}
			}
		}

		/// <summary>
		/// Sets the Qty of every head row to the number of rows left in its group.
		/// </summary>
		public void resetMasterQty()
		{
			DataTable table = palette.Tables["Palette"];
			Hashtable groupSizes = new Hashtable();
			foreach (DataRow row in table.Rows)
			{
				if (row.RowState == DataRowState.Deleted || row["Order"] == DBNull.Value)
				{
					continue;
				}
				long group = (long)row["Order"] / 1000;
				groupSizes[group] = (groupSizes.ContainsKey(group) ? (int)groupSizes[group] : 0) + 1;
			}
			foreach (DataRow row in table.Rows)
			{
				if (row.RowState != DataRowState.Deleted && row["Order"] != DBNull.Value && (long)row["Order"] % 1000 == 0)
				{
					row["Qty"] = (int)groupSizes[(long)row["Order"] / 1000];
				}
			}
		}

		// undo

		/// <summary>
		/// A deep copy of what an edit of the diagram changes: the tree, the controllers and the
		/// palette.
		/// </summary>
		private TSystemSnapshot takeSnapshot()
		{
			TSystemSnapshot snapshot = new TSystemSnapshot();
			snapshot.pipingComponents = cloneComponents(pipingComponents);
			snapshot.controllers = cloneComponents(controllers);
			snapshot.palette = palette.Copy();
			return snapshot;
		}

		/// <summary>
		/// Clones each part; a remote controller free end is pointed at the clone of its indoor unit.
		/// </summary>
		private static ArrayList cloneComponents(ArrayList components)
		{
			ArrayList clones = new ArrayList();
			for (int i = 0; i < components.Count; i++)
			{
				clones.Add(((TPipingObject)components[i]).Clone());
			}
			for (int i = 0; i < clones.Count; i++)
			{
				if (clones[i] is TRemoteControllerFreeEnd && ((TRemoteControllerFreeEnd)clones[i]).indoor != null)
				{
					int indoorID = ((TRemoteControllerFreeEnd)clones[i]).indoor.id;
					for (int j = 0; j < clones.Count; j++)
					{
						if (clones[j] is TIndoor && ((TIndoor)clones[j]).id == indoorID)
						{
							((TRemoteControllerFreeEnd)clones[i]).indoor = (TIndoor)clones[j];
						}
					}
				}
			}
			return clones;
		}

		/// <summary>
		/// Puts a copy of the snapshot back into the same lists and data set, so forms holding
		/// them see the restored state and the snapshot stays as it was.
		/// </summary>
		private void restoreSnapshot(TSystemSnapshot snapshot)
		{
			pipingComponents.Clear();
			pipingComponents.AddRange(cloneComponents(snapshot.pipingComponents));
			controllers.Clear();
			controllers.AddRange(cloneComponents(snapshot.controllers));
			palette.Clear();
			palette.Merge(snapshot.palette.Copy());
		}

		/// <summary>
		/// Records the state after a change; clearRedo drops the changes undone before it.
		/// </summary>
		public void createSnapshot(bool clearRedo)
		{
			undoList.Add(takeSnapshot());
			if (clearRedo)
			{
				redoList.Clear();
			}
		}

		public void createInternalSnapshot()
		{
			internalSnapshot = takeSnapshot();
		}

		public void restoreInternalSnapshot()
		{
			if (internalSnapshot != null)
			{
				restoreSnapshot(internalSnapshot);
			}
		}

		/// <summary>
		/// Goes back to the state before the last change; false when there is nothing to undo.
		/// </summary>
		public bool undo()
		{
			if (undoList.Count < 2)
			{
				return false;
			}
			redoList.Add(undoList[undoList.Count - 1]);
			undoList.RemoveAt(undoList.Count - 1);
			restoreSnapshot((TSystemSnapshot)undoList[undoList.Count - 1]);
			return true;
		}

		/// <summary>
		/// Makes the last undone change again; false when there is nothing to redo.
		/// </summary>
		public bool redo()
		{
			if (redoList.Count == 0)
			{
				return false;
			}
			TSystemSnapshot snapshot = (TSystemSnapshot)redoList[redoList.Count - 1];
			redoList.RemoveAt(redoList.Count - 1);
			undoList.Add(snapshot);
			restoreSnapshot(snapshot);
			return true;
		}
	}
}
