/*
 * Checks how TextMerger.MergeWords joins word boxes on one line into phrases whose box spans all
 * their words.
 */
using System.Drawing;
using System.Linq;
using UiPath.Shared.Text;
using Xunit;

namespace Shared.Tests
{
    public class TextMergerTests
    {
        /// <summary>
        /// Each word is 12 pixels wide per character and 20 high at top 0, so Total is 60 wide and
        /// due is 36.
        /// </summary>
        private static WordInfo Word(string text, int left)
            => new WordInfo(text, new Rectangle(left, 0, 12 * text.Length, 20));

        private static string[] Merge(bool keepIntermediateResults, params WordInfo[] words)
            => TextMerger.MergeWords(words, keepIntermediateResults).Select(x => x.Text).ToArray();

        [Fact]
        public void WordsWithinReachOnOneLineBecomeOnePhraseSpanningThem()
        {
            // Words come unsorted; by left edge, each starts 10 pixels after the previous one
            // ends, and now ends at 116 + 36 = 152.
            var phrases = TextMerger.MergeWords(new[] { Word("now", 116), Word("Total", 0), Word("due", 70) }, false).ToList();

            var phrase = Assert.Single(phrases);
            Assert.Equal("Total due now", phrase.Text);
            Assert.Equal(new Rectangle(0, 0, 152, 20), phrase.Area);
        }

        [Fact]
        public void PhraseBoxCoversANeighbourThatStandsHigher()
        {
            var phrases = TextMerger.MergeWords(new[] { new WordInfo("Total", new Rectangle(0, 10, 60, 20)), new WordInfo("due", new Rectangle(70, 5, 36, 20)) }, false);

            // Tops 10 and 5 with bottoms 30 and 25 give a box with top 5 and height 25.
            Assert.Equal(new Rectangle(0, 5, 106, 25), Assert.Single(phrases).Area);
        }

        [Fact]
        public void PhraseEndingInPunctuationStopsGrowing()
        {
            // Total: is 72 wide, so due sits the same 10 pixels away yet stays separate.
            Assert.Equal(new[] { "Total:", "due" }, Merge(false, Word("Total:", 0), Word("due", 82)));
        }

        [Fact]
        public void IntermediateResultsKeepEachPartialPhraseAndTheNeighbour()
        {
            Assert.Equal(new[] { "Total", "Total due", "due" }, Merge(true, Word("Total", 0), Word("due", 70)));
        }

        [Fact]
        public void NoWordsGiveAnEmptyList()
        {
            Assert.Empty(Merge(false));
        }
    }
}
