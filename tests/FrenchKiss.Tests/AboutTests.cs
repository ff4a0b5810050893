using System.Windows;
using System.Windows.Controls;
using Microsoft.Phone.Controls;
using Phone;
using Xunit;

namespace FrenchKiss.Tests
{
    public class AboutTests
    {
        [Fact]
        public void AboutPanelOnTheMainPage()
        {
            StandInPhone phone = Phones.Start();
            PhoneApplicationPage main = phone.Page;
            TextBlock privacyDetail = (TextBlock)phone.Find("privacyDetail");

            // Back first closes the open privacy policy and stays on the page.
            phone.Do("tap privacy");
            Assert.Equal(Visibility.Visible, privacyDetail.Visibility);
            phone.Do("back");
            Assert.Equal(Visibility.Collapsed, privacyDetail.Visibility);
            Assert.Same(main, phone.Page);
            Assert.False(phone.IsClosed);

            ListBox list = (ListBox)phone.Find("otherAppsList");
            // The command counts from one. "tap otherAppsList 2" is expected to open the item
            // whose container is at zero-based index 1.
            Apps second = (Apps)list.ItemContainerGenerator.ItemFromContainer(list.ItemContainerGenerator.ContainerFromIndex(1));
            Assert.Contains("marketplace page of app " + second.Id, Phones.Printed(() => phone.Do("tap otherAppsList 2")));

            Assert.Contains("mail to support@sampleware.example, subject: [French Kiss FREE v1.5] feedbacks",
                Phones.Printed(() => phone.Do("tap emailSupport")));
        }

        [Fact]
        public void MemoryUsageShowsOnVersionTapInDebugModeOnly()
        {
            StandInPhone phone = Phones.Start();
            TextBlock memoryUsage = (TextBlock)phone.Find("memoryUsage");
            phone.Do("tap version");
            Assert.Equal(Visibility.Collapsed, memoryUsage.Visibility);

            // debugMode is static and shared by every test. It is reset in finally so that a
            // failing tap cannot leave debug mode on for the tests that follow.
            AppConfig.debugMode = true;
            try
            {
                phone.Do("tap version");
            }
            finally
            {
                AppConfig.debugMode = false;
            }
            Assert.Equal(Visibility.Visible, memoryUsage.Visibility);
            Assert.EndsWith(" KB", memoryUsage.Text);
            // The usage is written as a number followed by " KB", and it must have been measured
            // rather than left at zero.
            Assert.NotEqual("0 KB", memoryUsage.Text);
        }

        [Fact]
        public void AppBarOpensTheAboutPageAndBackReturns()
        {
            StandInPhone phone = Phones.Start();
            PhoneApplicationPage main = phone.Page;
            // Text is typed before leaving the page, so going back must return the same page
            // instance with its state intact, not a freshly made page.
            phone.Do("type textBox1 Romeo");

            phone.Do("appbar about");
            Assert.IsType<AboutPage>(phone.Page);
            Assert.Equal("v1.5", ((TextBlock)phone.Find("version")).Text);

            phone.Do("back");
            Assert.Same(main, phone.Page);
            Assert.Equal("Romeo", ((TextBox)phone.Find("textBox1")).Text);
        }
    }
}
