using System;
using System.Data;
using System.IO;
using Melvirix.Classes;

namespace Melvirix
{
	/// <summary>
	/// The product catalogue (PELTETIX.xml beside the exe): indoor types and models, panels,
	/// outdoor units, remote controllers, pipe limits and sizes, and the correction tables.
	/// Every query answers from the tables of dsPELTETIXData; a model or type that is not in
	/// the data gives "", 0 or false.
	/// </summary>
	public class TPELTETIXData
	{
		public DataSet dsPELTETIXData;

		// Physical properties of air used to turn an airflow (m3/h) into a sensible capacity (kW).
		private const double airDensity = 1.2;       // kg/m3
		private const double airSpecificHeat = 1.006; // kJ/(kg K)

		public TPELTETIXData()
		{
			loadPELTETIXData();
		}

		/// <summary>
		/// (Re)reads the catalogue from the data file beside the exe. The file carries its own
		/// schema, so the columns come back with their types (string, int, double, bool).
		/// </summary>
		public void loadPELTETIXData()
		{
			string fileName = System.Windows.Forms.Application.StartupPath + "\\PELTETIX.xml";
			DataSet ds = new DataSet();
			using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
			{
				ds.ReadXml(stream, XmlReadMode.ReadSchema);
			}
			dsPELTETIXData = ds;
		}

		#region helpers
		private DataRow findRow(string tableName, string columnName, string value)
		{
			if (value == null)
			{
				return null;
			}
			DataTable table = dsPELTETIXData.Tables[tableName];
			if (table == null)
			{
				return null;
			}
			foreach (DataRow row in table.Rows)
			{
				if (row[columnName] != DBNull.Value && (string)row[columnName] == value)
				{
					return row;
				}
			}
			return null;
		}

		private static string getText(DataRow row, string columnName)
		{
			if (row == null || row[columnName] == DBNull.Value)
			{
				return "";
			}
			return Convert.ToString(row[columnName]);
		}

		private static bool getFlag(DataRow row, string columnName)
		{
			if (row == null || !row.Table.Columns.Contains(columnName) || row[columnName] == DBNull.Value)
			{
				return false;
			}
			if (row[columnName] is bool)
			{
				return (bool)row[columnName];
			}
			// the string tables (IndoorTypes, Panels) hold "Yes" / "No"
			return ((string)row[columnName]).ToLower() == "yes";
		}

		private static int getInt(DataRow row, string columnName)
		{
			if (row == null || row[columnName] == DBNull.Value)
			{
				return 0;
			}
			return Convert.ToInt32(row[columnName]);
		}

		private static double getDouble(DataRow row, string columnName)
		{
			if (row == null || row[columnName] == DBNull.Value)
			{
				return 0;
			}
			return Convert.ToDouble(row[columnName]);
		}

		/// <summary>
		/// Linear interpolation in a two-column table sorted by xColumn; outside the table the
		/// first or last value holds.
		/// </summary>
		private double interpolate(string tableName, string xColumn, string yColumn, double x)
		{
			DataTable table = dsPELTETIXData.Tables[tableName];
			if (table == null || table.Rows.Count == 0)
			{
				return 0;
			}
			double prevX = getDouble(table.Rows[0], xColumn);
			double prevY = getDouble(table.Rows[0], yColumn);
			if (x <= prevX)
			{
				return prevY;
			}
			for (int i = 1; i < table.Rows.Count; i++)
			{
				double nextX = getDouble(table.Rows[i], xColumn);
				double nextY = getDouble(table.Rows[i], yColumn);
				if (x <= nextX)
				{
					return prevY + (nextY - prevY) * (x - prevX) / (nextX - prevX);
				}
				prevX = nextX;
				prevY = nextY;
			}
			return prevY;
		}

		private DataRow findIndoorType(string type)
		{
			return findRow("IndoorTypes", "Type", type);
		}

		private DataRow findIndoorModel(string model)
		{
			return findRow("IndoorModels", "Model", model);
		}

		/// <summary>
		/// The capacities of a model at a fan speed; a speed the data does not list for the
		/// model gives the high-speed row.
		/// </summary>
		private DataRow findFanSpeedRow(string model, FanSpeed fanSpeed)
		{
			if (model == null)
			{
				return null;
			}
			DataRow highRow = null;
			foreach (DataRow row in dsPELTETIXData.Tables["IndoorFanSpeeds"].Rows)
			{
				if ((string)row["Model"] == model)
				{
					if ((string)row["FanSpeed"] == fanSpeed.ToString())
					{
						return row;
					}
					if ((string)row["FanSpeed"] == FanSpeed.fsHigh.ToString())
					{
						highRow = row;
					}
				}
			}
			return highRow;
		}

		private DataRow findOutdoorModel(string model)
		{
			return findRow("OutdoorModels", "Model", model);
		}

		/// <summary>
		/// The pipe limits of an outdoor unit for a SuperLink version. The "*" rows hold the
		/// limits used while the outdoor model is not known.
		/// </summary>
		private DataRow findPipeAllowance(string model, int superLinkVersion)
		{
			DataRow defaultRow = null;
			foreach (DataRow row in dsPELTETIXData.Tables["OutdoorPipeAllowances"].Rows)
			{
				if ((int)row["SuperLinkVersion"] == superLinkVersion)
				{
					if ((string)row["Model"] == model)
					{
						return row;
					}
					if ((string)row["Model"] == "*" && defaultRow == null)
					{
						defaultRow = row;
					}
				}
			}
			return defaultRow;
		}
		#endregion

		#region indoor types and models
		public string getIndoorTypeFromModel(string model)
		{
			return getText(findIndoorModel(model), "Type");
		}

		/// <summary>
		/// The type whose translated name is typeName, e.g. "SAF-DX"; "" when none matches.
		/// </summary>
		public string getIndoorTypeFromTypeName(string typeName, TTranslator translator)
		{
			if (typeName == null || typeName == "")
			{
				return "";
			}
			foreach (DataRow row in dsPELTETIXData.Tables["IndoorTypes"].Rows)
			{
				if (translator.getString(Convert.ToInt32((string)row["TranslationID"])) == typeName)
				{
					return (string)row["Type"];
				}
			}
			return "";
		}

		public string getIndoorTypeNameFromType(string type, TTranslator translator)
		{
			DataRow row = findIndoorType(type);
			if (row == null)
			{
				return "";
			}
			return translator.getString(Convert.ToInt32((string)row["TranslationID"]));
		}

		public string getIndoorTypeNameFromModel(string model, TTranslator translator)
		{
			return getIndoorTypeNameFromType(getIndoorTypeFromModel(model), translator);
		}

		/// <summary>
		/// The models of a type sold in a project mode (TProject.ProjectMode, an eProjectMode
		/// value), in catalogue order, with all the IndoorModels columns. Models that are no
		/// longer available are included (see the Available column), so that a unit already in
		/// a drawing can still be shown.
		/// </summary>
		public DataTable getIndoorModels(string type, int projectMode)
		{
			DataTable models = dsPELTETIXData.Tables["IndoorModels"];
			DataTable result = models.Clone();
			string modeColumn = ((eProjectMode)projectMode).ToString();
			if (models.Columns.Contains(modeColumn))
			{
				foreach (DataRow row in models.Rows)
				{
					if ((string)row["Type"] == type && getFlag(row, modeColumn))
					{
						result.ImportRow(row);
					}
				}
			}
			return result;
		}

		public bool isIndoorTypeOA(string type)
		{
			return getFlag(findIndoorType(type), "OA");
		}

		public bool isIndoorUnitOA(string model)
		{
			return isIndoorTypeOA(getIndoorTypeFromModel(model));
		}

		public bool isIndoorTypeAvailable(string type)
		{
			return getFlag(findIndoorType(type), "Available");
		}

		public bool isIndoorUnitAvailable(string model)
		{
			return getFlag(findIndoorModel(model), "Available");
		}

		/// <summary>
		/// True for the models of a DX fresh-air type (SAF-DX), whose capacity follows the airflow.
		/// </summary>
		public bool isIndoorUnitDX(string model)
		{
			return getFlag(findIndoorType(getIndoorTypeFromModel(model)), "DX");
		}

		public bool indoorSupportsSuperlinkII(string model)
		{
			return getFlag(findIndoorModel(model), "SuperLinkII");
		}

		/// <summary>
		/// The size code of a model, e.g. 56 for FDT56KXE6F; the Panels MinSize/MaxSize refer to it.
		/// </summary>
		public int getIndoorCapacityCode(string model)
		{
			return getInt(findIndoorModel(model), "CapacityCode");
		}

		public bool indoorHasPanels(string model)
		{
			return getDefaultPanel(model) != "";
		}

		public string getDefaultPanel(string model)
		{
			return getText(findIndoorModel(model), "DefaultPanel");
		}
		#endregion

		#region capacities and sound by fan speed
		/// <summary>
		/// Sound pressure in dB(A) as text; "" when the data has no figure.
		/// </summary>
		public string getSoundPressure(string model, FanSpeed fanSpeed)
		{
			return getText(findFanSpeedRow(model, fanSpeed), "SoundPressure");
		}

		/// <summary>
		/// Nominal total cooling capacity in kW.
		/// </summary>
		public float getIndoorTC(string model, FanSpeed fanSpeed)
		{
			return Convert.ToSingle(getDouble(findFanSpeedRow(model, fanSpeed), "TotalCooling"));
		}

		/// <summary>
		/// Nominal sensible cooling capacity in kW. On a SuperLink I system the SuperLink I rating
		/// is used where the data gives one; an OA unit always has its own published figure.
		/// </summary>
		public float getIndoorSHCJapan(string model, FanSpeed fanSpeed, int superLinkVersion, bool isOA)
		{
			DataRow row = findFanSpeedRow(model, fanSpeed);
			if (row == null)
			{
				return 0;
			}
			if (superLinkVersion == 1 && !isOA && row["SensibleCoolingSL1"] != DBNull.Value)
			{
				return Convert.ToSingle(row["SensibleCoolingSL1"]);
			}
			return Convert.ToSingle(getDouble(row, "SensibleCooling"));
		}

		/// <summary>
		/// Nominal heating capacity in kW.
		/// </summary>
		public float getIndoorHeating(string model, FanSpeed fanSpeed)
		{
			return Convert.ToSingle(getDouble(findFanSpeedRow(model, fanSpeed), "Heating"));
		}

		/// <summary>
		/// The catalogue capacities (kW) of an indoor model at a fan speed; a SAF-DX unit cools and
		/// heats at its airflow (m3/h), as the indoor unit dialog's Nominal line does: at its
		/// nominal airflow when that is 0 or outside the model's range.
		/// </summary>
		public void getIndoorCapacities(string model, FanSpeed fanSpeed, int airflow, int superLinkVersion, out float cooling, out float sensible, out float heating)
		{
			cooling = getIndoorTC(model, fanSpeed);
			sensible = getIndoorSHCJapan(model, fanSpeed, superLinkVersion, isIndoorUnitOA(model));
			heating = getIndoorHeating(model, fanSpeed);
			if (isIndoorUnitDX(model))
			{
				cooling = Convert.ToSingle(GetSAFDXCooling_NOMINAL(model));
				heating = Convert.ToSingle(GetSAFDXHeating_NOMINAL(model));
				if (airflow > 0)
				{
					try
					{
						cooling = Convert.ToSingle(GetSAFDXCooling(model, airflow));
						heating = Convert.ToSingle(GetSAFDXHeating(model, airflow));
					}
					catch (SAFDXInterpolation.InterpolationAirflowOutOfRangeException)
					{
					}
				}
			}
		}
		#endregion

		#region SAF-DX
		public double GetSAFDXCooling_NOMINAL(string model)
		{
			return getDouble(findRow("SAFDXCapacities", "Model", model), "CoolingNominal");
		}

		public double GetSAFDXHeating_NOMINAL(string model)
		{
			return getDouble(findRow("SAFDXCapacities", "Model", model), "HeatingNominal");
		}

		/// <summary>
		/// Cooling capacity (kW) at an airflow (m3/h), interpolated between the minimum, nominal
		/// and maximum airflow points. Throws SAFDXInterpolation.InterpolationAirflowOutOfRangeException
		/// when the airflow is outside the model's range. A model without SAF-DX data gives 0.
		/// </summary>
		public double GetSAFDXCooling(string model, int airflow)
		{
			return getSAFDXValue(model, airflow, "CoolingMin", "CoolingNominal", "CoolingMax");
		}

		/// <summary>
		/// Heating capacity (kW) at an airflow (m3/h); throws outside the airflow range as
		/// GetSAFDXCooling does.
		/// </summary>
		public double GetSAFDXHeating(string model, int airflow)
		{
			return getSAFDXValue(model, airflow, "HeatingMin", "HeatingNominal", "HeatingMax");
		}

		private double getSAFDXValue(string model, int airflow, string minColumn, string nominalColumn, string maxColumn)
		{
			DataRow row = findRow("SAFDXCapacities", "Model", model);
			if (row == null)
			{
				return 0;
			}
			return SAFDXInterpolation.GetValue(airflow, getInt(row, "MinAirflow"), getInt(row, "NominalAirflow"), getInt(row, "MaxAirflow"),
				getDouble(row, minColumn), getDouble(row, nominalColumn), getDouble(row, maxColumn));
		}

		/// <summary>
		/// The sensible part (kW) of a SAF-DX total cooling capacity for the air entering its coil
		/// (supply air from the HRV, supplyAirDB/supplyAirWB). The sensible heat factor comes from
		/// the table SAFDXSensibleRatio by the wet-bulb depression; if the supply air state is not
		/// usable (wet bulb above dry bulb) the design outdoor air is taken instead. The result is
		/// no more than the airflow can give up when cooled to the coil's lowest off-coil
		/// temperature (MinOffCoilDB).
		/// </summary>
		public double getSAFDXSensible(float totalCooling, int airflow, string model, TDesignConditionsCooling conditions, double supplyAirDB, double supplyAirWB)
		{
			DataRow row = findRow("SAFDXCapacities", "Model", model);
			if (row == null || totalCooling <= 0)
			{
				return 0;
			}

			double depression = supplyAirDB - supplyAirWB;
			if (depression < 0 && conditions != null)
			{
				depression = conditions.outdoorDryBulb - conditions.outdoorWetBulb;
			}
			double sensible = totalCooling * interpolate("SAFDXSensibleRatio", "Depression", "SHF", depression);

			double maxSensible = airDensity * airSpecificHeat * (airflow / 3600.0) * (supplyAirDB - getDouble(row, "MinOffCoilDB"));
			if (sensible > maxSensible)
			{
				sensible = maxSensible;
			}
			if (sensible > totalCooling)
			{
				sensible = totalCooling;
			}
			if (sensible < 0)
			{
				sensible = 0;
			}
			return sensible;
		}
		#endregion

		#region remote controllers
		/// <summary>
		/// The remote controller model for the generic list entries: wired (337), infrared (338)
		/// or hotel (650). A controller listed for the indoor unit's own type is taken before a
		/// general one (IndoorType ""); "" when none fits the project mode.
		/// </summary>
		public string getRemoteControllerModel(bool wired, bool hotel, string indoorModel, eProjectMode projectMode)
		{
			DataTable table = dsPELTETIXData.Tables["RemoteControllers"];
			string modeColumn = projectMode.ToString();
			string indoorType = getIndoorTypeFromModel(indoorModel);
			for (int pass = 1; pass <= 2; pass++)
			{
				string wantedType = (pass == 1) ? indoorType : "";
				if (pass == 1 && indoorType == "")
				{
					continue;
				}
				foreach (DataRow row in table.Rows)
				{
					if (getFlag(row, "Wired") == wired && getFlag(row, "Hotel") == hotel
						&& getText(row, "IndoorType") == wantedType && getFlag(row, modeColumn))
					{
						return (string)row["Model"];
					}
				}
			}
			return "";
		}
		#endregion

		#region outdoor units
		/// <summary>
		/// True for an outdoor unit made of two or three modules (A, B and optionally C).
		/// </summary>
		public bool isOutDoorCombination(string model)
		{
			return getFlag(findOutdoorModel(model), "Combination");
		}

		public bool isOutdoorMicro(string model)
		{
			return getFlag(findOutdoorModel(model), "Micro");
		}

		public bool isOutdoorRefreshKX(string model)
		{
			return getFlag(findOutdoorModel(model), "RefreshKX");
		}

		public bool isOutdoorHighHead(string model)
		{
			return getFlag(findOutdoorModel(model), "HighHead");
		}

		public bool isOutdoorTropical(string model)
		{
			return getFlag(findOutdoorModel(model), "Tropical");
		}

		/// <summary>
		/// Base name of the bitmap (Images\name.bmp) of module A of a combination.
		/// </summary>
		public string getOutdoorAImage(string model)
		{
			return getText(findOutdoorModel(model), "ImageA");
		}

		public string getOutdoorBImage(string model)
		{
			return getText(findOutdoorModel(model), "ImageB");
		}

		/// <summary>
		/// "" for a combination of two modules.
		/// </summary>
		public string getOutdoorCImage(string model)
		{
			return getText(findOutdoorModel(model), "ImageC");
		}

		/// <summary>
		/// Base name of the bitmap (Images\name.bmp) of a single outdoor unit.
		/// </summary>
		public string getSingleOutdoorImage(string model)
		{
			return getText(findOutdoorModel(model), "Image");
		}

		public eCOType KXZType(string model)
		{
			string coType = getText(findOutdoorModel(model), "COType");
			if (coType != "" && Enum.IsDefined(typeof(eCOType), coType))
			{
				return (eCOType)Enum.Parse(typeof(eCOType), coType);
			}
			return eCOType.None;
		}

		/// <summary>
		/// Horse power of an outdoor unit, e.g. 8 for FDC224KXE6.
		/// </summary>
		public int getOUHP(string model)
		{
			return getInt(findOutdoorModel(model), "HP");
		}

		/// <summary>
		/// Supply voltage, 220 or 380.
		/// </summary>
		public int getOUVoltage1(string model)
		{
			return getInt(findOutdoorModel(model), "Voltage1");
		}

		/// <summary>
		/// Number of supply phases, 1 or 3.
		/// </summary>
		public int getOUPhases(string model)
		{
			return getInt(findOutdoorModel(model), "Phases");
		}

		/// <summary>
		/// Longest total pipe run (m) allowed for the system; smaller under the high-head condition.
		/// </summary>
		public float getOutdoorTotalPipeAllowance(string model, int superLinkVersion, bool highHead)
		{
			DataRow row = findPipeAllowance(model, superLinkVersion);
			return Convert.ToSingle(getDouble(row, highHead ? "TotalPipeHighHead" : "TotalPipe"));
		}

		/// <summary>
		/// Longest pipe (m) from the outdoor unit to an indoor unit; the same for both SuperLink versions.
		/// </summary>
		public float getOutdoorMaxOutdoorToIndoor(string model)
		{
			DataRow row = findPipeAllowance(model, 2);
			if (row == null)
			{
				row = findPipeAllowance(model, 1);
			}
			return Convert.ToSingle(getDouble(row, "MaxOutdoorToIndoor"));
		}

		/// <summary>
		/// Longest pipe (m) from the first branch to an indoor unit.
		/// </summary>
		public float getOutdoorMaxFirstBranchToIDU(string model, int superLinkVersion)
		{
			return Convert.ToSingle(getDouble(findPipeAllowance(model, superLinkVersion), "MaxFirstBranchToIDU"));
		}

		/// <summary>
		/// Longest main pipe (m), from the outdoor unit to the first branch.
		/// </summary>
		public float getOutdoorMaxMainPipe(string model, int superLinkVersion)
		{
			return Convert.ToSingle(getDouble(findPipeAllowance(model, superLinkVersion), "MaxMainPipe"));
		}

		/// <summary>
		/// How far (m) an indoor unit may be below a high-head outdoor unit before the system is
		/// in the high-head condition.
		/// </summary>
		public float getOutdoorHighHeadHeight(string model, int superLinkVersion)
		{
			return Convert.ToSingle(getDouble(findPipeAllowance(model, superLinkVersion), "HighHeadHeight"));
		}

		/// <summary>
		/// The family of an outdoor unit ("KX6", "KXZ" ...); "" for a model not in the data.
		/// </summary>
		public string getOUSystemType(string model)
		{
			return getText(findOutdoorModel(model), "SystemType");
		}

		/// <summary>
		/// The KXZ series of an outdoor unit (5 = KXZB); 0 outside the KXZ range.
		/// </summary>
		public int getOUKXZType(string model)
		{
			return getInt(findOutdoorModel(model), "KXZType");
		}

		/// <summary>
		/// The size code of an outdoor unit, e.g. 224 for FDC224KXE6.
		/// </summary>
		public int getOUCapacityCode(string model)
		{
			return getInt(findOutdoorModel(model), "CapacityCode");
		}

		/// <summary>
		/// The modules A, B and C of a combination; empty ones are left out.
		/// </summary>
		public string[] getOutdoorCombinationModels(string model)
		{
			DataRow row = findOutdoorModel(model);
			System.Collections.ArrayList models = new System.Collections.ArrayList();
			foreach (string column in new string[] { "ModelA", "ModelB", "ModelC" })
			{
				if (getText(row, column) != "")
				{
					models.Add(getText(row, column));
				}
			}
			return (string[])models.ToArray(typeof(string));
		}

		/// <summary>
		/// Refrigerant (kg) the outdoor unit is filled with at the factory.
		/// </summary>
		public float getOUFactoryCharge(string model)
		{
			return Convert.ToSingle(getDouble(findOutdoorModel(model), "FactoryCharge"));
		}

		/// <summary>
		/// Total refrigerant charge (kg) above which the system needs a leak alarm; 0 when the
		/// data gives none.
		/// </summary>
		public float getOUAlarmCharge(string model)
		{
			return Convert.ToSingle(getDouble(findOutdoorModel(model), "AlarmCharge"));
		}

		/// <summary>
		/// The global warming potential of the outdoor unit's refrigerant.
		/// </summary>
		public float getOUGWP(string model)
		{
			return Convert.ToSingle(getDouble(findOutdoorModel(model), "GWP"));
		}

		/// <summary>
		/// Additional refrigerant (kg) per metre of liquid pipe of a diameter (mm).
		/// </summary>
		public float getAdditionalCharge(float liquid)
		{
			foreach (DataRow row in dsPELTETIXData.Tables["AdditionalCharge"].Rows)
			{
				if (Math.Abs(getDouble(row, "Liquid") - liquid) < 0.01)
				{
					return Convert.ToSingle(getDouble(row, "KgPerMetre"));
				}
			}
			return 0;
		}
		#endregion

		#region pipe sizes
		/// <summary>
		/// The pipes (mm) at the outdoor unit: "Liquid", "Gas" (suction), "Discharge", "OilEqualization",
		/// and the equivalent length (m) of one bend, "BendEquivalentLength".
		/// </summary>
		public float getOutdoorPipeSize(string model, string column)
		{
			return Convert.ToSingle(getDouble(findRow("OutdoorPipeSizes", "Model", model), column));
		}

		private DataRow findSizeRow(string tableName, string minColumn, string maxColumn, int size)
		{
			foreach (DataRow row in dsPELTETIXData.Tables[tableName].Rows)
			{
				if (size >= getInt(row, minColumn) && size <= getInt(row, maxColumn))
				{
					return row;
				}
			}
			return null;
		}

		/// <summary>
		/// The pipes (mm) from the last branch to an indoor unit of a size code: "Liquid", "Gas";
		/// "MaxLength" is the longest such pipe (m) where the data limits it, else 0.
		/// </summary>
		public float getIndoorPipeSize(int capacityCode, string column)
		{
			return Convert.ToSingle(getDouble(findSizeRow("IndoorPipeSizes", "MinSize", "MaxSize", capacityCode), column));
		}

		/// <summary>
		/// The pipes (mm) between branches for the sum of the size codes downstream: "Liquid",
		/// "Gas", "Discharge".
		/// </summary>
		public float getBranchPipeSize(int capacityCode, string column)
		{
			return Convert.ToSingle(getDouble(findSizeRow("BranchPipeSizes", "MinCapacity", "MaxCapacity", capacityCode), column));
		}

		public string getBranchKit(int capacityCode)
		{
			return getText(findSizeRow("BranchPipeSizes", "MinCapacity", "MaxCapacity", capacityCode), "BranchKit");
		}
		#endregion

		#region system limits and capacity corrections
		private DataRow findConnectionLimits(bool size15)
		{
			foreach (DataRow row in dsPELTETIXData.Tables["ConnectionLimits"].Rows)
			{
				if (getFlag(row, "Size15") == size15)
				{
					return row;
				}
			}
			return null;
		}

		/// <summary>
		/// The smallest total of the indoor size codes, in % of the outdoor size code; higher
		/// when size-15 units are on a non-KXZ system.
		/// </summary>
		public float getMinConnectionRatio(bool size15)
		{
			return Convert.ToSingle(getDouble(findConnectionLimits(size15), "MinRatio"));
		}

		public int getMinIndoorCount(bool size15)
		{
			return getInt(findConnectionLimits(size15), "MinIndoorCount");
		}

		/// <summary>
		/// The special piping limitation of KXZ systems: "HeightDifference" between the indoor
		/// units and "UpperPipeLength" to the upper unit (m) beyond which it applies.
		/// </summary>
		public float getSpecialPipingLimitation(string column)
		{
			DataTable table = dsPELTETIXData.Tables["SpecialPipingLimitation"];
			if (table.Rows.Count == 0)
			{
				return 0;
			}
			return Convert.ToSingle(getDouble(table.Rows[0], column));
		}

		/// <summary>
		/// The capacity factor for the equivalent pipe length (m) to the furthest indoor unit.
		/// </summary>
		public float getPipeLengthCorrection(float equivalentLength, bool heating)
		{
			return Convert.ToSingle(interpolate("PipeLengthCorrection", "EquivalentLength", heating ? "Heating" : "Cooling", equivalentLength));
		}

		/// <summary>
		/// The capacity factor for the connected indoor units, by their total size code in % of
		/// the outdoor unit's.
		/// </summary>
		public float getCapacityRatioCorrection(float ratio, bool heating)
		{
			return Convert.ToSingle(interpolate("CapacityRatioCorrection", "Ratio", heating ? "Heating" : "Cooling", ratio));
		}

		/// <summary>
		/// The heating capacity factor for the outdoor wet bulb (degrees C).
		/// </summary>
		public float getHeatingCorrectionFactor(float outdoorWetBulb)
		{
			return Convert.ToSingle(interpolate("HeatingCorrection", "OutdoorWetBulb", "Factor", outdoorWetBulb));
		}
		#endregion
	}
}
