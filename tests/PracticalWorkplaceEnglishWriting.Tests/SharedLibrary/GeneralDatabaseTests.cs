/*
 * Runs GeneralDatabase against a fresh database file for each test, covering owned and purchased
 * product URIs, tutorial completion, integer data stored by key, and the settings row. xUnit
 * builds a new instance for every test, so the constructor opens a new file and Dispose deletes
 * it, which keeps the tests independent.
 */
using System;
using System.IO;
using SharedLibrary;
using SharedLibrary.Data;
using SharedLibrary.Models;
using Xunit;

namespace PracticalWorkplaceEnglishWriting.Tests.Shared
{
    public class GeneralDatabaseTests : IDisposable
    {
        /// <summary>
        /// A GUID file name stops repeated or parallel runs from sharing a file.
        /// </summary>
        private readonly string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db3");
        private readonly GeneralDatabase db;

        public GeneralDatabaseTests()
        {
            db = new GeneralDatabase(path);
        }

        public void Dispose()
        {
            File.Delete(path);
        }

        [Fact]
        public void PurchasedUrisSurviveRemovalAndSingleAdds()
        {
            db.AddPurchasedProductUri("bought");
            // A purchased URI already appears among the owned ones, so this single add reports 0
            // rows changed.
            Assert.Equal(0, db.AddOwnedProductUri("bought"));
            db.AddOwnedProductUri(new[] { "a", "b" });

            Assert.Equal(1, db.RemoveOwnedProductUri("a"));
            // Single removals and the remove-all call leave purchased URIs in place, as the final
            // assertions show.
            Assert.Equal(0, db.RemoveOwnedProductUri("bought"));
            db.RemoveAllOwnedProductUri();

            Assert.Equal(new[] { "bought" }, db.OwnedProductUris());
            Assert.Equal(new[] { "bought" }, db.PurchasedProductUris());
            Assert.False(db.ProductOwned("b"));
        }

        [Fact]
        public void BulkAddsReplaceThePurchasedFlag()
        {
            db.AddPurchasedProductUri("x");
            db.AddOwnedProductUri("y");

            // Unlike single adds, bulk adds overwrite the flag. x drops to plain owned and y
            // becomes purchased, so the bulk removal below takes away only x and returns 1.
            db.AddOwnedProductUri(new[] { "x" });
            db.AddPurchasedProductUri(new[] { "y" });

            Assert.Equal(new[] { "y" }, db.PurchasedProductUris());
            Assert.Equal(1, db.RemoveOwnedProductUri(new[] { "x", "y" }));
            Assert.Equal(new[] { "y" }, db.OwnedProductUris());
        }

        [Fact]
        public void TutorialCompletionIsRecordedOnceAndCleared()
        {
            db.SaveItem(new TutorialCompletedItems { TutorialId = "compose" });
            // The duplicate save must not record a second entry.
            db.SaveItem(new TutorialCompletedItems { TutorialId = "compose" });

            Assert.True(db.IsTutorialCompleted("compose"));
            Assert.False(db.IsTutorialCompleted("about"));
            Assert.Equal(new[] { "compose" }, db.GetTutorialCompletedItemNames());

            db.ClearTutorial();
            Assert.False(db.IsTutorialCompleted("compose"));
        }

        [Fact]
        public void MiscIntegersAreNullUntilSetAndThenReplaced()
        {
            Assert.Null(db.GetMiscDataInt("count"));
            // Zero is stored and read back as 0, which is different from the null of an unset key.
            db.SetMiscIntData("count", 0);
            Assert.Equal(0, db.GetMiscDataInt("count"));
            db.SetMiscIntData("count", 7);
            Assert.Equal(7, db.GetMiscDataInt("count"));
        }

        [Fact]
        public void SettingsAreOneRow()
        {
            Assert.Null(db.GetSettings());
            db.SaveSettings(new Settings { Language = GlobalEnums.Language.Japanese, FirstRun = true });
            // The second save replaces the first instead of adding a row, so only its values are
            // read back.
            db.SaveSettings(new Settings { Language = GlobalEnums.Language.English, InstallNotified = true });

            Settings stored = db.GetSettings();
            Assert.Equal(GlobalEnums.Language.English, stored.Language);
            Assert.True(stored.InstallNotified);
        }
    }
}
