/*
 * Scores how alike two strings are on a 0 to 1 scale from a Levenshtein edit distance.
 * Substituting a known look-alike character, such as a case pair, a quote variant or 0 for O,
 * costs only a fraction of a full edit. CalculateSimilarity handles the empty and identical cases
 * and gets the distance from a filled dynamic-programming matrix. It then normalises that distance
 * by the longer length and adds a bonus for short strings. The look-alike table is shared static
 * data that is read only through AreSimilar.
 */
using System;
using System.Collections.Generic;

namespace UiPath.Shared.Text
{
    public static class PercentageLevenshtein
    {
        /// <summary>
        /// A similarity at or above this value earns the short-string bonus in CalculateSimilarity.
        /// </summary>
        public const double LowestDefaultThreshold = 0.5;
        public const double DefaultThreshold = 0.7;

        /// <summary>
        /// Holds the substitution cost for each look-alike pair, where a lower cost means more
        /// alike. Each pair is stored once, and AreSimilar tries both orders.
        /// </summary>
        private static Dictionary<Tuple<char, char>, double> _charsSimilarity
            = new Dictionary<Tuple<char, char>, double>
            {
                { new Tuple<char, char>(',', '.'), 0.3 },
                { new Tuple<char, char>(',', '،'), 0.3 },
                { new Tuple<char, char>('.', '،'), 0.3 },
                { new Tuple<char, char>(':', ';'), 0.3 },

                { new Tuple<char, char>('\'', '`'), 0.3 },
                { new Tuple<char, char>('\'', '’'), 0.3 },
                { new Tuple<char, char>('\'', '‘'), 0.3 },
                { new Tuple<char, char>('`', '‘'), 0.3 },
                { new Tuple<char, char>('`', '’'), 0.3 },
                { new Tuple<char, char>('‘', '’'), 0.3 },

                { new Tuple<char, char>('"', '“'), 0.3 },
                { new Tuple<char, char>('"', '”'), 0.3 },
                { new Tuple<char, char>('“', '”'), 0.3 },

                { new Tuple<char, char>('0', 'O'), 0.25 },
                { new Tuple<char, char>('_', ' '), 0.5 },
                { new Tuple<char, char>('3', 'E'), 0.5 },
                { new Tuple<char, char>('l', 'I'), 0.3 },
                { new Tuple<char, char>('o', 'O'), 0.2 },
                { new Tuple<char, char>('u', 'U'), 0.2 },
                { new Tuple<char, char>('w', 'W'), 0.2 },
                { new Tuple<char, char>('y', 'Y'), 0.3 },
                { new Tuple<char, char>('p', 'P'), 0.2 },
                { new Tuple<char, char>('v', 'V'), 0.2 },
                { new Tuple<char, char>('s', 'S'), 0.2 },
                { new Tuple<char, char>('k', 'K'), 0.3 },
                { new Tuple<char, char>('z', 'Z'), 0.2 },
                { new Tuple<char, char>('x', 'X'), 0.2 },
                { new Tuple<char, char>('c', 'C'), 0.2 },
                { new Tuple<char, char>('S', '$'), 0.3 },
                { new Tuple<char, char>('s', '$'), 0.4 },
            };

        private const int SmallStringLength = 4; // Similarity gets a bonus when the length of a shorter string is at most this value
        public static double CalculateSimilarity(string source, string target)
        {
            if ((source == null) || (target == null)) return 0.0;
            if ((source.Length == 0) || (target.Length == 0)) return 0.0;
            if (source == target) return 1.0;

            var distance = ComputeLevenshteinDistance(source, target);

            // Example: "cat" against "Cat" costs 0.2 for the c/C pair, giving 1 - 0.2/3 ≈ 0.93.
            // The shorter length 3 is at most 4, so the bonus lifts this to 1.13, which the cap
            // below turns into 1.0. For "abc" against "abd" the distance is 1, giving 0.67 and
            // then 0.87 after the bonus.
            var computedSimilarity = 1.0 - (distance / Math.Max(source.Length, target.Length));
            if (Math.Min(source.Length, target.Length) <= SmallStringLength && computedSimilarity >= LowestDefaultThreshold)
            {
                computedSimilarity += 0.2;
            }

            return Math.Min(1.0, computedSimilarity);
        }

        private static double ComputeLevenshteinDistance(string source, string target)
        {
            // http://stackoverflow.com/questions/13793560/find-closest-match-with-fuzzy-matching-algorithm

            if ((source == null) || (target == null)) return 0.0;
            if ((source.Length == 0) || (target.Length == 0)) return 0.0;
            if (source == target) return source.Length;

            var sourceLength = source.Length;
            var targetLength = target.Length;

            // Step 1
            if (sourceLength == 0)
                return targetLength;

            if (targetLength == 0)
                return sourceLength;

            // Cell [i, j] holds the cheapest cost of turning the first i source characters into
            // the first j target characters.
            var distance = new double[sourceLength + 1, targetLength + 1];

            // Step 2
            for (var i = 0; i <= sourceLength; distance[i, 0] = i++) ;
            // The first row and column hold the cost of building a prefix from nothing by pure
            // insertions or deletions, at one per character.
            for (var j = 0; j <= targetLength; distance[0, j] = j++) ;

            distance.ComputeDistanceMatrix(sourceLength, targetLength, source, target);

            return distance[sourceLength, targetLength];
        }

        /// <summary>
        /// Fills the matrix row by row. Each cell needs its left, upper and diagonal neighbours to
        /// be computed already, and the ascending loops guarantee that. Insertions and deletions
        /// always cost 1, and only substitutions get the reduced look-alike cost.
        /// </summary>
        private static void ComputeDistanceMatrix(this double[,] distance, int sourceLength, int targetLength, string source, string target)
        {
            for (var i = 1; i <= sourceLength; i++)
            {
                for (var j = 1; j <= targetLength; j++)
                {
                    // Step 6
                    // Confusable pairs cost their table score instead of 1.
                    var cost = AreSimilar(target[j - 1], source[i - 1], out var score) ? score : 1;

                    // The score shows how different the characters are:
                    // 1 means that the chars are completely different
                    // less than 1, but more than 0 - the chars are somehow similar
                    cost = (target[j - 1] == source[i - 1]) ? 0 : cost;

                    // Step 7
                    distance[i, j] = Math.Min(Math.Min(distance[i - 1, j] + 1, distance[i, j - 1] + 1),
                        distance[i - 1, j - 1] + cost);
                }
            }
        }

        /// <summary>
        /// Looks the pair up in both orders because the table keeps each pair in one order only.
        /// Tuple compares by its items, so freshly built keys match the stored ones. score stays 1
        /// when no pair matches.
        /// </summary>
        private static bool AreSimilar(char source, char target, out double score)
        {
            score = 1;
            Tuple<char, char> firstPair = new Tuple<char, char>(source, target);
            Tuple<char, char> secondPair = new Tuple<char, char>(target, source);

            if (_charsSimilarity.ContainsKey(firstPair))
            {
                score = _charsSimilarity[firstPair];
                return true;
            }
            else if (_charsSimilarity.ContainsKey(secondPair))
            {
                score = _charsSimilarity[secondPair];
                return true;
            }

            return false;
        }
    }
}
