/*
 * Checks the Util helpers: seeded random numbers, hex colour parsing, calling a script in a web
 * browser, and the licence flags.
 */
using System.Windows.Media;
using Microsoft.Phone.Controls;
using Xunit;

namespace FrenchKiss.Tests
{
    public class UtilTests
    {
        [Fact]
        public void SeededRandomRepeatsAndStaysInRange()
        {
            double first = Util.random(10, 20, null, 42);
            // The same seed gives the same value twice.
            Assert.Equal(first, Util.random(10, 20, null, 42));
            Assert.InRange(first, 10, 20);
            // The value must fall below 20, so the upper bound is not returned.
            Assert.NotEqual(20, first);
        }

        [Fact]
        public void StringToColorReadsHexAndGivesBlackForShortText()
        {
            Assert.Equal(Color.FromArgb(255, 255, 128, 0), Util.stringToColor("#FF8000"));
            // The three-digit short form is not read and gives black.
            Assert.Equal(Colors.Black, Util.stringToColor("#F80"));
        }

        [Fact]
        public void InvokeJsGivesNullWhenTheScriptFails()
        {
            Assert.Null(Util.invokeJS(new WebBrowser(), "missingFunction", "x"));
        }

        [Fact]
        public void LicenceAndReleaseType()
        {
            // This build counts as both trial and free, and not as paid.
            Assert.True(Util.isTrial);
            Assert.True(Util.isFree);
            Assert.False(Util.isPaid);
        }
    }
}
