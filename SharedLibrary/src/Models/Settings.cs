using SQLite;
using System;
using static SharedLibrary.Data.GeneralDatabase;
using static SharedLibrary.GlobalEnums;

namespace SharedLibrary.Models
{
    /// <summary>
    /// The app's settings, kept as the one row of its table.
    /// </summary>
    public class Settings
    {
        [PrimaryKey]
        public int Id { get; set; }
        public Guid InstallId { get; set; }
        public bool InstallNotified { get; set; }

        /// <summary>
        /// True until the app has started once and saved it as false.
        /// </summary>
        public bool FirstRun { get; set; }
        public Language Language { get; set; }

        /// <summary>
        /// The stored settings, else new ones for a first run, in the device's language, saved at once.
        /// </summary>
        public static Settings NewInstance()
        {
            Settings settings = LocalDatabase.GetSettings();
            if (settings == null)
            {
                settings = new Settings
                {
                    InstallId = Guid.NewGuid(),
                    FirstRun = true,
                    Language = CommonFunctions.GetDefaultCulture().TwoLetterISOLanguageName == "ja" ? Language.Japanese : Language.English
                };
                settings.Save();
            }
            return settings;
        }

        public void Save()
        {
            LocalDatabase.SaveSettings(this);
        }

        /// <summary>
        /// Applies the language to the UI.
        /// </summary>
        public void RefreshLanguage()
        {
            CommonFunctions.SetLanguage(Language);
        }

        public void SwitchLanguage()
        {
            Language = Language == Language.English ? Language.Japanese : Language.English;
            Save();
            RefreshLanguage();
        }
    }
}
