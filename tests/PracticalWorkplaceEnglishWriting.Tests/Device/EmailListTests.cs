/*
 * Drives the app through Phone, which runs it in its own process and returns everything it
 * printed. Splitting that output on "== end\n" gives one screen per step: screens[0] is the start
 * screen and screens[i] is the screen after the i-th command, with any toast printed at its top.
 * The tests save sample emails into My emails, then check the list's sort cycle, its long-press
 * menu, in-place edits and what survives a restart on the same data folder.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace PracticalWorkplaceEnglishWriting.Tests.Device
{
    public class EmailListTests
    {
        /// <summary>
        /// Opens sample 1, saves it with Add, goes back twice to the main menu and opens My emails.
        /// Screens 1 to 6 follow these six commands.
        /// </summary>
        static readonly string[] SaveThanksSample = { "tap sampleEmailsButton", "tap sampleEmailListView 1", "menu menu_add", "back", "back", "tap myEmailsButton" };

        /// <summary>
        /// The first word of each subject in the list, in order.
        /// </summary>
        static string Subjects(string screen) =>
            string.Join(" ", screen.Split('\n').Where(line => line.Contains("txtSubject")).Select(line => line.Split('"')[1].Split(' ')[0]));

        [Fact]
        public void SampleOpensInTheEditorAndAddSavesItToMyEmails()
        {
            // Screen 1 is the sample list, 2 the editor, 3 the editor after Add, and 6 My emails.
            var screens = Phone.Run(SaveThanksSample).Split("== end\n");

            Assert.Contains("[1] txtFunction TextView \"Saying thank you\"\n  [1] txtSubject TextView \"Thanks for your help yesterday!\"", screens[1]);
            Assert.Contains("subjectEditText EditText \"Thanks for your help yesterday!\"\nbodyEditText EditText \"Hi Emma,\\n\\nThanks so much", screens[2]);
            Assert.StartsWith("toast: Saved\n", screens[3]);
            // In My emails the subject row comes before the function row, the reverse of the
            // sample list at screen 1.
            Assert.Contains("[0] txtSubject TextView \"Thanks for your help yesterday!\"\n  [0] txtFunction TextView \"Saying thank you\"\n  [0] txtModified TextView \"Last saved: ", screens[6]);
        }

        [Fact]
        public void MyEmailsSortCycleLongPressDeleteCopyAndTap()
        {
            // Samples 4, 0 and 2 are saved, and My emails opens at screen 12. Screens 13 to 16
            // follow four sort presses. Screens 17 and 18 follow a long press on row 1 and Save
            // copy, 19 and 20 a long press on row 0 and Delete, 21 another long press and 22 a tap
            // on row 2.
            var screens = Phone.Run("tap sampleEmailsButton", "tap sampleEmailListView 4", "menu menu_add", "back", "tap sampleEmailListView 0", "menu menu_add", "back",
                "tap sampleEmailListView 2", "menu menu_add", "back", "back", "tap myEmailsButton", "menu menu_sort", "menu menu_sort", "menu menu_sort", "menu menu_sort",
                "longpress myEmailListView 1", "menu menu_copy", "longpress myEmailListView 0", "menu menu_delete", "longpress myEmailListView 0", "tap myEmailListView 2").Split("== end\n");

            // Each tuple holds the toast naming the order just applied, the sort menu's title
            // naming the order the next press applies, and the first subject words in list order.
            // Screen 12 has no toast because no sort has been pressed yet.
            var sorts = new[] { ("", "Oldest first", "Meeting Request: Following"), ("Oldest first", "By subject", "Following Request: Meeting"),
                ("By subject", "By purpose", "Following Meeting Request:"), ("By purpose", "Newest first", "Meeting Following Request:"),
                ("Newest first", "Oldest first", "Meeting Request: Following") };
            for (int i = 0; i < sorts.Length; i++)
            {
                var screen = screens[12 + i];
                Assert.StartsWith(i == 0 ? "== Activity" : $"toast: {sorts[i].Item1}\n", screen);
                Assert.Contains($"menu menu_sort: {sorts[i].Item2}\n", screen);
                Assert.Equal(sorts[i].Item3, Subjects(screen));
            }
            // During a long-press selection the menu offers Delete and Save copy and hides the
            // language and About items.
            Assert.Contains("menu menu_delete: Delete\nmenu menu_copy: Save copy\n", screens[17]);
            Assert.DoesNotContain("menuSwitchLanguage", screens[17]);
            Assert.DoesNotContain("menuAbout", screens[17]);
            Assert.Contains("[1] - LinearLayout selected", screens[17]);
            Assert.StartsWith("toast: Copy saved\n", screens[18]);
            // After the copy, the list holds four emails and the normal menu, with its language
            // item, is back.
            Assert.Equal("Request: Meeting Request: Following", Subjects(screens[18]));
            Assert.Contains("menu menuSwitchLanguage:", screens[18]);
            // Deleting row 0 after the copy leaves the three saved samples.
            Assert.StartsWith("toast: Deleted\n", screens[20]);
            Assert.Equal("Meeting Request: Following", Subjects(screens[20]));
            Assert.Contains("subjectEditText EditText \"Following up on the training dates\"", screens[22]);
        }

        [Fact]
        public void EditedEmailIsSavedInPlaceSharedAndKeptAfterARestart()
        {
            // The folder is kept between the two RunOn calls, so the second run is a restart on
            // the same data.
            var folder = Phone.NewDataFolder();
            try
            {
                // Screens 7 to 12 follow opening the saved email, typing the subject, typing the
                // body, Add, Share and Back.
                var screens = Phone.RunOn(folder, SaveThanksSample.Concat(new[] { "tap myEmailListView 0", "type subjectEditText Thanks for the charts",
                    "type bodyEditText Hi Emma, thanks again.", "menu menu_add", "menu menu_share", "back" }).ToArray()).Split("== end\n");

                Assert.StartsWith("toast: Saved\n", screens[10]);
                // Share prints the title after "share: " and each body line after "share> ".
                Assert.StartsWith("share: Thanks for the charts\nshare> Hi Emma, thanks again.\n", screens[11]);
                // The list still holds a single email, so Add on an opened email saved it in place
                // rather than as a new one.
                Assert.Equal("Thanks", Subjects(screens[12]));
                Assert.Contains("[0] txtSubject TextView \"Thanks for the charts\"", screens[12]);

                // A second process on the same folder shows that the edit was written to the app's
                // files.
                var restarted = Phone.RunOn(folder, "tap myEmailsButton");
                Assert.Contains("[0] txtSubject TextView \"Thanks for the charts\"\n  [0] txtFunction TextView \"Saying thank you\"", restarted);
            }
            finally { Directory.Delete(folder, true); }
        }
    }
}
