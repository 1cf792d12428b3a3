/*
 * Joins positioned word boxes into phrases by repeatedly looking for a word whose box crosses a
 * thin strip just right of the current phrase at its mid-height. A found word has its text and box
 * merged into the phrase. Phrases are seeded left to right. A phrase stops growing when nothing is
 * found, or when its text ends in sentence punctuation; the next unused word then seeds a new
 * phrase.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace UiPath.Shared.Text
{
    public static class TextMerger
    {
        private const double SpaceToLookAfter = 1.3;

        public static IEnumerable<WordInfo> MergeWords(IEnumerable<WordInfo> words, bool keepIntermediateResults)
        {
            // Sorting by Left keeps seeds and candidates in left-to-right order, so FirstOrDefault
            // below picks the leftmost match.
            var orderedWords = words.OrderBy(x => x.Area.Left).ThenBy(x => x.Area.Top).ToList();
            var endStrings = new[] { ":", ".", "!", "?", ";" };

            if (orderedWords.Count == 0)
            {
                return new List<WordInfo>();
            }

            var wordToLookFrom = orderedWords.First();
            orderedWords.Remove(wordToLookFrom);
            var rectangleToLookFrom = wordToLookFrom.Area;
            var result = new List<WordInfo>();
            var newResult = new WordInfo(wordToLookFrom.Text, rectangleToLookFrom);

            var newResultIsEndOfSentence = endStrings.Any(d => newResult.Text.EndsWith(d));
            while (wordToLookFrom != null)
            {
                var widthPerChar = (double)rectangleToLookFrom.Width / newResult.Text.Length;
                // The probe is one pixel high and about 1.3 average character widths wide.
                // Example: "Hello" in a 50-pixel box gives 10 pixels per character and a strip 14
                // pixels wide starting at the right edge.
                var rectangleInRight = new Rectangle(rectangleToLookFrom.Right, rectangleToLookFrom.Top + rectangleToLookFrom.Height / 2, ((int)(widthPerChar * SpaceToLookAfter)) + 1, 1);
                var rightWord = orderedWords.FirstOrDefault(x => x.Area.IntersectsWith(rectangleInRight));
                // Sentence punctuation stops the merge only when intermediate results are not
                // kept.
                if (rightWord != null && (!newResultIsEndOfSentence || keepIntermediateResults))
                {
                    // When intermediate results are kept, every prefix phrase is output and the
                    // neighbour stays in the list, so it later seeds a phrase of its own.
                    // Otherwise the neighbour is consumed, so no word is used twice.
                    if (keepIntermediateResults)
                    {
                        result.Add(newResult);
                    }
                    else
                    {
                        orderedWords.Remove(rightWord);
                    }

                    var text = newResult.Text + " " + rightWord.Text;

                    // The merged box is the smallest one that covers both the phrase and the
                    // neighbour.
                    newResult = new WordInfo(text, Rectangle.Union(rectangleToLookFrom, rightWord.Area));
                    rectangleToLookFrom = newResult.Area;

                    newResultIsEndOfSentence = endStrings.Any(x => newResult.Text.EndsWith(x));
                    continue;
                }

                result.Add(newResult);
                wordToLookFrom = orderedWords.FirstOrDefault();
                if (wordToLookFrom == null) continue;
                orderedWords.Remove(wordToLookFrom);
                rectangleToLookFrom = wordToLookFrom.Area;

                newResult = new WordInfo(wordToLookFrom.Text, rectangleToLookFrom);
                newResultIsEndOfSentence = endStrings.Any(x => newResult.Text.EndsWith(x));
            }

            return result;
        }
    }
}
