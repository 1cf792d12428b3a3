/*
 * Runs one sample call to several shared helpers and prints each result: reading a stream to its
 * end, awaiting a possibly null task, listing an enum's display names and descriptions, scoring
 * string similarity, merging word boxes into phrases and asking a question. The calls share no
 * state.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using UiPath.Shared;
using UiPath.Shared.Text;

namespace Example
{
    /// <summary>
    /// The caller's own display-name attribute; DisplayNameAttribute itself may not stand on an enum member.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class FieldDisplayNameAttribute : DisplayNameAttribute
    {
        public FieldDisplayNameAttribute(string displayName) : base(displayName)
        {
        }
    }

    public enum Priority
    {
        [FieldDisplayName("Low priority"), Description("Can wait")]
        Low,
        High,
    }

    public class Program
    {
        public static void Main()
        {
            // The stream starts at position 0, so all four bytes are printed.
            var bytes = new MemoryStream(new byte[] { 1, 2, 3, 4 }).ReadToEnd();
            Console.WriteLine("ReadToEnd: " + string.Join(", ", bytes));

            Task<string> missing = null;
            // EmptyIfNull turns the null task into one whose result is default, here null, which
            // the ?? prints as the word null.
            Console.WriteLine("EmptyIfNull: " + (missing.EmptyIfNull().Result ?? "null"));

            foreach (var value in LocalizedEnum<Priority>.GetLocalizedValues())
            {
                Console.WriteLine($"LocalizedEnum: {value.Value} = {value.Name} ({value.Description ?? "no description"})");
            }

            Console.WriteLine("CalculateSimilarity: " + PercentageLevenshtein.CalculateSimilarity("Hell0", "HellO"));

            var words = new[]
            {
                new WordInfo("Total", new Rectangle(0, 0, 60, 20)),
                new WordInfo("due:", new Rectangle(70, 0, 48, 20)),
                new WordInfo("42", new Rectangle(200, 0, 24, 20)),
            };
            // Total and due: sit 10 pixels apart, a gap the merge tests join, while 42 starts 82
            // pixels past due:; the tests also expect a phrase that ends in punctuation to stop
            // growing.
            foreach (var phrase in TextMerger.MergeWords(words, false))
            {
                Console.WriteLine($"MergeWords: \"{phrase.Text}\" at {phrase.Area}");
            }

            Console.WriteLine("ShowQuestion: " + NativeMessageBox.ShowQuestion("Print the summary?", "Example"));
        }
    }
}
