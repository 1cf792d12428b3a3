/*
 * Immutable pairing of a word's text with its bounding rectangle, as consumed by TextMerger.
 */
using System.Drawing;

namespace UiPath.Shared.Text
{
    public class WordInfo
    {
        public WordInfo(string text, Rectangle area)
        {
            Text = text;
            Area = area;
        }
        public string Text { get; }
        public Rectangle Area { get; }
    }
}
