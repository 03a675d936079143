/*
 * Checks the cooling correction factor of the design conditions against fixed table values for
 * each curve family, then the size-dependent table in TDesignConditions_KXZB and the
 * SAFDXInterpolation helper. Most cases go through factor, which sets only the indoor wet bulb and
 * outdoor dry bulb on a new TDesignConditions and asks its cooling part for the factor. The other
 * cases call the static table directly, either to compare with a line's slope and intercept or to
 * probe how close the factor stays across a wet-bulb line. A wet bulb between two lines is checked
 * as a weighted average of the two lines beside it.
 */
using System;
using Melvirix;
using Melvirix.Classes;
using Xunit;

namespace Melvirix.Tests
{
	public class DesignConditionsTests
	{
		/// <summary>
		/// Every other field of the conditions keeps its default. The arguments pass straight
		/// through, with null in the slot before kxzType, and kxzType and ouCapacity default to
		/// null for the families that do not use them.
		/// </summary>
		private static float factor(float wb, float odb, int hp, string systemType, int superlinkVersion, bool tropical, int? kxzType = null, float? ouCapacity = null)
		{
			TDesignConditions conditions = new TDesignConditions();
			conditions.cooling.indoorWetBulb = wb;
			conditions.cooling.outdoorDryBulb = odb;
			return conditions.cooling.getCorrectionFactor(hp, systemType, superlinkVersion, tropical, null, kxzType, ouCapacity);
		}

		[Theory]
		// tropical: 0.5 * (WB 16 at 40) + 0.5 * (WB 17 at 40)
		[InlineData(16.5f, 40f, 5, "KX6", 2, true, 0.80091f)]
		// an empty type above 43 takes the tropical curves too
		[InlineData(19f, 44f, 10, "", 2, false, 0.91818f)]
		// R407C
		[InlineData(18f, 30f, 5, "KX6", 2, false, 0.96323f)]
		// KXZP
		[InlineData(19f, 50f, 10, "KXZP", 2, false, 0.574f)]
		// R410A
		[InlineData(20f, 44f, 10, "KXZ", 2, false, 0.8883f)]
		// R410A between WB 24 and 26: 0.5 * (WB 24 at 30) + 0.5 * (WB 26 at 30)
		[InlineData(25f, 30f, 10, "KXZ", 2, false, 1.21173f)]
		// HP >= 8 on SuperLink I
		[InlineData(24f, 30f, 10, "", 1, false, 1.2478f)]
		// small units, cubic curves
		[InlineData(22f, 30f, 5, "", 1, false, 1.13582f)]
		// R407C out of its range
		[InlineData(19f, 44f, 5, "KX6", 2, false, 0f)]
		public void EachCurveFamilyGivesItsTableValue(float wb, float odb, int hp, string systemType, int superlinkVersion, bool tropical, float expected)
		{
			// Both values are rounded to four decimals before the comparison, so an expected value
			// written with five decimals only has to match to four.
			Assert.Equal(expected, factor(wb, odb, hp, systemType, superlinkVersion, tropical), 4);
		}

		[Fact]
		public void KxzType5ReadsTheKxzbTable()
		{
			// WB 19 line for size 224 at 40: 0.972
			Assert.Equal(0.972f, factor(19f, 40f, 10, "KXZ", 2, false, 5, 224f), 4);
			// With kxz type 5 and no capacity, the factor must throw InvalidOperationException
			// instead of falling back to another table.
			Assert.Throws<System.InvalidOperationException>(() => factor(19f, 40f, 10, "KXZ", 2, false, 5, null));
		}

		[Fact]
		public void KxzbWetBulb24InterceptIs3Point8266()
		{
			// The expected value is the WB 24 line itself: -0.0623 × 50 + 3.8266 = 0.7116.
			Assert.Equal(-0.0623f * 50f + 3.8266f, TDesignConditions_KXZB.Cooling.GetCorrectionFactor(50f, 24f, 224f), 4);
		}

		[Fact]
		public void KxzbSize500WetBulb19To20UsesTheWetBulb20Line()
		{
			// Each of the two lines gets weight 0.5: at 40 degrees they give 0.9697 and 0.9811, so
			// the expected value is about 0.9754.
			float expected = 0.5f * (-0.0113f * 40f + 1.4217f) + 0.5f * (-0.0126f * 40f + 1.4851f);
			Assert.Equal(expected, TDesignConditions_KXZB.Cooling.GetCorrectionFactor(40f, 19.5f, 500f), 4);
		}

		[Theory]
		// WB 19, size 800, 39 to 43
		[InlineData(19f, 40f, 800f)]
		// WB 22, size 735, 44 to 46
		[InlineData(22f, 45f, 735f)]
		// WB 24 and 26, sizes 735 and 800, 44 to 46
		[InlineData(24f, 45f, 735f)]
		[InlineData(26f, 45f, 800f)]
		// WB 26, 22 to 32
		[InlineData(26f, 30f, 224f)]
		// WB 19, size 1000, 44 to 46
		[InlineData(19f, 45f, 1000f)]
		public void KxzbFactorsMeetEachWetBulbLineAndFallAsTheOutdoorWarms(float wb, float odb, float size)
		{
			// The factor is first read exactly on the wet-bulb line and then compared with
			// readings just beside it.
			float onLine = TDesignConditions_KXZB.Cooling.GetCorrectionFactor(odb, wb, size);
			// Stepping 0.001 below the line may move the factor by at most 0.005, so the curves
			// meet without a jump.
			Assert.InRange(Math.Abs(TDesignConditions_KXZB.Cooling.GetCorrectionFactor(odb, wb - 0.001f, size) - onLine), 0f, 0.005f);
			// The step above the line is skipped for WB 26.
			if (wb < 26)
				Assert.InRange(Math.Abs(TDesignConditions_KXZB.Cooling.GetCorrectionFactor(odb, wb + 0.001f, size) - onLine), 0f, 0.005f);
			// One degree warmer outdoors must give a strictly smaller factor.
			Assert.True(TDesignConditions_KXZB.Cooling.GetCorrectionFactor(odb + 1, wb, size) < onLine);
		}

		[Fact]
		public void HP8WetBulb16To17UsesTheWetBulb17Slope()
		{
			// At 28 degrees the two lines give 0.8627 and 0.9208, so the half-and-half expected
			// value is about 0.8917.
			float expected = 0.5f * (-0.0003333f * 28f + 0.872f) + 0.5f * (-0.004615f * 28f + 1.05f);
			Assert.Equal(expected, factor(16.5f, 28f, 10, "", 1, false), 4);
		}

		[Fact]
		public void HP8WetBulb19To20At26To30UsesItsOwnLowerLine()
		{
			float expected = 0.5f * (-0.00325f * 28f + 1.1245f) + 0.5f * (-0.004f * 28f + 1.202f);
			// At 28 degrees the lines give 1.0335 and 1.0900, so the average is 1.06175.
			Assert.Equal(expected, factor(19.5f, 28f, 10, "", 1, false), 4);
		}

		[Fact]
		public void KxzpWetBulb20To21Above47WeighsEachCurveToItsSide()
		{
			// WB 20.25 splits 0.75/0.25 between the two curves: 0.67748 and 0.68048 at 48 degrees,
			// giving about 0.67823, compared to five decimals.
			float expected = 0.75f * (-0.05174f * 48f + 3.161f) + 0.25f * (-0.05149f * 48f + 3.152f);
			Assert.Equal(expected, factor(20.25f, 48f, 10, "KXZP", 2, false), 5);
		}

		[Fact]
		public void KxzpWetBulb14To15Between43And47UsesTheWetBulb15Line()
		{
			// WB 14.9 gives weight 0.1 to the constant 0.74 and 0.9 to the sloped line (0.76687 at
			// 46.9), so the total is about 0.76418.
			float expected = 0.1f * 0.74f + 0.9f * (-0.0007f * 46.9f + 0.7997f);
			Assert.Equal(expected, factor(14.9f, 46.9f, 10, "KXZP", 2, false), 5);
		}

		[Fact]
		public void SafdxInterpolationInsideAndOutsideItsRange()
		{
			// Points 100, 200 and 400 carry values 10, 20 and 40. An input of 150 is halfway along
			// the first span, giving 15, and 300 is halfway along the second, giving 30. An input
			// of 401 lies past the last point and must throw.
			Assert.Equal(15d, SAFDXInterpolation.GetValue(150, 100, 200, 400, 10d, 20d, 40d), 6);
			Assert.Equal(30d, SAFDXInterpolation.GetValue(300, 100, 200, 400, 10d, 20d, 40d), 6);
			Assert.Throws<SAFDXInterpolation.InterpolationAirflowOutOfRangeException>(() => SAFDXInterpolation.GetValue(401, 100, 200, 400, 10d, 20d, 40d));
		}
	}
}
