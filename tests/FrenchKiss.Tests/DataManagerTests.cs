using FrenchKiss;
using Xunit;

// The app keeps its state in statics (DataManager, AppConfig, the phone's clock), so the tests
// run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FrenchKiss.Tests
{
    public class DataManagerTests
    {
        private static double Score(string name1, string name2)
        {
            DataManager.FirstName1 = name1;
            DataManager.FirstName2 = name2;
            return DataManager.Compute();
        }

        [Fact]
        public void EasterEggCouplesGetTheirFixedScore()
        {
            Assert.Equal(100, Score("Romeo", "Juliette"));
            Assert.Equal(100, Score("JULIETTE", "roméo"));
            // Blocks run in order and a later match wins: Tom/Katie ends at 51, not 96.
            Assert.Equal(51, Score("Tom", "Katie"));
        }

        [Fact]
        public void OrdinaryPairScoresTheSameInEitherBox()
        {
            double score = Score("Anna", "Paul");
            Assert.Equal(score, Score("Paul", "Anna"));
            Assert.InRange(score, 0, 99);
        }

        [Fact]
        public void AccentsFoldAndOnlyLettersCount()
        {
            Assert.Equal(Score("Helene", "Marc"), Score("Hélène", "Marc"));
            Assert.Equal(Score("anna", "paul"), Score("ANNA 2", "Paul!"));
        }

        [Fact]
        public void NoLettersGiveMinusOne()
        {
            Assert.Equal(-1, Score("123", "!?"));
            Assert.Equal(-1, Score("", ""));
        }

        [Fact]
        public void SetDataRestoresWhatItCanAndIgnoresTheRest()
        {
            DataManager.SetData("Anna\tPaul\tTrue");
            Assert.Equal("Anna\tPaul\tTrue", DataManager.GetSerializedData());

            // Two fields restore the names and leave the flag as it was.
            DataManager.SetData("Eve\tAdam");
            Assert.Equal("Eve", DataManager.FirstName1);
            Assert.Equal("Adam", DataManager.FirstName2);
            Assert.True(DataManager.IsResultDisplayed);

            DataManager.SetData(null);
            Assert.Equal("Eve\tAdam\tTrue", DataManager.GetSerializedData());
        }
    }
}
