/*
 * Tests TPELTETIXData's catalogue queries against known figures. They cover which indoor models a
 * type offers in each project mode, capacities by fan speed and SuperLink version, and model and
 * type availability. They also cover outdoor pipe limits and SAF-DX capacities that depend on
 * airflow. xUnit makes a new class instance per test, so each test gets its own data object.
 */
using System.Collections.Generic;
using System.Data;
using Melvirix;
using Melvirix.Classes;
using Xunit;

namespace Melvirix.Tests
{
	/// <summary>
	/// The catalogue queries that jobs rest on, answered from the shipped PELTETIX.xml.
	/// </summary>
	public class TPELTETIXDataTests
	{
		private readonly TPELTETIXData data = new TPELTETIXData();

		/// <summary>
		/// The mode is passed as its int, and the Model column is collected in row order; an
		/// unknown type gives an empty list.
		/// </summary>
		private List<string> modelsOf(string type, eProjectMode mode)
		{
			List<string> models = new List<string>();
			foreach (DataRow row in data.getIndoorModels(type, (int)mode).Rows)
			{
				models.Add((string)row["Model"]);
			}
			return models;
		}

		[Fact]
		public void theModelsOfATypeDependOnTheProjectMode()
		{
			// 50 Hz includes FDT28KXE6F. 60 Hz leaves it out and adds FDT56KXZE1. The Chinese mode
			// keeps only FDT56KXE6F.
			Assert.Equal(new List<string> { "FDT28KXE6F", "FDT56KXE6F", "FDT71KXE6F", "FDT112KXE6F" }, modelsOf("FDT", eProjectMode.Hz50));
			Assert.Equal(new List<string> { "FDT56KXE6F", "FDT71KXE6F", "FDT112KXE6F", "FDT56KXZE1" }, modelsOf("FDT", eProjectMode.Hz60));
			Assert.Equal(new List<string> { "FDT56KXE6F" }, modelsOf("FDT", eProjectMode.Chinese));
			// a type with no model in a mode is left out of frmIndoorUnit's type list
			Assert.Empty(modelsOf("SAF-DX", eProjectMode.Hz60));
			Assert.Empty(modelsOf("NOSUCHTYPE", eProjectMode.Hz50));
		}

		[Fact]
		public void aCapacityFollowsTheFanSpeed()
		{
			Assert.Equal(5.6f, data.getIndoorTC("FDT56KXE6F", FanSpeed.fsHigh), 3);
			// Low speed rates 4.76 kW, 85% of the 5.6 kW high figure.
			Assert.Equal(4.76f, data.getIndoorTC("FDT56KXE6F", FanSpeed.fsLow), 3);
			Assert.Equal(6.3f, data.getIndoorHeating("FDT56KXE6F", FanSpeed.fsHigh), 3);
			Assert.Equal(4.5f, data.getIndoorSHCJapan("FDT56KXE6F", FanSpeed.fsHigh, 2, false), 3);
			// SuperLink I has its own sensible rating for this model
			Assert.Equal(4.2f, data.getIndoorSHCJapan("FDT56KXE6F", FanSpeed.fsHigh, 1, false), 3);
			// the OA unit lists only the high speed, which stands for the others
			Assert.Equal(11.2f, data.getIndoorTC("FDU1100FKXE6", FanSpeed.fsLow), 3);
			// Sound pressure comes back as text, and it is empty when the model has no figure for
			// that speed.
			Assert.Equal("28", data.getSoundPressure("FDT56KXE6F", FanSpeed.fsLow));
			Assert.Equal("", data.getSoundPressure("FDT56KXZE1", FanSpeed.fsUltraHigh));
			// An unknown model gives 0 rather than an error.
			Assert.Equal(0f, data.getIndoorTC("NOSUCH", FanSpeed.fsHigh));
		}

		[Fact]
		public void anUnavailableModelIsStillKnown()
		{
			// Availability is kept apart from listing. FDK71KXE6F is unavailable, yet its type is
			// available and it is still in the 50 Hz FDK list.
			Assert.False(data.isIndoorUnitAvailable("FDK71KXE6F"));
			Assert.True(data.isIndoorTypeAvailable(data.getIndoorTypeFromModel("FDK71KXE6F")));
			Assert.True(data.isIndoorUnitAvailable("FDK56KXE6F"));
			Assert.Contains("FDK71KXE6F", modelsOf("FDK", eProjectMode.Hz50));
			// a withdrawn type
			Assert.False(data.isIndoorTypeAvailable(data.getIndoorTypeFromModel("FDE71KXE6F")));
			Assert.False(data.isIndoorUnitAvailable("NOSUCH"));
		}

		[Fact]
		public void anOutdoorUnitsAllowancesDependOnSuperLinkAndHighHead()
		{
			// For FDC224KXE6 the total is 510 only with SuperLink 2 and the flag false. Either
			// SuperLink 1 or the flag true drops it to 300.
			Assert.Equal(510f, data.getOutdoorTotalPipeAllowance("FDC224KXE6", 2, false));
			Assert.Equal(300f, data.getOutdoorTotalPipeAllowance("FDC224KXE6", 2, true));
			Assert.Equal(300f, data.getOutdoorTotalPipeAllowance("FDC224KXE6", 1, false));
			Assert.Equal(1000f, data.getOutdoorTotalPipeAllowance("FDC900KXZE1", 2, false));
			Assert.Equal(160f, data.getOutdoorMaxOutdoorToIndoor("FDC224KXE6"));
			// This limit follows the SuperLink version too: 40 for version 1, 90 for version 2.
			Assert.Equal(40f, data.getOutdoorMaxFirstBranchToIDU("FDC224KXE6", 1));
			Assert.Equal(90f, data.getOutdoorMaxFirstBranchToIDU("FDC224KXE6", 2));
			// with no outdoor model chosen the general limits apply
			Assert.Equal(510f, data.getOutdoorTotalPipeAllowance("", 2, false));
		}

		[Fact]
		public void aSAFDXCapacityIsInterpolatedInsideItsAirflowRange()
		{
			// At the nominal airflow of 500, cooling equals the nominal 5.6. At 425 it drops to
			// 5.0, and at 600 it rises to 6.2.
			Assert.Equal(5.6, data.GetSAFDXCooling_NOMINAL("SAF-DX500E6"), 6);
			Assert.Equal(5.6, data.GetSAFDXCooling("SAF-DX500E6", 500), 6);
			Assert.Equal(5.0, data.GetSAFDXCooling("SAF-DX500E6", 425), 6);
			Assert.Equal(6.2, data.GetSAFDXCooling("SAF-DX500E6", 600), 6);
			Assert.Equal(5.65, data.GetSAFDXHeating("SAF-DX500E6", 425), 6);
		}

		[Fact]
		public void aSAFDXCapacityOutsideItsAirflowRangeThrows()
		{
			// 349 and 601 lie just beyond the airflows that succeed above, and each throws.
			Assert.Throws<SAFDXInterpolation.InterpolationAirflowOutOfRangeException>(() => data.GetSAFDXCooling("SAF-DX500E6", 349));
			Assert.Throws<SAFDXInterpolation.InterpolationAirflowOutOfRangeException>(() => data.GetSAFDXCooling("SAF-DX500E6", 601));
			Assert.Throws<SAFDXInterpolation.InterpolationAirflowOutOfRangeException>(() => data.GetSAFDXHeating("SAF-DX250E6", 0));
		}

		[Fact]
		public void aSAFDXUnitWorksAtItsAirflowOrAtTheNominalOneOutsideItsRange()
		{
			float cooling, sensible, heating;
			// 425 is in range, so this gives the interpolated 5.0 cooling and 5.65 heating.
			data.getIndoorCapacities("SAF-DX500E6", FanSpeed.fsHigh, 425, 2, out cooling, out sensible, out heating);
			Assert.Equal(5.0f, cooling, 4);
			Assert.Equal(5.65f, heating, 4);
			// 601 is out of range. This call does not throw; it falls back to the nominal 5.6
			// cooling and 6.3 heating.
			data.getIndoorCapacities("SAF-DX500E6", FanSpeed.fsHigh, 601, 2, out cooling, out sensible, out heating);
			Assert.Equal(5.6f, cooling, 4);
			Assert.Equal(6.3f, heating, 4);
		}
	}
}
