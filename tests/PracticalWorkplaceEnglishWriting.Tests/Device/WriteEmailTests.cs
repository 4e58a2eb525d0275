/*
 * Walks the email composer on the device: choosing a tone with the slider, a function, phrases for
 * each part, editing a bracketed word through a link, saving and sharing. Commands are written as
 * one string separated by "|", and each screen index is the number of commands run before it.
 */
using System.Linq;
using Xunit;

namespace PracticalWorkplaceEnglishWriting.Tests.Device
{
    public class WriteEmailTests
    {
        /// <summary>
        /// The trailing "|" lets a test append its own commands. Function 4 is "Making a request".
        /// </summary>
        const string ToRequest = "tap writeEmailButton|tap nextButton|tap functionListView 4|";

        static string[] Screens(string commands) => Phone.Run(commands.Split('|')).Split("== end\n");

        [Fact]
        public void WritesAnEmailThroughToneFunctionPhraseAndLink()
        {
            // Screens: 1 tone selector, 2 after the slider, 3 function list, 4 composer, 5
            // greeting options, 6 option 0 chosen, 7 the link opens the edit box, 8 typed text, 9
            // OK, 10 tapping body position 3.
            var screens = Screens("tap writeEmailButton|seek emailSeekBar 150|tap nextButton|tap functionListView 4|tap bodyRecycler 0|tap optionsRecyclerView 0|"
                + "link bodyRecycler/0/replaceableText 0|type txtPhase {Ms} Ito|tap btnOK|tap bodyRecycler 3");

            // At 150 the second tone image is half transparent and the third is opaque.
            Assert.Contains("emailTone2 ImageView alpha=128\nemailTone3 ImageView alpha=255\n", screens[2]);
            Assert.Contains("[4] txtFunction TextView \"Making a request\"", screens[3]);
            foreach (var shown in new[] { "fromText TextView \"From\"", "toText TextView \"To\"", "subjectTitleText TextView \"Subject\"",
                "subjectText ReplaceableTextTextView \"(Subject)\" color=#0000FF\nbodyRecycler", "[0] replaceableText ReplaceableTextTextView \"(Greeting)\" color=#0000FF\n  [1]" })
                Assert.Contains(shown, screens[4]);
            Assert.Contains("[1] cellText ReplaceableTextTextView \"Dear Mr./Ms. [surname],\"", screens[5]);
            // A chosen part turns black and gets a delete icon.
            Assert.Contains("\"Dear [name],\" color=#000000\n  [0] deleteImage", screens[6]);
            Assert.Contains("txtPhase EditText \"Ms Ito\"", screens[8]);
            // The typed braces are dropped, and the new word replaces the bracketed one in the
            // greeting.
            Assert.Contains("\"Dear [Ms Ito],\" color=#000000", screens[9]);
            // Position 3 is YourText, which opens a text entry dialog instead of a phrase list.
            Assert.Contains("== Dialog: EnterTextPopupFragment", screens[10]);
        }

        [Fact]
        public void AddSavesTheEmailIntoMyEmails()
        {
            // Screen 6 follows Add, and screen 10 follows opening My emails after three Backs.
            var screens = Screens(ToRequest + "tap subjectText|tap optionsRecyclerView 0|menu menu_add|back|back|back|tap myEmailsButton");

            Assert.StartsWith("toast: Saved\n", screens[6]);
            // The listed subject has the brackets of its phrase removed.
            Assert.Contains("[0] txtSubject TextView \"Request: topic\"\n  [0] txtFunction TextView \"Making a request\"\n  [0] txtModified", screens[10]);
        }

        [Fact]
        public void ShareSendsTheSubjectAsTitleAndTheSetPartsInOrder()
        {
            // Body position 7 is the sign-off and 0 is the greeting, and the subject is set in
            // between.
            var output = Phone.Run((ToRequest + "tap bodyRecycler 7|tap optionsRecyclerView 0|tap subjectText|tap optionsRecyclerView 0|"
                + "tap bodyRecycler 0|tap optionsRecyclerView 0|menu menu_share").Split('|'));

            // Only the set parts are shared, greeting then sign-off whatever order they were
            // chosen in, each followed by blank lines.
            Assert.Equal(new[] { "share: Request: topic", "share> Hello name,", "share> ", "share> Best,", "share> ", "share> " },
                output.Split('\n').Where(line => line.StartsWith("share")));
        }

        /// <summary>
        /// Each pair of rows straddles a band edge. 69 and 70 give different greeting options, as
        /// do 119 and 120, while the image alpha changes gradually within a band.
        /// </summary>
        [Theory]
        [InlineData(69, "emailTone1 ImageView alpha=255\nemailTone2 ImageView alpha=208\nemailSeekBar", "Hi [name],", "Hello [name],")]
        [InlineData(70, "emailTone1 ImageView alpha=255\nemailTone2 ImageView alpha=213\nemailSeekBar", "Hello [name],", "Dear [name],")]
        [InlineData(119, "emailTone2 ImageView alpha=255\nemailTone3 ImageView alpha=255", "Hello [name],", "Dear [name],")]
        [InlineData(120, "emailTone2 ImageView alpha=255\nemailTone3 ImageView alpha=255", "Dear [name],", "Dear Mr./Ms. [surname],")]
        public void TheSliderCrossfadesTheImagesAndItsBandGivesTheTone(int progress, string images, string greeting1, string greeting2)
        {
            var screens = Screens($"tap writeEmailButton|seek emailSeekBar {progress}|tap nextButton|tap functionListView 0|tap bodyRecycler 0");

            Assert.Contains(images, screens[2]);
            Assert.Contains($"[0] cellText ReplaceableTextTextView \"{greeting1}\"", screens[5]);
            Assert.Contains($"[1] cellText ReplaceableTextTextView \"{greeting2}\"", screens[5]);
        }

        [Theory]
        [InlineData("link bodyRecycler/0/replaceableText 0|type txtPhase Ms Ito|tap btnCancel", "\"Hello [name],\" color=#000000\n  [0] deleteImage")]
        [InlineData("link bodyRecycler/0/replaceableText 0|type txtPhase Ms Ito|tap llFillView", "\"Hello [name],\" color=#000000\n  [0] deleteImage")]
        [InlineData("tap bodyRecycler 0|tap leaveBlankText", "\"(Greeting)\" color=#0000FF\n  [1]")]
        [InlineData("tap bodyRecycler/0/deleteImage", "\"(Greeting)\" color=#0000FF\n  [1]")]
        public void CancelKeepsAChosenPartAndABlankChoiceEmptiesIt(string commands, string greeting)
        {
            var screens = Screens(ToRequest + "tap bodyRecycler 0|tap optionsRecyclerView 0|" + commands);

            // screens[^2] is the screen after the last command, the final element being whatever
            // follows the last end mark.
            Assert.Contains("[0] replaceableText ReplaceableTextTextView " + greeting, screens[^2]);
        }
    }
}
