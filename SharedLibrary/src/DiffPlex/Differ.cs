using DiffPlex.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;

namespace DiffPlex
{
    /// <summary>
    /// Word diff of a target text and an actual text.
    /// </summary>
    public static class Differ
    {
        private static readonly char[] trimChars = new char[] { ' ', '.', ',' };

        /// <summary>
        /// The words in order along the longest common run of words: Unchanged and Deleted carry the
        /// target's word, Inserted the actual's. Words match ignoring case and the trimmed ' ', '.', ','.
        /// </summary>
        public static List<DiffPiece> BuildDiffModel(string target, string actual)
        {
            string[] t = target.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            string[] a = actual.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);

            // common[i, j] is the length of the longest common run of t[i..] and a[j..].
            int[,] common = new int[t.Length + 1, a.Length + 1];
            for (int i = t.Length - 1; i >= 0; i--)
                for (int j = a.Length - 1; j >= 0; j--)
                    common[i, j] = Same(t[i], a[j]) ? common[i + 1, j + 1] + 1 : Math.Max(common[i + 1, j], common[i, j + 1]);

            var pieces = new List<DiffPiece>();
            int x = 0, y = 0;
            while (x < t.Length || y < a.Length)
            {
                if (x < t.Length && y < a.Length && Same(t[x], a[y]))
                {
                    pieces.Add(new DiffPiece(ChangeType.Unchanged, t[x++]));
                    y++;
                }
                else if (y == a.Length || (x < t.Length && common[x + 1, y] >= common[x, y + 1]))
                    pieces.Add(new DiffPiece(ChangeType.Deleted, t[x++]));
                else
                    pieces.Add(new DiffPiece(ChangeType.Inserted, a[y++]));
            }
            return pieces;
        }

        private static bool Same(string word1, string word2)
        {
            return string.Equals(word1.Trim(trimChars), word2.Trim(trimChars), StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// The words separated by spaces; missed words in &lt;span class="missed"&gt;, extra words in &lt;span class="extra"&gt;.
        /// </summary>
        public static string BuildDiffHtml(IEnumerable<DiffPiece> pieces)
        {
            return string.Join(" ", pieces.Select(piece => piece.Type == ChangeType.Unchanged ? WebUtility.HtmlEncode(piece.Text)
                : "<span class=\"" + (piece.Type == ChangeType.Deleted ? "missed" : "extra") + "\">" + WebUtility.HtmlEncode(piece.Text) + "</span>"));
        }
    }
}
