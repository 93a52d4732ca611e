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
            Assert.Equal(20, "10||20||30".GetSafeValue<int>(1, "||"));
            Assert.Equal(0, "10||20".GetSafeValue<int>(5, "||"));
        }

        [Fact]
        public void RandomNumberStringHasOnlyDigits()
        {
            var code = RandomHelper.GetRandomNumberString(6);
            Assert.Matches("^[0-9]{6}$", code);
        }
    }
}
