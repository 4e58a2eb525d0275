/*
 * Plain properties that pair a product's name, URI, login requirement and notes with its app's
 * bundle URI, names, store links and notes. The _JA properties hold the Japanese names.
 */
namespace SharedLibrary.Models
{
    public class ServerProductModel
    {
        public string ProductName { get; set; }
        public string ProductName_JA { get; set; }
        public string ProductUri { get; set; }
        public bool RequiresLogin { get; set; }
        public string ProductNotes { get; set; }

        public string AppBundleUri { get; set; }
        public string AppName { get; set; }
        public string AppName_JA { get; set; }
        public string ITunesLink { get; set; }
        public string GooglePlayLink { get; set; }
        public string AppNotes { get; set; }
    }
}
