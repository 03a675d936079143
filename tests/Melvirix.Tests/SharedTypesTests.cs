/*
 * Checks three shared helpers. A region formats capacities, pipe lengths and diameters in metric
 * or imperial units and turns a bare typed figure back into stored metric. View settings written
 * to a file are read back by a fresh instance. The sorter orders items by value, and sort2 also
 * breaks ties by value2.
 */
using System.Collections;
using System.IO;
using System.Windows.Forms;
using Melvirix;
using Xunit;

namespace Melvirix.Tests
{
	public class SharedTypesTests
	{
		[Theory]
		[InlineData(true, "2.8 kW", "12.5 m", "15.88 mm")]
		[InlineData(false, "9554 Btu/h", "41.0 ft", "5/8\"")]
		public void aRegionFormatsAndSavesBackInItsUnits(bool metric, string capacity, string length, string diameter)
		{
			TProjectRegion region = new TProjectRegion(metric);
			Assert.Equal(capacity, region.formatCapacity(2.8f, true));
			Assert.Equal(length, region.formatPipeLength(12.5f, true));
			Assert.Equal(diameter, region.formatPipeDiameter(15.88f, true));
			// With false the unit is dropped, so the text parses: imperial 2.8 kW shows as 9554,
			// and saving 9554 gives 2.8 again to three places.
			Assert.Equal(2.8f, region.saveCapacity(float.Parse(region.formatCapacity(2.8f, false))), 3);
			// 41.0 ft saves back as about 12.497 m, so only one decimal is compared.
			Assert.Equal(12.5f, region.saveLength(float.Parse(region.formatPipeLength(12.5f, false))), 1);
		}

		[Fact]
		public void viewSettingsAreSavedAndReadBack()
		{
			// The file is deleted before and after, so no leftover file is read and none is left
			// behind.
			string fileName = Application.StartupPath + "/ViewSettings.txt";
			File.Delete(fileName);
			try
			{
				TViewSettings settings = new TViewSettings();
				settings.pipeSize = false;
				settings.cooling = false;
				settings.saveViewSettings();
				TViewSettings read = new TViewSettings();
				Assert.False(read.pipeSize);
				Assert.False(read.cooling);
				// pipeLength was never set, so it returns true.
				Assert.True(read.pipeLength);
			}
			finally
			{
				File.Delete(fileName);
			}
		}

		private static TSortItem item(int id, float value, float value2)
		{
			TSortItem sortItem = new TSortItem();
			sortItem.id = id;
			sortItem.value = value;
			sortItem.value2 = value2;
			return sortItem;
		}

		[Fact]
		public void sorterSortsByValueThenByValue2()
		{
			ArrayList items = new ArrayList { item(1, 2, 1), item(2, 1, 3), item(3, 1, 2) };
			TSorter.sort(items);
			Assert.Equal(1f, ((TSortItem)items[0]).value);
			// Ids 2 and 3 tie on value 1, so sort is only checked for a value of 1 first and id 1
			// (value 2) last.
			Assert.Equal(1, ((TSortItem)items[2]).id);
			items = new ArrayList { item(1, 2, 1), item(2, 1, 3), item(3, 1, 2) };
			TSorter.sort2(items);
			// Ties on value 1 go by value2, with 2 (id 3) before 3 (id 2), and id 1 comes last.
			Assert.Equal(new int[] { 3, 2, 1 }, new int[] { ((TSortItem)items[0]).id, ((TSortItem)items[1]).id, ((TSortItem)items[2]).id });
		}
	}
}
