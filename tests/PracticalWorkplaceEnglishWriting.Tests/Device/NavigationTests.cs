/*
 * Checks navigation on the device: the About dialog and its help button, the tutorial overlay and
 * its completion record, switching between English and Japanese with the choice kept across
 * restarts, and the Up, Home and Back buttons. Each test compares screens from Phone's output,
 * where screens[i] is the screen after the i-th command, so two equal screens mean the app
 * returned to the same state.
 */
using System.IO;
using System.Text.RegularExpressions;
using SharedLibrary.Data;
using Xunit;
using Resx = PracticalWorkplaceEnglishWritingEmail.Resx;

namespace PracticalWorkplaceEnglishWriting.Tests.Device
{
    public class NavigationTests
    {
        /// <summary>
        /// Every menu title and every non-empty text on the screen but the app's name has Japanese in it.
        /// </summary>
        static void AssertJapanese(string screen)
        {
            // Matches menu lines, and element lines whose quoted text is non-empty, with or
            // without a list index. The lookahead leaves out the tbarActivity element.
            var texts = Regex.Matches(screen, @"^(menu \w+: .*| *(\[\d+\] )?(?!tbarActivity)\S+ \w+ ""[^""\n]+"".*)$", RegexOptions.Multiline);
            // Without this, an empty match list would pass Assert.All vacuously.
            Assert.NotEmpty(texts);
            Assert.All(texts, text => Assert.Matches(@"\p{IsHiragana}|\p{IsKatakana}|\p{IsCJKUnifiedIdeographs}", text.Value));
        }

        [Fact]
        public void AboutShowsItsTextsClosesWithOkOrOutsideAndOffersHelpOnlyWithATutorial()
        {
            // Screen 1 is About on the main menu and 2 is after OK. Screens 3 and 4 follow the two
            // taps into the app, 5 is About opened there, and 6 is after a tap outside the dialog.
            var screens = Phone.Run("menu menuAbout", "tap buttonOk", "tap writeEmailButton", "tap nextButton", "menu menuAbout", "tap linearLayoutBase").Split("== end\n");

            Assert.StartsWith("== Dialog: AboutFragment", screens[1]);
            foreach (var id in new[] { "textViewTitle", "textViewSubTitle", "textViewSubSubTitle", "textViewAboutText", "textViewShutterstock", "buttonReset", "buttonOk" })
                Assert.Matches(id + " \\w+ \"[^\"]+\"", screens[1]);
            // OK closes the dialog and leaves the screen below unchanged.
            Assert.Equal(screens[0], screens[2]);
            Assert.Contains("buttonOk Button", screens[5]);
            // The reset button is missing from the About dialog opened after nextButton, unlike
            // the one on the main menu.
            Assert.DoesNotContain("buttonReset", screens[5]);
            Assert.Equal(screens[4], screens[6]);
        }

        [Fact]
        public void ShowHelpShowsTheTutorialTextsUntilATapAndRecordsItCompleted()
        {
            var data = Phone.NewDataFolder();
            // Screen 1 is the tone selector, 2 its About dialog, 3 the overlay after the reset
            // button, and 4 after tapping the overlay.
            var screens = Phone.RunOn(data, "tap writeEmailButton", "menu menuAbout", "tap buttonReset", "tap overlay").Split("== end\n");

            foreach (var text in new[] { Resx.String.Tutorial_ToneSelect_Friendly, Resx.String.Tutorial_ToneSelect_Formal, Resx.String.Tutorial_ToneSelect_Mid })
                Assert.Contains("\noverlay: " + text + "\n", screens[3]);
            Assert.Equal(screens[1], screens[4]);
            // The app's database file in the data folder is opened directly to read the recorded
            // completion.
            Assert.True(new GeneralDatabase(Path.Combine(data, "GeneralDatabase.db3")).IsTutorialCompleted("ToneSelectorFragment"));
            Directory.Delete(data, true);
        }

        [Fact]
        public void LanguageTurnsScreensAndDialogsJapaneseThenBackAndIsKeptOnTheNextStart()
        {
            var data = Phone.NewDataFolder();
            // Screen 1 is My emails and 2 is after switching to Japanese. Screen 3 is About in
            // Japanese and 4 is Back. Screens 5 and 6 are two more switches, 7 is Back to the main
            // menu, and 8 and 9 follow the taps into the app.
            var screens = Phone.RunOn(data, "tap myEmailsButton", "menu menuSwitchLanguage", "menu menuAbout", "back", "menu menuSwitchLanguage",
                "menu menuSwitchLanguage", "back", "tap writeEmailButton", "tap nextButton").Split("== end\n");

            AssertJapanese(screens[2]);
            // The OK button keeps its Latin text, so it is removed before the check.
            AssertJapanese(screens[3].Replace("buttonOk Button \"OK\"", ""));
            // Switching twice more shows that the language toggles: screen 5 equals the English
            // screen 1 and screen 6 equals the Japanese screen 2.
            Assert.Equal(screens[1], screens[5]);
            Assert.Equal(screens[2], screens[6]);
            for (int i = 7; i <= 9; i++)
                AssertJapanese(screens[i]);
            // A fresh process on the same folder starts on the main menu already in Japanese,
            // equal to screen 7.
            Assert.Equal(screens[7], Phone.RunOn(data).Split("== end\n")[0]);
            Directory.Delete(data, true);
        }

        [Fact]
        public void UpGoesBackOneScreenAndHomeReturnsToTheMainMenuWhereBackCloses()
        {
            // Screens 1 to 3 follow the taps into the app, and 4 is after Up. Screen 5 is after
            // the same tap again, 6 after Home, and 7 after Back on the main menu.
            var screens = Phone.Run("tap writeEmailButton", "tap nextButton", "tap functionListView 0", "menu home", "tap functionListView 0", "menu menuHome", "back").Split("== end\n");

            // The start screen has no Up button.
            Assert.DoesNotContain("| up", screens[0]);
            Assert.Equal(screens[2], screens[4]);
            Assert.Contains("| up\nmenu menuHome: Home\n", screens[5]);
            Assert.Equal(screens[0], screens[6]);
            // Back on the main menu ends the app, so the last screen holds only the closing mark.
            Assert.Equal("== closed", screens[7].Trim());
        }
    }
}
