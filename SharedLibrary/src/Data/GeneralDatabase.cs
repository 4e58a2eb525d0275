/*
 * Keeps app data in one local SQLite file through sqlite-net: settings, completed tutorial ids,
 * owned product URIs flagged by whether they were bought through the app store, and keyed
 * integers. The constructor creates all four tables before any query runs. If that fails, each
 * table is retried on its own and is dropped and recreated if it still fails. Remove methods touch
 * only rows that are not flagged as purchased.
 */
using SharedLibrary.Models;
using SQLite;
using System.Collections.Generic;
using System.Linq;

namespace SharedLibrary.Data
{
    //PLEASE BE AWARE THAT DATABASES RETURN OBJECTS - ANY CHANGES WILL BE RETAINED
    public class GeneralDatabase
    {
        //static singleton instance
        static GeneralDatabase localDatabase;

        private readonly SQLiteConnection connection;
        /// <summary>
        /// The first access creates the instance at the local path for GeneralDatabase.db3, and
        /// later accesses return that same object.
        /// </summary>
        public static GeneralDatabase LocalDatabase { get {
                if (localDatabase == null)
                {
                    localDatabase = new GeneralDatabase(CommonFunctions.GetLocalFilePath("GeneralDatabase.db3"));
                }
                return localDatabase;
            } }

        public GeneralDatabase(string dbPath)
        {
            connection = new SQLiteConnection(dbPath);
            SetupDatabase(dbPath);
        }

        /// <summary>
        /// Any exception in the first pass sends all four tables to the recovery pass, which
        /// handles each table separately so that one broken table doesn't block the rest.
        /// </summary>
        private void SetupDatabase(string dbPath)
        {
            try
            {
                connection.CreateTable<Settings>();
                connection.CreateTable<TutorialCompletedItems>();
                connection.CreateTable<OwnedProducts>();
                connection.CreateTable<MiscIntegerData>();
            }
            catch
            {
                using (SQLiteConnection recreate = new SQLiteConnection(dbPath))
                {
                    try
                    {
                        recreate.CreateTable<Settings>();
                    }
                    catch (SQLiteException e)
                    {
                        // Here and in the three blocks below, dropping the table discards its
                        // stored rows so it can be rebuilt from the current model, and the error
                        // is reported to App Center Crashes. Exceptions other than SQLiteException
                        // are not caught here.
                        recreate.DropTable<Settings>();
                        recreate.CreateTable<Settings>();

                        Microsoft.AppCenter.Crashes.Crashes.TrackError(e);
                    }
                    try
                    {
                        recreate.CreateTable<TutorialCompletedItems>();
                    }
                    catch (SQLiteException e)
                    {
                        recreate.DropTable<TutorialCompletedItems>();
                        recreate.CreateTable<TutorialCompletedItems>();

                        Microsoft.AppCenter.Crashes.Crashes.TrackError(e);
                    }

                    try
                    {
                        recreate.CreateTable<OwnedProducts>();
                    }
                    catch (SQLiteException e)
                    {
                        recreate.DropTable<OwnedProducts>();
                        recreate.CreateTable<OwnedProducts>();
                        Microsoft.AppCenter.Crashes.Crashes.TrackError(e);
                    }

                    try
                    {
                        recreate.CreateTable<MiscIntegerData>();
                    }
                    catch (SQLiteException e)
                    {
                        recreate.DropTable<MiscIntegerData>();
                        recreate.CreateTable<MiscIntegerData>();
                        Microsoft.AppCenter.Crashes.Crashes.TrackError(e);
                    }
                }
            }
        }

        /// <summary>
        /// Each URI is written as not purchased with InsertOrReplace, so unlike the single-URI
        /// overload, this overwrites an existing row with the same primary key, including its flag.
        /// The method returns the summed row counts, which is 0 for an empty sequence.
        /// </summary>
        public int AddOwnedProductUri(IEnumerable<string> productUris)
        {
            IEnumerable<OwnedProducts> products = productUris.Select(productUri => new OwnedProducts { ProductUri = productUri, PurchasedThroughAppStore = false });

            int addedItems = 0;
            foreach (var p in products)
                addedItems += connection.InsertOrReplace(p);

            return addedItems;
        }

        public int AddOwnedProductUri(string productUri)
        {
            if (OwnedProductUris().Contains(productUri))
            {
                //if the item is already in the database, don't add and don't overwrite the is purchased flag
                return 0;
            }

            // PurchasedThroughAppStore is left at the model's default value.
            return connection.Insert(new OwnedProducts { ProductUri = productUri });
        }

        /// <summary>
        /// Same as the ownership overload, but each row is flagged as purchased, so an owned-only
        /// row with the same key becomes a purchased one.
        /// </summary>
        public int AddPurchasedProductUri(IEnumerable<string> productUris)
        {
            IEnumerable<OwnedProducts> products = productUris.Select(productUri => new OwnedProducts { ProductUri = productUri, PurchasedThroughAppStore = true });

            int addedItems = 0;
            foreach (var p in products)
                addedItems += connection.InsertOrReplace(p);

            return addedItems;
        }

        public int AddPurchasedProductUri(string productUri)
        {
            if (OwnedProductUris().Contains(productUri))
            {
                //if the item is already in the database, don't add and don't overwrite the is purchased flag
                return 0;
            }

            return connection.Insert(new OwnedProducts { ProductUri = productUri, PurchasedThroughAppStore = true });
        }

        /// <summary>
        /// Rows flagged as purchased are never deleted here, even if their URI is listed. The
        /// method returns the number of rows removed.
        /// </summary>
        public int RemoveOwnedProductUri(IEnumerable<string> productUri)
        {
            return connection.Table<OwnedProducts>().Delete(item => item.PurchasedThroughAppStore == false && productUri.Contains(item.ProductUri));
        }

        public int RemoveOwnedProductUri(string productUri)
        {
            return connection.Table<OwnedProducts>().Delete(item => item.PurchasedThroughAppStore == false && item.ProductUri == productUri);
        }

        public int RemoveAllOwnedProductUri()
        {
            return connection.Table<OwnedProducts>().Delete(item => item.PurchasedThroughAppStore == false);
        }

        /// <summary>
        /// Includes both owned-only and purchased rows.
        /// </summary>
        public IEnumerable<string> OwnedProductUris()
        {
            return connection.Table<OwnedProducts>().Select(product => product.ProductUri);
        }

        public IEnumerable<string> PurchasedProductUris()
        {
            return connection.Table<OwnedProducts>().Where(item => item.PurchasedThroughAppStore).Select(product => product.ProductUri);
        }

        /// <summary>
        /// True for any stored row with this URI, whatever its purchased flag.
        /// </summary>
        public bool ProductOwned(string productUri)
        {
            return connection.Table<OwnedProducts>().Where(product => product.ProductUri == productUri).Any();
        }

        public int SaveSettings(Settings item)
        {
            return connection.InsertOrReplace(item);
        }

        /// <summary>
        /// Returns null when no settings row exists. If the read throws, the table is recreated
        /// empty, so stored settings are lost and null is returned as well.
        /// </summary>
        public Settings GetSettings()
        {
            try
            {
                return connection.Table<Settings>().FirstOrDefault();
            }
            catch
            {
                connection.DropTable<Settings>();
                connection.CreateTable<Settings>();
                return null;
            }
        }

        public List<TutorialCompletedItems> GetTutorialCompletedItems()
        {
            return connection.Table<TutorialCompletedItems>().ToList();
        }

        public IEnumerable<string> GetTutorialCompletedItemNames()
        {
            // ToList runs the query once, and the projection then works over that in-memory list.
            return connection.Table<TutorialCompletedItems>().ToList().Select(completedItem => completedItem.TutorialId);
        }

        public bool IsTutorialCompleted(string tutorialId)
        {
            return connection.Table<TutorialCompletedItems>().Where(i => i.TutorialId == tutorialId).Any();
        }

        /// <summary>
        /// Update writes by the item's primary key and returns the number of rows affected, while
        /// Insert adds a new row.
        /// </summary>
        public int SaveItem(TutorialCompletedItems item)
        {
            if (connection.Table<TutorialCompletedItems>().Where(i => i.TutorialId == item.TutorialId).Any())
            {
                return connection.Update(item);
            }
            else
            {
                return connection.Insert(item);
            }
        }

        /// <summary>
        /// Recreating the table removes every completion record, so all tutorials read as not
        /// completed.
        /// </summary>
        public void ClearTutorial()
        {
            connection.DropTable<TutorialCompletedItems>();
            connection.CreateTable<TutorialCompletedItems>();
        }

        /// <summary>
        /// Returns null for an unknown key, so a missing key stays distinct from a stored 0.
        /// </summary>
        public int? GetMiscDataInt(string key)
        {
            var item = connection.Table<MiscIntegerData>().Where(data => data.Key == key).FirstOrDefault();

            if (item != null)
                return item.Value;

            return null;
        }

        public void SetMiscIntData(string key, int value)
        {
            var data = new MiscIntegerData(key, value);
            connection.InsertOrReplace(data);
        }
    }
}
