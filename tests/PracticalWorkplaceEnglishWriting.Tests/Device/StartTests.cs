/*
 * Checks that the app opens on the main menu with its three entries and menu items, that Back from
 * the tone screen returns to that same menu, and that Back there closes the app.
 */
using Xunit;

namespace PracticalWorkplaceEnglishWriting.Tests.Device
{
    public class StartTests
    {
        [Fact]
        public void StartsOnTheMainMenuAndBackReturnsThereThenClosesTheApp()
        {
            var screens = Phone.Run("tap writeEmailButton", "back", "back").Split("== end\n");

            foreach (var shown in new[] { "composeEmailLabel TextView \"Write an email\"", "sampleEmailsLabel TextView \"Sample emails\"",
                "myEmailsLabel TextView \"My emails\"", "menu menuSwitchLanguage: Language", "menu menuAbout: About" })
                Assert.Contains(shown, screens[0]);
            Assert.Contains("1 Toolbar \"Choose a tone\"", screens[1]);
            Assert.Equal(screens[0], screens[2]);
            Assert.Equal("== closed", screens[3].Trim());
        }
    }
}
