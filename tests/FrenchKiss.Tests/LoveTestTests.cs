using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using Phone;
using Xunit;

namespace FrenchKiss.Tests
{
    public class LoveTestTests
    {
        [Fact]
        public void ResultCountsUpToTheScoreAndEditingANameClearsIt()
        {
            StandInPhone phone = Phones.Start();
            TextBlock result = (TextBlock)phone.Find("Result");
            Rectangle layer = (Rectangle)phone.Find("Layer");
            ScaleTransform heart = (ScaleTransform)phone.Find("heart");

            phone.Do("type textBox1 Romeo");
            phone.Do("type textBox2 Juliette");
            phone.Do("tap button1");
            // Right after the tap the count shows 0 %, before any time has passed.
            Assert.Equal("0 %", result.Text);
            // The count takes about 1200 ms; the heart beats every 400 ms, so 2100 falls mid-beat.
            phone.Do("wait 2100");

            Assert.Equal("100 %", result.Text);
            Assert.Equal(Color.FromArgb(255, 255, 50, 50), ((SolidColorBrush)result.Foreground).Color);
            // Once the result is shown, the layer has width 0.
            Assert.Equal(0, layer.Width);
            // A scale other than 1 shows the heart is still beating.
            Assert.NotEqual(1.0, heart.ScaleX);

            // Removing one letter clears the result, brings the layer back to width 396 and lets
            // the heart come to rest.
            phone.Do("type textBox1 Rome");
            Assert.Equal("", result.Text);
            Assert.Equal(396, layer.Width);
            phone.Do("wait 1000");
            Assert.Equal(1.0, heart.ScaleX);
        }

        [Fact]
        public void EnterWithAnEmptyBoxGivesNoResult()
        {
            StandInPhone phone = Phones.Start();
            TextBlock result = (TextBlock)phone.Find("Result");

            phone.Do("type textBox1 Romeo");
            // With the second box empty, Enter starts no count, even after 2000 ms.
            phone.Do("key Enter");
            phone.Do("wait 2000");
            Assert.Equal("", result.Text);

            phone.Do("type textBox2 Juliette");
            phone.Do("key Enter");
            // Once both boxes hold names, Enter starts the count at once, as the tap does.
            Assert.Equal("0 %", result.Text);
        }
    }
}
