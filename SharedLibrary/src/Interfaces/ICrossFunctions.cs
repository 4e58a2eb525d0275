/*
 * Declares platform services used by shared code: bundle name, top-page navigation, local file
 * paths, default culture, language setting, and long or short messages.
 */
using System.Globalization;

namespace SharedLibrary.Interfaces
{
    public interface ICrossFunctions
    {
        string GetBundleName();

        void GoToTopPage();

        string GetLocalFilePath(string filename);

        CultureInfo GetDefaultCulture();

        void SetLanguage(GlobalEnums.Language language);

        void ShowMessageLong(string message);
        void ShowMessageShort(string message);
    }
}
