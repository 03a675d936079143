using System;
using System.Globalization;

namespace Melvirix
{
	/// <summary>
	/// The units a project shows and reads its figures in. Figures are kept in kW, m and mm;
	/// a metric region shows them as they are, an imperial one in Btu/h, ft and inches.
	/// </summary>
	public class TProjectRegion
	{
		private const float btuPerKW = 3412.142f;
		private const float feetPerMetre = 3.28084f;
		private const float mmPerInch = 25.4f;

		public bool metric = true;

		public TProjectRegion()
		{
		}

		public TProjectRegion(bool metric)
		{
			this.metric = metric;
		}

		/// <summary>
		/// The capacity unit label.
		/// </summary>
		public string capacityUnit
		{
			get { return metric ? "kW" : "Btu/h"; }
		}

		/// <summary>
		/// The length unit label.
		/// </summary>
		public string lengthUnit
		{
			get { return metric ? "m" : "ft"; }
		}

		/// <summary>
		/// kW to the display text, e.g. 2.8 gives "2.8" or "2.8 kW" (metric), "9554 Btu/h" (imperial).
		/// </summary>
		public string formatCapacity(float kW, bool withUnit)
		{
			string text;
			if (metric)
				text = kW.ToString("0.0", CultureInfo.CurrentCulture);
			else
				text = (kW * btuPerKW).ToString("0", CultureInfo.CurrentCulture);
			return withUnit ? text + " " + capacityUnit : text;
		}

		/// <summary>
		/// A capacity typed in display units, back to kW.
		/// </summary>
		public float saveCapacity(float display)
		{
			return metric ? display : display / btuPerKW;
		}

		public string formatPipeLength(float metres, bool withUnit)
		{
			float shown = metric ? metres : metres * feetPerMetre;
			string text = shown.ToString("0.0", CultureInfo.CurrentCulture);
			return withUnit ? text + " " + lengthUnit : text;
		}

		/// <summary>
		/// A length typed in display units, back to metres.
		/// </summary>
		public float saveLength(float display)
		{
			return metric ? display : display / feetPerMetre;
		}

		public string formatPipeDiameter(float mm)
		{
			return formatPipeDiameter(mm, false);
		}

		/// <summary>
		/// A pipe diameter in mm to the display text: "9.52" or "9.52 mm" (metric), the nearest
		/// eighth of an inch such as 3/8 or 1 1/8 (imperial).
		/// </summary>
		public string formatPipeDiameter(float mm, bool withUnit)
		{
			if (metric)
			{
				string text = mm.ToString("0.00", CultureInfo.CurrentCulture);
				return withUnit ? text + " mm" : text;
			}
			int eighths = (int)Math.Round(mm / mmPerInch * 8f);
			int whole = eighths / 8;
			int part = eighths % 8;
			int denominator = 8;
			while (part > 0 && part % 2 == 0)
			{
				part /= 2;
				denominator /= 2;
			}
			string inches;
			if (part == 0)
				inches = whole.ToString();
			else if (whole == 0)
				inches = part + "/" + denominator;
			else
				inches = whole + " " + part + "/" + denominator;
			return withUnit ? inches + "\"" : inches;
		}
	}
}
