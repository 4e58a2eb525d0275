/*
 * A SQLite row for one product URI, unique in the table, and whether it was bought through an app
 * store.
 */
using SQLite;

namespace SharedLibrary.Models
{
    public class OwnedProducts
    {
        [PrimaryKey]
        [AutoIncrement]
        public int Id { get; internal set; }
        [Unique]
        public string ProductUri { get; set; }
        public bool PurchasedThroughAppStore { get; set; }
    }
}
