/*
 * Checks the string and queryable extensions and the random digit helper against fixed inputs
 * whose outputs are known.
 */
using System.Linq;
using CYDAREL.Basic.Extensions;
using CYDAREL.Basic.Helpers;
using Xunit;

namespace CYDAREL.Basic.Tests
{
    public class ExtensionsTests
    {
        [Fact]
        public void GetSafeValueSplitsOnTheWholeSeparator()
        {
            // "10||20||30" splits into three parts, so index 1 gives 20; with only two parts,
            // index 5 falls back to 0, the default of int.
            Assert.Equal(20, "10||20||30".GetSafeValue<int>(1, "||"));
            Assert.Equal(0, "10||20".GetSafeValue<int>(5, "||"));
        }

        [Fact]
        public void RandomNumberStringHasOnlyDigits()
        {
            var code = RandomHelper.GetRandomNumberString(6);
            Assert.Matches("^[0-9]{6}$", code);
        }

        [Fact]
        public void ToNullIntIsNullPastTheIntRangeAndOrderByReadsDescInAnyCase()
        {
            // 3000000000 is above int.MaxValue (2147483647), so ToNullInt gives null instead of
            // overflowing.
            Assert.Null("3000000000".ToNullInt());
            Assert.Equal(12, "12".ToInt());
            var words = new[] { "a", "ccc", "bb" }.AsQueryable();
            // The ordering is built from a text holding a property name and a direction; lengths
            // 3, 2, 1 give "ccc", "bb", "a".
            Assert.Equal(new[] { "ccc", "bb", "a" }, words.OrderBy<string>("Length DESC").ToArray());
        }

        [Fact]
        public void ContentSummaryTakesALoneLessThanAsTextAndAShortTagAtTheEnd()
        {
            // Five characters of text are kept, with the lone "<" counted as text, then "……" is
            // appended; in the next case the tags are dropped and the trailing "<p>" adds nothing.
            Assert.Equal("a < b……", "a < b and more".ToContentSummary(5, false));
            Assert.Equal("hello……", "<p>hello world</p><p>".ToContentSummary(5, false));
        }
    }
}
