using SharedLibrary.Interfaces;
using System.Globalization;
using Xamarin.Forms;

namespace SharedLibrary
{
    /// <summary>
    /// Platform calls, each passed to the ICrossFunctions the platform registers with DependencyService.
    /// </summary>
    public static class CommonFunctions
    {
        private static ICrossFunctions CrossFunctions => DependencyService.Get<ICrossFunctions>();

        /// <summary>
        /// The language the user chose, kept in the settings.
        /// </summary>
        public static GlobalEnums.Language GetUILanguage()
        {
            return Global.Settings.Language;
        }

        public static string GetBundleName()
        {
            return CrossFunctions.GetBundleName();
        }

        public static string GetLocalFilePath(string filename)
        {
            return CrossFunctions.GetLocalFilePath(filename);
        }

        public static CultureInfo GetDefaultCulture()
        {
            return CrossFunctions.GetDefaultCulture();
        }

        /// <summary>
        /// Sets the UI culture and refreshes the screens shown.
        /// </summary>
        public static void SetLanguage(GlobalEnums.Language language)
        {
            CrossFunctions.SetLanguage(language);
        }

        public static void ShowMessageShort(string message)
        {
            CrossFunctions.ShowMessageShort(message);
        }

        public static void GoToTopPage()
        {
            CrossFunctions.GoToTopPage();
        }
    }
}
