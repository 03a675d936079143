using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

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

		// undo: each snapshot is the state after a change; the bottom one, the state to go back
		// to, is taken by TProject.KILLUndoForAllSystems once the systems are filled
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

		/// <summary>
		/// Whether the unit's corrected cooling, sensible or heating is below what it requires.
		/// </summary>
		public bool isIndoorShortOfCapacity(TIndoor indoor)
		{
			return indoor.correctedCooling < indoor.requiredTotalCapacity
				|| indoor.correctedSensible < indoor.requiredSensibleCapacity
				|| indoor.correctedHeating < indoor.requiredHeatingCapacity;
		}

		/// <summary>
		/// Whether another indoor unit of the system has the unit's address.
		/// </summary>
		public bool isIndoorAddressDuplicate(TIndoor indoor)
		{
			for (int i = 0; i < pipingComponents.Count; i++)
			{
				TIndoor other = pipingComponents[i] as TIndoor;
				if (other != null && other.id != indoor.id && other.address == indoor.address)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Whether the indoor units left on the system (their total size code and count) still
		/// meet the outdoor unit's minimum connection: a share of its size code and a number of
		/// units, both higher when size-15 units are on a non-KXZ system. A system with no
		/// outdoor unit chosen yet always passes.
		/// </summary>
		public bool minimumCapacityCodeAndIndoorCountCheck(int capacityCode, int indoorCount, bool showMessage, out string message, bool size15)
		{
			message = "";
			if (!hasOutdoorModel)
			{
				return true;
			}
			float minCapacityCode = peltetixData.getOUCapacityCode(ouModel) * peltetixData.getMinConnectionRatio(size15) / 100f;
			int minCount = peltetixData.getMinIndoorCount(size15);
			if (capacityCode >= minCapacityCode && indoorCount >= minCount)
			{
				return true;
			}
			message = string.Format(project.projectSpace.translator.getString(1500), capacityCode, Math.Ceiling(minCapacityCode), minCount);
			if (showMessage)
			{
				MessageBox.Show(message, project.projectSpace.translator.getString(97), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			return false;
		}

		private static bool isSize15(TIndoor indoor)
		{
			return Convert.ToInt32(indoor.capacity) == 15;
		}

		/// <summary>
		/// Whether the tree holds a size-15 indoor unit while the outdoor unit is not a KXZ one.
		/// </summary>
		public bool PipeworkContainsSize15NonKXZ()
		{
			return PipeworkContainsSize15NonKXZ(new ArrayList(), false, "", true, false, null);
		}

		/// <summary>
		/// The same question for a change about to be made: with excludeIds the units whose id
		/// is in ids are left out (they are being removed), otherwise only those units count;
		/// model and component (a TIndoor) are a unit about to be added; checkHeaders counts only
		/// units connected to a header. showMessage tells the user when the answer is yes.
		/// </summary>
		public bool PipeworkContainsSize15NonKXZ(ArrayList ids, bool showMessage, string model, bool excludeIds, bool checkHeaders, object component)
		{
			if (systemType() == "KXZ")
			{
				return false;
			}
			bool contains = false;
			if (model != null && model != "" && peltetixData.getIndoorCapacityCode(model) == 15)
			{
				contains = true;
			}
			if (component is TIndoor && isSize15((TIndoor)component))
			{
				contains = true;
			}
			for (int i = 0; i < pipingComponents.Count; i++)
			{
				if (!(pipingComponents[i] is TIndoor))
				{
					continue;
				}
				TIndoor indoor = (TIndoor)pipingComponents[i];
				if (ids.Contains(indoor.id) == excludeIds)
				{
					continue;
				}
				if (checkHeaders && !(getComponent(indoor.parent) is THeader))
				{
					continue;
				}
				if (isSize15(indoor))
				{
					contains = true;
				}
			}
			if (contains && showMessage)
			{
				project.projectSpace.translator.translateDialog(1501, 40, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			return contains;
		}

		// pipe lengths; newLen is a trial length for the component with the given id

		/// <summary>
		/// The parts that carry refrigerant pipe from their parent; controllers, their free
		/// ends and HRVs hang on the tree without one.
		/// </summary>
		private static bool isPipe(TPipingObject item)
		{
			return item is TBranch || item is THeader || item is TPFD || item is TMultiPFD || item is TIndoor || item is TFreeEnd || item is TTerminator;
		}

		private static bool isBranching(TPipingObject item)
		{
			return item is TBranch || item is THeader || item is TPFD || item is TMultiPFD;
		}

		private ArrayList getChildren(int id)
		{
			ArrayList children = new ArrayList();
			for (int i = 0; i < pipingComponents.Count; i++)
			{
				TPipingObject item = (TPipingObject)pipingComponents[i];
				if (item.parent == id && isPipe(item))
				{
					children.Add(item);
				}
			}
			return children;
		}

		private static float lengthOf(TPipingObject item, int id, float newLen)
		{
			return item.id == id ? newLen : item.pipeLength;
		}

		/// <summary>
		/// The longest main pipe the outdoor unit allows, from it to the first branch.
		/// </summary>
		public float getMainPipeLengthForOU()
		{
			return peltetixData.getOutdoorMaxMainPipe(ouModel, project.superLinkVersion);
		}

		/// <summary>
		/// Collects the pipe length from start (not counting start's own pipe) to each indoor
		/// unit downstream of it.
		/// </summary>
		private void collectIndoorLengths(int start, float length, int id, float newLen, ArrayList lengths)
		{
			foreach (TPipingObject child in getChildren(start))
			{
				float childLength = length + lengthOf(child, id, newLen);
				if (child is TIndoor)
				{
					lengths.Add(childLength);
				}
				collectIndoorLengths(child.id, childLength, id, newLen, lengths);
			}
		}

		/// <summary>
		/// The pipe from the outdoor unit to the furthest indoor unit; 0 with no indoor unit.
		/// </summary>
		public float getFurthestLength(int id, float newLen)
		{
			ArrayList lengths = new ArrayList();
			collectIndoorLengths(-1, 0, id, newLen, lengths);
			float furthest = 0;
			foreach (float length in lengths)
			{
				if (length > furthest) furthest = length;
			}
			return furthest;
		}

		/// <summary>
		/// The first branching part from the outdoor unit; null when the main pipe ends at an
		/// indoor unit or nowhere.
		/// </summary>
		private TPipingObject getFirstBranch()
		{
			ArrayList children = getChildren(-1);
			while (children.Count == 1 && !isBranching((TPipingObject)children[0]))
			{
				children = getChildren(((TPipingObject)children[0]).id);
			}
			if (children.Count == 1)
			{
				return (TPipingObject)children[0];
			}
			return null;
		}

		private ArrayList getLengthsAfterFirstBranch(int id, float newLen, bool useNewLen)
		{
			ArrayList lengths = new ArrayList();
			TPipingObject firstBranch = getFirstBranch();
			if (firstBranch != null)
			{
				collectIndoorLengths(firstBranch.id, 0, useNewLen ? id : -1, newLen, lengths);
			}
			return lengths;
		}

		/// <summary>
		/// The pipe from the first branch to the furthest indoor unit; found tells whether any
		/// indoor unit is after a first branch. With useNewLen false the trial length is ignored.
		/// </summary>
		public float getFurthestLengthAfterFirstBranch(int id, float newLen, bool useNewLen, ref bool found)
		{
			ArrayList lengths = getLengthsAfterFirstBranch(id, newLen, useNewLen);
			found = lengths.Count > 0;
			float furthest = 0;
			foreach (float length in lengths)
			{
				if (length > furthest) furthest = length;
			}
			return furthest;
		}

		/// <summary>
		/// The pipe from the first branch to the nearest indoor unit, as getFurthestLengthAfterFirstBranch.
		/// </summary>
		public float getNearestLengthAfterFirstBranch(int id, float newLen, bool useNewLen, ref bool found)
		{
			ArrayList lengths = getLengthsAfterFirstBranch(id, newLen, useNewLen);
			found = lengths.Count > 0;
			float nearest = 0;
			for (int i = 0; i < lengths.Count; i++)
			{
				if (i == 0 || (float)lengths[i] < nearest) nearest = (float)lengths[i];
			}
			return nearest;
		}

		/// <summary>
		/// The length of all the refrigerant pipe of the tree.
		/// </summary>
		public float getTotalPipeRun()
		{
			// -1 is the outdoor unit's id, which no part has, so no length is replaced
			return getTotalPipeRun(0, -1);
		}

		public float getTotalPipeRun(float newLen, int id)
		{
			float total = 0;
			for (int i = 0; i < pipingComponents.Count; i++)
			{
				TPipingObject item = (TPipingObject)pipingComponents[i];
				if (isPipe(item))
				{
					total += lengthOf(item, id, newLen);
				}
			}
			return total;
		}

		/// <summary>
		/// A size-140 indoor unit on a 3/8 liquid pipe may be no further from its branch than
		/// the catalogue allows; false when one is.
		/// </summary>
		public bool checkSize140ThreeEigthsPipeLength()
		{
			for (int i = 0; i < pipingComponents.Count; i++)
			{
				if (pipingComponents[i] is TIndoor)
				{
					TIndoor indoor = (TIndoor)pipingComponents[i];
					int capacityCode = Convert.ToInt32(indoor.capacity);
					float maxLength = peltetixData.getIndoorPipeSize(capacityCode, "MaxLength");
					if (capacityCode == 140 && Math.Abs(peltetixData.getIndoorPipeSize(capacityCode, "Liquid") - 9.52f) < 0.01f
						&& maxLength > 0 && indoor.pipeLength > maxLength)
					{
						return false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Whether the system is in the high-head condition (an indoor unit further below a
		/// high-head outdoor unit than the catalogue's height) with the indoor unit iuId at the
		/// given height. model "" means the system's outdoor unit.
		/// </summary>
		public bool IsHighheadConditionMethod(int iuId, float height, bool aboveOutdoor, string model)
		{
			if (model == null || model == "")
			{
				model = ouModel;
			}
			if (model == null || !peltetixData.isOutdoorHighHead(model))
			{
				return false;
			}
			float highHeadHeight = peltetixData.getOutdoorHighHeadHeight(model, project.superLinkVersion);
			for (int i = 0; i < pipingComponents.Count; i++)
			{
				if (pipingComponents[i] is TIndoor)
				{
					TIndoor indoor = (TIndoor)pipingComponents[i];
					float unitHeight = indoor.id == iuId ? height : indoor.height;
					bool unitAbove = indoor.id == iuId ? aboveOutdoor : indoor.aboveOutdoor;
					if (!unitAbove && unitHeight > highHeadHeight)
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Sets IuHeightDifference (highest minus lowest indoor unit) and IuPipeLengthUpper (the
		/// pipe from the first branch to the highest unit) with the trial length, and tells
		/// whether KXZ's special piping limitation applies: both beyond the catalogue's values.
		/// </summary>
		public bool isSpecialPipingLimitationMethod(int id, float newLen)
		{
			updateIndoorHeights(id, newLen);
			return IuHeightDifference > peltetixData.getSpecialPipingLimitation("HeightDifference")
				&& IuPipeLengthUpper > peltetixData.getSpecialPipingLimitation("UpperPipeLength");
		}

		private static float elevationOf(TIndoor indoor)
		{
			return indoor.aboveOutdoor ? indoor.height : -indoor.height;
		}

		private void updateIndoorHeights(int id, float newLen)
		{
			TIndoor highest = null;
			TIndoor lowest = null;
			for (int i = 0; i < pipingComponents.Count; i++)
			{
				if (pipingComponents[i] is TIndoor)
				{
					TIndoor indoor = (TIndoor)pipingComponents[i];
					if (highest == null || elevationOf(indoor) > elevationOf(highest)) highest = indoor;
					if (lowest == null || elevationOf(indoor) < elevationOf(lowest)) lowest = indoor;
				}
			}
			IuHeightDifference = highest == null ? 0 : elevationOf(highest) - elevationOf(lowest);
			IuPipeLengthUpper = 0;
			TPipingObject firstBranch = getFirstBranch();
			if (highest != null && firstBranch != null)
			{
				TPipingObject item = highest;
				while (item != null && item.id != firstBranch.id)
				{
					IuPipeLengthUpper += lengthOf(item, id, newLen);
					item = getComponent(item.parent);
				}
			}
		}

		// sizes, checks and capacity correction

		/// <summary>
		/// Brings everything the system works out from its tree and the catalogue up to date,
		/// for the diagram, the cautions and the report: the pipe sizes, the outdoor
		/// combination's modules, branch kit and pipe sizes, the high-head condition, the
		/// indoor heights, the refrigerant alarm, each indoor unit's catalogue capacities (of its
		/// current model and fan speed), its corrected capacities and whether they meet the
		/// required ones. Called when the project is (re)initialised or
		/// a diagram is rebuilt, and after the design conditions or correction options change.
		/// </summary>
		public void recalcCorrectedCapacities()
		{
			sizePipes();
			sizeOutdoorCombination();
			isHighheadCondition = IsHighheadConditionMethod(-1, 0, false, "");
			updateIndoorHeights(-1, 0);
			refrigerantAlarm = hasOutdoorModel && peltetixData.getOUAlarmCharge(ouModel) > 0
				&& getRefrigerantCharge() > peltetixData.getOUAlarmCharge(ouModel);

			float coolingFactor = 1;
			float heatingFactor = 1;
			if (project.correctionOptions.temperature)
			{
				int kxzType = hasOutdoorModel ? getOUKXZType(ouModel) : 0;
				float ouCapacity = hasOutdoorModel ? peltetixData.getOUCapacityCode(ouModel) : 0;
				coolingFactor *= designConditions.cooling.getCorrectionFactor(hasOutdoorModel ? peltetixData.getOUHP(ouModel) : 0, systemType(),
					project.superLinkVersion, hasOutdoorModel && peltetixData.isOutdoorTropical(ouModel), null, kxzType, ouCapacity);
				heatingFactor *= peltetixData.getHeatingCorrectionFactor(designConditions.heating.outdoorWetBulb);
			}
			if (project.correctionOptions.pipeLength || project.correctionOptions.bends)
			{
				float equivalentLength = getEquivalentLength(project.correctionOptions.pipeLength, project.correctionOptions.bends);
				coolingFactor *= peltetixData.getPipeLengthCorrection(equivalentLength, false);
				heatingFactor *= peltetixData.getPipeLengthCorrection(equivalentLength, true);
			}
			if (project.correctionOptions.connectedIndoorUnits && hasOutdoorModel && peltetixData.getOUCapacityCode(ouModel) > 0)
			{
				float ratio = getTotalIDUCapacityCode(new ArrayList(), 0) * 100f / peltetixData.getOUCapacityCode(ouModel);
				coolingFactor *= peltetixData.getCapacityRatioCorrection(ratio, false);
				heatingFactor *= peltetixData.getCapacityRatioCorrection(ratio, true);
			}

			IUreqOK = true;
			IUreqSensOK = true;
			IUreqsHeatOK = true;
			for (int i = 0; i < pipingComponents.Count; i++)
			{
				if (pipingComponents[i] is TIndoor)
				{
					TIndoor indoor = (TIndoor)pipingComponents[i];
					// the unit works at the catalogue capacities of its model and fan speed
					float cooling, sensible, heating;
					peltetixData.getIndoorCapacities(indoor.model, indoor.fanspeed, indoor.SAF_DX_Airflow, project.superLinkVersion, out cooling, out sensible, out heating);
					indoor.coolingCapability = cooling;
					indoor.sensibleCapability = sensible;
					indoor.heatingCapability = heating;
					indoor.correctedCooling = indoor.coolingCapability * coolingFactor;
					indoor.correctedSensible = Math.Min(indoor.sensibleCapability * coolingFactor, indoor.correctedCooling);
					indoor.correctedHeating = indoor.heatingCapability * heatingFactor;
					// compared as shown, to two decimals
					if (Math.Round(indoor.correctedCooling, 2) < Math.Round(indoor.requiredTotalCapacity, 2)) IUreqOK = false;
					if (Math.Round(indoor.correctedSensible, 2) < Math.Round(indoor.requiredSensibleCapacity, 2)) IUreqSensOK = false;
					if (Math.Round(indoor.correctedHeating, 2) < Math.Round(indoor.requiredHeatingCapacity, 2)) IUreqsHeatOK = false;
				}
			}
		}

		/// <summary>
		/// The equivalent length of the run to the furthest indoor unit: its pipe (withLength)
		/// plus its bends times the outdoor unit's equivalent length of a bend (withBends).
		/// </summary>
		private float getEquivalentLength(bool withLength, bool withBends)
		{
			float bendLength = hasOutdoorModel ? peltetixData.getOutdoorPipeSize(ouModel, "BendEquivalentLength") : 0;
			float furthest = 0;
			for (int i = 0; i < pipingComponents.Count; i++)
			{
				if (pipingComponents[i] is TIndoor)
				{
					float length = 0;
					TPipingObject item = (TPipingObject)pipingComponents[i];
					while (item != null)
					{
						length += (withLength ? item.pipeLength : 0) + (withBends ? item.bends * bendLength : 0);
						item = getComponent(item.parent);
					}
					if (length > furthest) furthest = length;
				}
			}
			return furthest;
		}

		private int getCapacityDownstream(TPipingObject item)
		{
			int capacity = item is TIndoor ? Convert.ToInt32(((TIndoor)item).capacity) : 0;
			foreach (TPipingObject child in getChildren(item.id))
			{
				capacity += getCapacityDownstream(child);
			}
			return capacity;
		}

		private bool hasUpstream(TPipingObject item, Type type)
		{
			TPipingObject parent = getComponent(item.parent);
			while (parent != null)
			{
				if (type.IsInstanceOfType(parent)) return true;
				parent = getComponent(parent.parent);
			}
			return false;
		}

		private bool hasDownstreamPFD(TPipingObject item)
		{
			foreach (TPipingObject child in getChildren(item.id))
			{
				if (child is TPFD || child is TMultiPFD || hasDownstreamPFD(child)) return true;
			}
			return false;
		}

		/// <summary>
		/// Sizes the pipe into each part: the main pipe as the outdoor unit's, a pipe between
		/// branches by the size codes downstream, an indoor unit's by its own size code (a
		/// preferred Refresh KX size wins). Discharge pipe only runs on a three-pipe system
		/// up to the PFDs. Also marks the parts up- and downstream of PFDs and headers.
		/// </summary>
		private void sizePipes()
		{
			for (int i = 0; i < pipingComponents.Count; i++)
			{
				TPipingObject item = (TPipingObject)pipingComponents[i];
				if (!isPipe(item))
				{
					continue;
				}
				item.downstreamOfPFD = hasUpstream(item, typeof(TPFD)) || hasUpstream(item, typeof(TMultiPFD));
				item.downstreamOfHeader = hasUpstream(item, typeof(THeader));
				item.upstreamOfPFD = hasDownstreamPFD(item);
				int capacity = getCapacityDownstream(item);
				if (item is TIndoor)
				{
					item.liquid = peltetixData.getIndoorPipeSize(capacity, "Liquid");
					item.suction = peltetixData.getIndoorPipeSize(capacity, "Gas");
					item.discharge = 0;
				}
				else if (capacity == 0)
				{
					item.liquid = 0;
					item.suction = 0;
					item.discharge = 0;
				}
				else if (item.parent == -1 && hasOutdoorModel)
				{
					item.liquid = peltetixData.getOutdoorPipeSize(ouModel, "Liquid");
					item.suction = peltetixData.getOutdoorPipeSize(ouModel, "Gas");
					item.discharge = threePipe ? peltetixData.getOutdoorPipeSize(ouModel, "Discharge") : 0;
				}
				else
				{
					item.liquid = peltetixData.getBranchPipeSize(capacity, "Liquid");
					item.suction = peltetixData.getBranchPipeSize(capacity, "Gas");
					item.discharge = threePipe && !item.downstreamOfPFD ? peltetixData.getBranchPipeSize(capacity, "Discharge") : 0;
				}
				float? preferredLiquid = null;
				float? preferredSuction = null;
				if (item is TIndoor) { preferredLiquid = ((TIndoor)item).RefreshKXPreferredLiquid; preferredSuction = ((TIndoor)item).RefreshKXPreferredSuction; }
				if (item is TBranch) { preferredLiquid = ((TBranch)item).RefreshKXPreferredLiquid; preferredSuction = ((TBranch)item).RefreshKXPreferredSuction; }
				if (item is THeader) { preferredLiquid = ((THeader)item).RefreshKXPreferredLiquid; preferredSuction = ((THeader)item).RefreshKXPreferredSuction; }
				if (preferredLiquid.HasValue) item.liquid = preferredLiquid.Value;
				if (preferredSuction.HasValue) item.suction = preferredSuction.Value;
			}
		}

		/// <summary>
		/// For a combination outdoor unit: its modules, the branch kit joining them and the
		/// sizes of the pipes La (module A), Lb (module B), Lc (module C) to the branch kits, Ld
		/// (the whole unit) after them and Lo1 to Lo3 (oil equalisation). The lengths are the
		/// user's.
		/// </summary>
		private void sizeOutdoorCombination()
		{
			string[] modules = isOUCombi() ? peltetixData.getOutdoorCombinationModels(ouModel) : new string[0];
			ouCominationModelA = modules.Length > 0 ? modules[0] : "";
			ouCominationModelB = modules.Length > 1 ? modules[1] : "";
			ouCominationModelC = modules.Length > 2 ? modules[2] : "";
			outdoorBranchKit = modules.Length > 0 ? peltetixData.getBranchKit(peltetixData.getOUCapacityCode(ouModel)) : "";
			string modelD = modules.Length > 0 ? ouModel : "";
			LaLiquid = peltetixData.getOutdoorPipeSize(ouCominationModelA, "Liquid");
			LaSuction = peltetixData.getOutdoorPipeSize(ouCominationModelA, "Gas");
			LaDischarge = threePipe ? peltetixData.getOutdoorPipeSize(ouCominationModelA, "Discharge") : 0;
			LbLiquid = peltetixData.getOutdoorPipeSize(ouCominationModelB, "Liquid");
			LbSuction = peltetixData.getOutdoorPipeSize(ouCominationModelB, "Gas");
			LbDischarge = threePipe ? peltetixData.getOutdoorPipeSize(ouCominationModelB, "Discharge") : 0;
			LcLiquid = peltetixData.getOutdoorPipeSize(ouCominationModelC, "Liquid");
			LcSuction = peltetixData.getOutdoorPipeSize(ouCominationModelC, "Gas");
			LcDischarge = threePipe ? peltetixData.getOutdoorPipeSize(ouCominationModelC, "Discharge") : 0;
			LdLiquid = peltetixData.getOutdoorPipeSize(modelD, "Liquid");
			LdSuction = peltetixData.getOutdoorPipeSize(modelD, "Gas");
			LdDischarge = threePipe ? peltetixData.getOutdoorPipeSize(modelD, "Discharge") : 0;
			Lo1Diameter = peltetixData.getOutdoorPipeSize(modelD, "OilEqualization");
			Lo2Diameter = Lo1Diameter;
			Lo3Diameter = modules.Length > 2 ? Lo1Diameter : 0;
		}

		/// <summary>
		/// The outdoor unit's factory charge plus the additional charge of every liquid pipe
		/// (kg).
		/// </summary>
		public float getRefrigerantCharge()
		{
			float charge = peltetixData.getOUFactoryCharge(ouModel);
			for (int i = 0; i < pipingComponents.Count; i++)
			{
				TPipingObject item = (TPipingObject)pipingComponents[i];
				if (isPipe(item))
				{
					charge += item.pipeLength * peltetixData.getAdditionalCharge(item.liquid);
				}
			}
			return charge;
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
