/*
 * Scores how well an actual sentence matches a target sentence. CompareString resets all results,
 * normalises both texts and splits them into lowercase words. It then sorts the pieces of a Differ
 * diff into correct, missed and extra lists and builds an HTML view of the diff. Score divides the
 * correct count by the target word count plus the extra count, and GetClosestResult keeps the
 * highest-scoring candidate.
 */
using DiffPlex;
using DiffPlex.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SharedLibrary
{
    public class DiffScorer
    {
        private static readonly char[] trimChars = new char[] { ' ', '.', ',' };

        public string Html { get; private set; }
        public string ActualText { get; private set; }
        public string TargetText { get; private set; }

        public List<string> TargetWords { get; private set; } = new List<string>();
        public List<string> ActualWords { get; private set; } = new List<string>();

        public List<string> CorrectWords { get; private set; } = new List<string>();
        public List<string> MissedWords { get; private set; } = new List<string>();
        public List<string> ExtraWords { get; private set; } = new List<string>();


        /// <summary>
        /// With 4 target words, 3 correct entries and 1 extra entry, the score is 3 / (4 + 1) =
        /// 0.6. It is 0 when either the target list or the correct list is empty.
        /// </summary>
        public float Score
        {
            get
            {
                var tCount = TargetWords.Count;
                var cCount = CorrectWords.Count;

                if (tCount == 0 || cCount == 0)
                {
                    return 0;
                }

                return (float)CorrectWords.Count / (TargetWords.Count + ExtraWords.Count);
            }
        }

        public DiffScorer()
        {
        }

        public DiffScorer(
            string target,
            string actual)
        {
            CompareString(target, actual);
        }

        public void CompareString(string target, string actual)
        {
            TargetWords = new List<string>();
            CorrectWords = new List<string>();
            MissedWords = new List<string>();
            ExtraWords = new List<string>();
            Html = null;

            // Only spaces are trimmed. Curly apostrophes become straight ones so that they compare
            // equal and survive CleanString.
            TargetText = target.Trim(' ').Replace('’', '\'');
            ActualText = actual.Trim(' ').Replace('’', '\'');

            // Splitting on single spaces keeps empty entries, so "Hi,  there" becomes "Hi  there"
            // and then ["hi", "", "there"], which counts as three target words.
            TargetWords = CleanString(TargetText).ToLower().Trim(' ').Split(' ').ToList();
            ActualWords = CleanString(ActualText).ToLower().Trim(' ').Split(' ').ToList();

            // A blank answer leaves the correct, missed and extra lists empty, so Score is 0, and
            // Html null.
            if (!string.IsNullOrWhiteSpace(ActualText))
            {
                // The diff runs on the trimmed texts with case and punctuation intact, so of the
                // word lists above only TargetWords affects Score.
                var diffPieces = Differ.BuildDiffModel(TargetText, ActualText);

                foreach (var item in diffPieces)
                {
                    switch (item.Type)
                    {
                        case ChangeType.Unchanged:
                            // Each piece is trimmed of spaces, periods and commas before it is
                            // stored.
                            CorrectWords.Add(item.Text.Trim(trimChars));
                            break;

                        case ChangeType.Deleted:
                            MissedWords.Add(item.Text.Trim(trimChars));
                            break;

                        case ChangeType.Inserted:
                            ExtraWords.Add(item.Text.Trim(trimChars));
                            break;

                        default:
                            break;
                    }
                }

                Html = Differ.BuildDiffHtml(diffPieces);
            }
        }

        /// <summary>
        /// Keeps only letters, whitespace and apostrophes, so "It's 5 o'clock." becomes "It's
        /// o'clock".
        /// </summary>
        private string CleanString(string stringToClean)
        {
            return new string(Array.FindAll(stringToClean.ToCharArray(), (c => (char.IsLetter(c) || char.IsWhiteSpace(c) || c.Equals('\'')))));
        }

        /// <summary>
        /// Starts from an empty scorer whose Score is 0 and replaces it only on a strictly higher
        /// score, so ties keep the earlier candidate. If nothing scores above 0, or the list is
        /// empty, the empty scorer with null texts is returned.
        /// </summary>
        public static DiffScorer GetClosestResult(string targetSentence, List<string> results)
        {
            var diffScorer = new DiffScorer();

            foreach (var result in results)
            {
                var score = new DiffScorer(targetSentence, result);

                if (score.Score > diffScorer.Score)
                {
                    diffScorer = score;
                }
            }

            return diffScorer;
        }
    }
}
