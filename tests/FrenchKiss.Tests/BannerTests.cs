/*
 * Checks the ad banner on the main page: how it closes and rotates its ads, how it is hidden in
 * the paid release, and how it falls back to a default ad when no ad network is set. The release
 * type and ad network are static AppConfig settings. The tests that change them save the old value
 * first and restore it in finally, so that tests run later still see the defaults.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Advertising.Mobile.UI;
using Phone;
using Xunit;

namespace FrenchKiss.Tests
{
    public class BannerTests
    {
        /// <summary>
        /// The banner is a view with its own name scope, so LayoutRoot is looked up through the
        /// banner's FindName, which stops at the nearest element holding names, rather than through
        /// the page.
        /// </summary>
        private static Grid BannerRoot(StandInPhone phone)
        {
            return (Grid)((AdContent)phone.Find("banner")).FindName("LayoutRoot");
        }

        [Fact]
        public void CloseCollapsesTheBannerAfterItsAnimationAndRotationReplacesTheAd()
        {
            StandInPhone phone = Phones.Start();
            Grid root = BannerRoot(phone);
            Grid adContainer = (Grid)phone.Find("adContainer");
            // Single also asserts that the container holds exactly one ad control before the
            // close.
            AdControl first = adContainer.Children.OfType<AdControl>().Single();

            phone.Do("tap buttonClose");
            // Still visible at 300 ms but collapsed with zero height by 700 ms, so the close
            // animation finishes somewhere between the two waits.
            phone.Do("wait 300");
            Assert.Equal(Visibility.Visible, root.Visibility);
            phone.Do("wait 400");
            Assert.Equal(Visibility.Collapsed, root.Visibility);
            Assert.Equal(0, root.Height);

            // Each tick reloads up to three of the banners made so far, this run's earlier pages'
            // included, so ten minutes of ticks come round to this one.
            phone.Do("wait 600000");
            Assert.NotSame(first, adContainer.Children.OfType<AdControl>().Single());
        }

        [Fact]
        public void PaidAppHidesTheBannerUnlessAdsAreForced()
        {
            AppConfig.ReleaseTypes releaseType = AppConfig.ReleaseType;
            AppConfig.ReleaseType = AppConfig.ReleaseTypes.paid;
            try
            {
                StandInPhone phone = Phones.Start();
                AdContent banner = (AdContent)phone.Find("banner");
                Assert.Equal(Visibility.Collapsed, BannerRoot(phone).Visibility);

                // The banner loads again when the page comes back.
                banner.forceAd = true;
                phone.Do("appbar about");
                phone.Do("back");
                Assert.Equal(Visibility.Visible, BannerRoot(phone).Visibility);
                // After the page is shown again there is exactly one ad control: the reload
                // replaces the ad rather than adding a second one.
                Assert.Single(((Grid)phone.Find("adContainer")).Children.OfType<AdControl>());
            }
            finally
            {
                AppConfig.ReleaseType = releaseType;
            }
        }

        [Fact]
        public void WithNoAdNetworkTheDefaultAdShowsAndOpensTheAppPage()
        {
            AppConfig.AdPublisher network = AppConfig.AdNetwork;
            AppConfig.AdNetwork = AppConfig.AdPublisher.none;
            try
            {
                StandInPhone phone = Phones.Start();
                Assert.Equal(Visibility.Visible, ((Image)phone.Find("defaultAd")).Visibility);
                Assert.Empty(((Grid)phone.Find("adContainer")).Children.OfType<AdControl>());
                // Tapping the default ad opens the app's web page in the browser, and this shows
                // up in the printed output.
                Assert.Contains("browser at http://sampleware.example/frenchkiss", Phones.Printed(() => phone.Do("tap defaultAd")));
            }
            finally
            {
                AppConfig.AdNetwork = network;
            }
        }
    }
}
