/*
 * Gives the shared code its Android platform operations through DependencyService: the package
 * name, going back to the first screen, file paths, the default culture, switching the UI
 * language, and toasts. Calls that act on screens go through PlatformGlobal.CurrentActivityExtra,
 * the activity set on create and on resume, and do nothing while it is null.
 */
using Android.App;
using Android.Widget;
using SharedLibrary.Interfaces;
using System.Globalization;
using System.IO;

[assembly: Xamarin.Forms.Dependency(typeof(SharedLibrary.Droid.CrossFunctions))]
namespace SharedLibrary.Droid
{
    /// <summary>
    /// The Android side of CommonFunctions, found through DependencyService.
    /// </summary>
    public class CrossFunctions : ICrossFunctions
    {
        public string GetBundleName()
        {
            return Application.Context.PackageName;
        }

        public void GoToTopPage()
        {
            PlatformGlobal.CurrentActivityExtra?.GoToTopPage();
        }

        public string GetLocalFilePath(string filename)
        {
            // The database file "PWEEmails.db3" ends up inside the app's own files directory.
            return Path.Combine(Application.Context.FilesDir.AbsolutePath, filename);
        }

        public CultureInfo GetDefaultCulture()
        {
            return CultureInfo.CurrentCulture;
        }

        /// <summary>
        /// Sets the UI culture the string resources follow, then refreshes the shown screens.
        /// </summary>
        public void SetLanguage(GlobalEnums.Language language)
        {
            // Only Japanese maps to "ja"; every other language falls back to "en".
            var culture = new CultureInfo(language == GlobalEnums.Language.Japanese ? "ja" : "en");
            // Setting both the new-thread default and the current thread's UI culture makes
            // resource lookups on either follow the new language.
            CultureInfo.DefaultThreadCurrentUICulture = culture;
            CultureInfo.CurrentUICulture = culture;

            // This must come after the culture change so the screens read their texts in the new
            // language.
            PlatformGlobal.CurrentActivityExtra?.RefreshUILocale();
        }

        public void ShowMessageLong(string message)
        {
            Toast.MakeText(Application.Context, message, ToastLength.Long).Show();
        }

        public void ShowMessageShort(string message)
        {
            Toast.MakeText(Application.Context, message, ToastLength.Short).Show();
        }
    }
}
