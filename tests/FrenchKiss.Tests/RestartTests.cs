/*
 * Checks that the names and the shown result survive the app closing. A first phone computes a
 * result and closes. A phone from Phones.Restart, which empties the app's memory but keeps the
 * saved file, must then show the same boxes, text and colour.
 */
using System.Windows.Controls;
using System.Windows.Media;
using Phone;
using Xunit;

namespace FrenchKiss.Tests
{
    public class RestartTests
    {
        [Fact]
        public void NamesAndResultComeBackAfterTheAppCloses()
        {
            StandInPhone phone = Phones.Start();
            phone.Do("type textBox1 Romeo");
            phone.Do("type textBox2 Juliette");
            phone.Do("tap button1");
            phone.Do("wait 2000");
            // The first phone closes before Restart, so the next phone can only get the names from
            // what was saved.
            phone.Close();

            StandInPhone next = Phones.Restart();
            TextBlock result = (TextBlock)next.Find("Result");
            Assert.Equal("Romeo", ((TextBox)next.Find("textBox1")).Text);
            Assert.Equal("Juliette", ((TextBox)next.Find("textBox2")).Text);
            Assert.Equal("100 %", result.Text);
            Assert.Equal(Color.FromArgb(255, 255, 50, 50), ((SolidColorBrush)result.Foreground).Color);

            // Back from the first page closes the app, which saves the emptied box too.
            next.Do("type textBox1");
            next.Do("back");
            Assert.True(next.IsClosed);
            // Empty first box and empty result show that the emptied state was saved, not the
            // earlier one.
            StandInPhone last = Phones.Restart();
            Assert.Equal("", ((TextBox)last.Find("textBox1")).Text);
            Assert.Equal("", ((TextBlock)last.Find("Result")).Text);
        }
    }
}
