/*
 * The launcher activity, shown with the splash theme and fixed to portrait. Each time it resumes,
 * it starts MainActivity from a background task. NoHistory keeps it off the back stack once the
 * user leaves it, and Back is ignored while it is showing.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Util;
using Android.Support.V7;
using Android.Support.V7.App;
using Android.OS;
using SharedLibrary;
using System.Threading.Tasks;
using Xamarin.Forms.Platform.Android;
using PracticalWorkplaceEnglishWritingEmail.Droid.Fragments;
using PracticalWorkplaceEnglishWritingEmail.Resx;
using SharedLibrary.Droid;
using Resx = PracticalWorkplaceEnglishWritingEmail.Resx;
using PWEDataBase;

namespace PracticalWorkplaceEnglishWritingEmail.Droid.Actvities {
	[Activity(Theme = "@style/MyTheme.Splash", MainLauncher = true, NoHistory = true, ScreenOrientation = ScreenOrientation.Portrait)]
	public class SplashActivity : AppCompatActivity {
		/// <summary>
		/// Tag for the debug log message written in OnCreate.
		/// </summary>
		static readonly string TAG = "X:" + typeof(SplashActivity).Name;

		protected override void OnCreate(Bundle savedInstanceState) {
			base.OnCreate(savedInstanceState);

			// Portrait is also set in the Activity attribute; this sets it again at run time.
			RequestedOrientation = ScreenOrientation.Portrait;
			Log.Debug(TAG, "SplashActivity.OnCreate");
		}

		protected override void OnResume() {
			base.OnResume();

			// The task is constructed unstarted, so Start is needed; the launch of MainActivity
			// runs off the UI thread using the application context.
			Task startUpWork = new Task(() => {
				StartActivity(new Intent(Application.Context, typeof(MainActivity)));
			});
			startUpWork.Start();
		}

		/// <summary>
		/// Left empty so Back does not close the splash before MainActivity appears.
		/// </summary>
		public override void OnBackPressed() {

		}
	}
}
