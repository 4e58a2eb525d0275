/*
 * Checks how DiffScorer scores a typed answer against a target sentence, and how it picks the
 * closest of several answers.
 */
using System.Collections.Generic;
using SharedLibrary;
using Xunit;

namespace PracticalWorkplaceEnglishWriting.Tests.Shared
{
    public class DiffScorerTests
    {
        /// <summary>
        /// Case and the final period are ignored. The expected scores equal the shared words over
        /// the longer word list: 4 of 5 gives 0.8 and 5 of 6 gives 0.833. A blank answer scores 0
        /// and has null Html.
        /// </summary>
        [Theory]
        [InlineData("Please send the file today.", "please send the file today", 1.0, "", "", "Please send the file today.")]
        [InlineData("Please send the file today.", "Please send file today", 0.8, "the", "", "Please send <span class=\"missed\">the</span> file today.")]
        [InlineData("Thank you for your help.", "Thank you for all your help", 0.833, "", "all", "Thank you for <span class=\"extra\">all</span> your help.")]
        [InlineData("Thank you for your help.", "  ", 0.0, "", "", null)]
        public void ScoresAnAnswer(string target, string actual, double score, string missed, string extra, string html)
        {
            var scorer = new DiffScorer(target, actual);

            // The 3 makes the two values compare after rounding to three decimal places.
            Assert.Equal(score, scorer.Score, 3);
            Assert.Equal(missed, string.Join(" ", scorer.MissedWords));
            Assert.Equal(extra, string.Join(" ", scorer.ExtraWords));
            Assert.Equal(html, scorer.Html);
        }

        [Fact]
        public void GetClosestResultPicksTheBestAndTheEarlierOnATie()
        {
            // The second and third answers each share four words with the target, so the earlier
            // one is expected to win the tie.
            var best = DiffScorer.GetClosestResult("Please send the file today.", new List<string> { "send a file", "Please send the file", "send the file today" });

            Assert.Equal("Please send the file", best.ActualText);
            Assert.Equal(0, DiffScorer.GetClosestResult("Please send the file today.", new List<string> { "no" }).Score);
        }
    }
}
