/*
 * Checks that TTranslator finds strings by numeric id in its table. An id with no entry, including
 * a negative one, comes back in square brackets.
 */
using Melvirix;
using Xunit;

namespace Melvirix.Tests
{
	public class TTranslatorTests
	{
		[Fact]
		public void getStringReadsTheShippedTable()
		{
			TTranslator translator = new TTranslator();
			Assert.Equal("OK", translator.getString(2));
			Assert.Equal("Cancel", translator.getString(3));
			Assert.Equal("Ultra-High", translator.getString(27));
			Assert.Equal("Low", translator.getString(30));
		}

		[Fact]
		public void getStringMarksAMissingId()
		{
			TTranslator translator = new TTranslator();
			Assert.Equal("[9999]", translator.getString(9999));
			Assert.Equal("[-1]", translator.getString(-1));
		}
	}
}
