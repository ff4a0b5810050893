/*
 * Checks the app catalogue and its configuration: the current app's name, version, link and
 * release type, that the list of other apps drops the current one and starts with the forced ones,
 * and that an app's name follows the UI culture.
 */
using System.Globalization;
using System.Linq;
using Xunit;

namespace FrenchKiss.Tests
{
    public class CatalogueTests
    {
        [Fact]
        public void CurrentAppValuesComeFromItsEntry()
        {
            Assert.Equal("French Kiss FREE", AppConfig.appName);
            Assert.Equal("v1.5", AppConfig.appVersion);
            Assert.Equal("http://sampleware.example/frenchkiss", AppConfig.appURL);
            Assert.Equal(AppConfig.ReleaseTypes.free, AppConfig.ReleaseType);
        }

        [Fact]
        public void OtherAppsLeaveTheCurrentOneOutAndPutForcedOnesFirst()
        {
            var others = Apps.getRandom(AppConfig.currentAppId);

            Assert.DoesNotContain(others, a => a.Id == AppConfig.currentAppId);
            // One fewer than the full list means the current app is the only entry dropped.
            Assert.Equal(Apps.All.Count - 1, others.Count);
            int forced = others.Count(a => a.ForceOnTop);
            Assert.True(forced > 0);
            // The forced entries must form an unbroken run at the front: the first `forced` items
            // must all be ForceOnTop.
            Assert.All(others.Take(forced), a => Assert.True(a.ForceOnTop));
        }

        [Fact]
        public void NameFollowsTheUiLanguage()
        {
            Apps app = Apps.All.First(a => a.Id == AppConfig.currentAppId);
            // The culture is put back in finally, so later tests see the culture they started
            // with.
            CultureInfo before = CultureInfo.CurrentUICulture;
            try
            {
                CultureInfo.CurrentUICulture = new CultureInfo("de-DE");
                Assert.Equal("French Kiss Kostenlos", app.Name);
                CultureInfo.CurrentUICulture = new CultureInfo("ja-JP");
                // For ja-JP the expected name is the same as AppConfig.appName.
                Assert.Equal("French Kiss FREE", app.Name);
            }
            finally
            {
                CultureInfo.CurrentUICulture = before;
            }
        }
    }
}
