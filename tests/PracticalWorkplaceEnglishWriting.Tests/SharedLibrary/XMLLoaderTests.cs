/*
 * Loads ThemeColors.xml, embedded in the test assembly, through XMLLoader and expects its first
 * item to parse as Title, a text target and red.
 */
using SharedLibrary.Data;
using SharedLibrary.Models;
using Xamarin.Forms;
using Xunit;

namespace PracticalWorkplaceEnglishWriting.Tests.Shared
{
    public class XMLLoaderTests
    {
        [Fact]
        public void ThemeColorsLoadFromEmbeddedXml()
        {
            var colors = XMLLoader.GetXmlRoot<ThemeModel.ThemeColors>(typeof(XMLLoaderTests).Assembly, "ThemeColors.xml").Items;

            Assert.Equal(("Title", ThemeModel.ThemeTarget.Text, Color.Red), (colors[0].ThemeItemId, colors[0].ThemeTarget, colors[0].Color));
        }
    }
}
