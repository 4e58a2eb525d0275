/*
 * Checks that TagFinder removes curly-brace marks but keeps the text inside them. Empty braces
 * leave nothing, and untagged text stays unchanged.
 */
using SharedLibrary;
using Xunit;

namespace PracticalWorkplaceEnglishWriting.Tests.Shared
{
    public class TagFinderTests
    {
        [Theory]
        [InlineData("Dear {Ms Ito},", "Dear Ms Ito,")]
        [InlineData("Hi {name}, see {x} and {}.", "Hi name, see x and .")]
        [InlineData("No marks here", "No marks here")]
        public void TakesAwayTheMarks(string tagged, string text)
        {
            Assert.Equal(text, new TagFinder(tagged).Text);
        }
    }
}
