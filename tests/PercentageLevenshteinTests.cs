/*
 * Pins the similarity scores for a lookalike pair, for short strings, and for the null, empty and
 * equal cases.
 */
using UiPath.Shared.Text;
using Xunit;

namespace Shared.Tests
{
    public class PercentageLevenshteinTests
    {
        [Fact]
        public void ConfusablePairCostsItsTableScore()
        {
            // The third argument compares to 10 decimal places.
            Assert.Equal(0.95, PercentageLevenshtein.CalculateSimilarity("Hell0", "HellO"), 10);
        }

        [Fact]
        public void ShortStringsThatReachTheThresholdGetTheBonus()
        {
            // The two strings share one of their two characters and score 0.7; with none shared,
            // the score is 0.
            Assert.Equal(0.7, PercentageLevenshtein.CalculateSimilarity("ab", "ax"), 10);
            Assert.Equal(0.0, PercentageLevenshtein.CalculateSimilarity("ab", "xy"), 10);
        }

        [Fact]
        public void NullOrEmptyGivesZeroAndEqualGivesOne()
        {
            Assert.Equal(0.0, PercentageLevenshtein.CalculateSimilarity(null, "a"));
            // Two empty strings score 0 rather than 1, as a null does.
            Assert.Equal(0.0, PercentageLevenshtein.CalculateSimilarity("", ""));
            Assert.Equal(1.0, PercentageLevenshtein.CalculateSimilarity("Total", "Total"));
        }
    }
}
