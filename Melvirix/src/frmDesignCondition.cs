using System;
using System.Globalization;
using System.Windows.Forms;

namespace Melvirix
{
	/// <summary>
	/// The design temperatures of a project (isProjectConditions) or of one system
	/// (isSystemConditions), and the psychrometric helpers the supply-air calculation uses.
	/// </summary>
	public partial class frmDesignCondition : Form
	{
		public TProjectSpace projectSpace;
		public bool isProjectConditions;
		public bool isSystemConditions;
		public TProject NewProject;
		public TProjectRegion displayRegion;
		public TSystem system;

		// standard atmosphere (Pa)
		private const double atmosphericPressure = 101325.0;
		// ratio of the molecular masses of water and dry air
		private const double molecularMassRatio = 0.621945;

		public frmDesignCondition()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The system's own conditions when isSystemConditions, otherwise the project's.
		/// </summary>
		private TDesignConditions editedConditions()
		{
			if (isSystemConditions && system != null)
				return system.designConditions;
			return NewProject.designConditions;
		}

		// Temperatures are kept in °C; an imperial region shows and reads them in °F.
		private string formatTemperature(float celsius)
		{
			if (displayRegion != null && !displayRegion.metric)
				return (celsius * 9f / 5f + 32f).ToString("0.0", CultureInfo.CurrentCulture);
			return celsius.ToString("0.0", CultureInfo.CurrentCulture);
		}

		private float saveTemperature(float display)
		{
			if (displayRegion != null && !displayRegion.metric)
				return (display - 32f) * 5f / 9f;
			return display;
		}

		private void frmDesignCondition_Load(object sender, EventArgs e)
		{
			TDesignConditions conditions = editedConditions();
			string unit = "°C";
			if (displayRegion != null && !displayRegion.metric)
				unit = "°F";
			lbUnitCooling.Text = unit;
			lbUnitHeating.Text = unit;
			this.Text = projectSpace.translator.getString(967);
			if (isSystemConditions && system != null)
				this.Text = this.Text + " - " + system.systemName;
			tbName.Text = conditions.designConditionsName;
			tbCoolingIndoorDB.Text = formatTemperature(conditions.cooling.indoorDryBulb);
			tbCoolingIndoorWB.Text = formatTemperature(conditions.cooling.indoorWetBulb);
			tbCoolingOutdoorDB.Text = formatTemperature(conditions.cooling.outdoorDryBulb);
			tbCoolingOutdoorWB.Text = formatTemperature(conditions.cooling.outdoorWetBulb);
			tbHeatingIndoorDB.Text = formatTemperature(conditions.heating.indoorDryBulb);
			tbHeatingIndoorWB.Text = formatTemperature(conditions.heating.indoorWetBulb);
			tbHeatingOutdoorDB.Text = formatTemperature(conditions.heating.outdoorDryBulb);
			tbHeatingOutdoorWB.Text = formatTemperature(conditions.heating.outdoorWetBulb);
			tbDiversityFactor.Text = conditions.diversityFactor.ToString("0.00", CultureInfo.CurrentCulture);
			btnOk.Text = projectSpace.translator.getString(2);
			btnCancel.Text = projectSpace.translator.getString(3);
			grpCooling.Text = projectSpace.translator.getString(49);
			grpHeating.Text = projectSpace.translator.getString(50);
		}

		/// <summary>
		/// Every box must hold a number; the first one that does not is refused and focused, and
		/// nothing is written.
		/// </summary>
		private void btnOk_Click(object sender, EventArgs e)
		{
			TextBox[] boxes = new TextBox[] { tbCoolingIndoorDB, tbCoolingIndoorWB, tbCoolingOutdoorDB, tbCoolingOutdoorWB,
				tbHeatingIndoorDB, tbHeatingIndoorWB, tbHeatingOutdoorDB, tbHeatingOutdoorWB, tbDiversityFactor };
			float[] values = new float[boxes.Length];
			for (int i = 0; i < boxes.Length; i++)
			{
				if (!float.TryParse(boxes[i].Text, NumberStyles.Float, CultureInfo.CurrentCulture, out values[i]))
				{
					projectSpace.translator.translateDialog(153, 155, MessageBoxButtons.OK, MessageBoxIcon.Error);
					boxes[i].Focus();
					return;
				}
			}
			TDesignConditions conditions = editedConditions();
			conditions.designConditionsName = tbName.Text;
			conditions.cooling.indoorDryBulb = saveTemperature(values[0]);
			conditions.cooling.indoorWetBulb = saveTemperature(values[1]);
			conditions.cooling.outdoorDryBulb = saveTemperature(values[2]);
			conditions.cooling.outdoorWetBulb = saveTemperature(values[3]);
			conditions.heating.indoorDryBulb = saveTemperature(values[4]);
			conditions.heating.indoorWetBulb = saveTemperature(values[5]);
			conditions.heating.outdoorDryBulb = saveTemperature(values[6]);
			conditions.heating.outdoorWetBulb = saveTemperature(values[7]);
			conditions.diversityFactor = values[8];
			this.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Saturation pressure of water vapour (Pa) at a temperature (°C): the Hyland-Wexler
		/// equations, over liquid water from 0 °C and over ice below.
		/// </summary>
		private static double saturationPressure(double t)
		{
			double T = t + 273.15;
			if (t >= 0)
				return Math.Exp(-5.8002206E3 / T + 1.3914993 - 4.8640239E-2 * T + 4.1764768E-5 * T * T - 1.4452093E-8 * T * T * T + 6.5459673 * Math.Log(T));
			return Math.Exp(-5.6745359E3 / T + 6.3925247 - 9.677843E-3 * T + 6.2215701E-7 * T * T + 2.0747825E-9 * T * T * T - 9.484024E-13 * T * T * T * T + 4.1635019 * Math.Log(T));
		}

		/// <summary>
		/// The wet bulb for a relative humidity (%) and a dry bulb (°C).
		/// The humidity ratio of the air is found from the vapour pressure, then the wet bulb
		/// that gives the same humidity ratio is searched by halving between -50 °C and the dry
		/// bulb. Example: 40 % at 35 °C gives about 23.9.
		/// </summary>
		public static float calcWB(float RH, float DB)
		{
			double vapourPressure = RH / 100.0 * saturationPressure(DB);
			double humidityRatio = molecularMassRatio * vapourPressure / (atmosphericPressure - vapourPressure);
			double low = -50.0;
			double high = DB;
			while (high - low > 0.0001)
			{
				double middle = (low + high) / 2;
				double absH;
				absolute_Humidity(out absH, middle, DB);
				if (absH > humidityRatio)
					high = middle;
				else
					low = middle;
			}
			return (float)((low + high) / 2);
		}

		/// <summary>
		/// The absolute humidity (kg water per kg dry air) for a wet bulb and a dry bulb (°C),
		/// at standard pressure. Example: 24 °C wet bulb at 35 °C gives about 0.0142.
		/// </summary>
		public static void absolute_Humidity(out double absH, double WB, double DB)
		{
			double pws = saturationPressure(WB);
			double saturatedRatio = molecularMassRatio * pws / (atmosphericPressure - pws);
			if (WB >= 0)
				absH = ((2501 - 2.326 * WB) * saturatedRatio - 1.006 * (DB - WB)) / (2501 + 1.86 * DB - 4.186 * WB);
			else
				absH = ((2830 - 0.24 * WB) * saturatedRatio - 1.006 * (DB - WB)) / (2830 + 1.86 * DB - 2.1 * WB);
		}
	}
}
