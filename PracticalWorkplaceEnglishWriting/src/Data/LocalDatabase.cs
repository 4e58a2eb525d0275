using PracticalWorkplaceEnglishWritingEmail;
using SharedLibrary;
using SQLite;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace PWEDataBase
{
    /// <summary>
    /// The user's saved emails, in the app's own SQLite file, opened on first use.
    /// </summary>
    public static class LocalDatabase
    {
        static readonly Lazy<Task<SQLiteAsyncConnection>> connection = new Lazy<Task<SQLiteAsyncConnection>>(OpenAsync);

        private static async Task<SQLiteAsyncConnection> OpenAsync()
        {
            var database = new SQLiteAsyncConnection(CommonFunctions.GetLocalFilePath("PWEEmails.db3"));
            await database.CreateTableAsync<EmailItem>();
            return database;
        }

        public static async Task<List<EmailItem>> GetEmailItemsAsync()
        {
            return await (await connection.Value).Table<EmailItem>().ToListAsync();
        }

        /// <summary>
        /// Stamps the time, then inserts an item not yet stored (Id 0, which the insert sets) or
        /// updates the row it came from.
        /// </summary>
        public static async Task<int> SaveItemAsync(EmailItem item)
        {
            item.Modified = DateTime.Now;
            var database = await connection.Value;
            if (item.Id != 0)
                return await database.UpdateAsync(item);
            return await database.InsertAsync(item);
        }

        /// <summary>
        /// Stores a copy of the item as a new row; the item itself is left as it is.
        /// </summary>
        public static Task<int> SaveAsNewItemAsync(EmailItem item)
        {
            return SaveItemAsync(new EmailItem { Subject = item.Subject, Body = item.Body, Function = item.Function });
        }

        public static async Task<int> DeleteItemAsync(EmailItem item)
        {
            return await (await connection.Value).DeleteAsync(item);
        }
    }
}
