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

		public TSystem()
		{
			pipingComponents = new ArrayList();
			controllers = new ArrayList();
			designConditions = new TDesignConditions();
			palette = new DataSet();
			palette.Tables.Add(createPaletteTable());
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
				throw new NotImplementedException();
			}
		}

		public int getNextAvailableComponentID()
		{
			throw new NotImplementedException();
		}

		public string systemType()
		{
			throw new NotImplementedException();
		}

		public bool isOUCombi()
		{
			throw new NotImplementedException();
		}

		public int getOUKXZType(string model)
		{
			throw new NotImplementedException();
		}

		public void getUniqueModels(ArrayList uniqueModels)
		{
			throw new NotImplementedException();
		}

		public int getTotalIDUCapacityCode(ArrayList ids, int capacityCode)
		{
			throw new NotImplementedException();
		}

		public int getIDUCount()
		{
			throw new NotImplementedException();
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

		public bool UpstreamPFDEnabledMasterSlaveSetting(TIndoor indoor)
		{
			throw new NotImplementedException();
		}

		public bool isIndoorSUB(TIndoor indoor)
		{
			throw new NotImplementedException();
		}

		public int getSlaveMasterUnitNo(TIndoor indoor)
		{
			throw new NotImplementedException();
		}

		public void nominateMastersForOrphanedSlaves()
		{
			throw new NotImplementedException();
		}

		public void resetMasterQty()
		{
			throw new NotImplementedException();
		}

		// undo

		public void createSnapshot(bool clearRedo)
		{
			throw new NotImplementedException();
		}

		public void createInternalSnapshot()
		{
			throw new NotImplementedException();
		}

		public void restoreInternalSnapshot()
		{
			throw new NotImplementedException();
		}
	}
}
