using Android.App;
using Android.Content.PM;
using Android.OS;
using PracticalWorkplaceEnglishWritingEmail.Droid.Fragments;
using SharedLibrary;

namespace PracticalWorkplaceEnglishWritingEmail.Droid.Actvities {
	/// <summary>
	/// The one activity behind every screen; the main menu is its first screen.
	/// </summary>
	[Activity(Theme = "@style/MyTheme", ScreenOrientation = ScreenOrientation.Portrait)]
	public class MainActivity : PWEAppCompatActivityExtra {
		protected override void OnCreate(Bundle savedInstanceState) {
			base.OnCreate(savedInstanceState);
			SetContentView(Resource.Layout.main_activity);

			// The language kept in the settings applies from the first screen on.
			Global.RefreshUILocale();

			new MainMenuFragment().Show();
		}

		/// <summary>
		/// The first run is over once the base has skipped its tutorial for it.
		/// </summary>
		protected override void OnResumeOrAfterOptionsMenuCreated() {
			base.OnResumeOrAfterOptionsMenuCreated();
			if (Global.FirstRun) {
				Global.Settings.FirstRun = false;
				Global.Settings.Save();
			}
		}
	}
}
