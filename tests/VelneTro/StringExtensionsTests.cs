/*
 * Checks the string extensions that replace the last number, or the middle number, of a code with
 * a given text. A string with no number gives an empty result.
 */
using VelneTro;
using Xunit;

namespace Tests.VelneTro
{
    public class StringExtensionsTests
    {
        [Fact]
        public void Replace_Format_swaps_the_number_of_a_code()
        {
            Assert.Equal("Lot_X", "Lot_07".Replace_Format_LastInt("X"));
            Assert.Equal("", "Lot".Replace_Format_LastInt("X"));
            Assert.Equal("AB9cd", "AB12cd".Replace_Format_MiddleInt("9"));
        }
    }
}
