/*
 * An About dialog-style fragment that closes from its OK button, from a tap on the base layout, or
 * from an optional Show Help button. ShowTutorialAgain is reset to false on each resume and is set
 * to true only by the help button just before dismissal, so it can be read after the fragment
 * closes. The text for every label is set in RefreshUILocale through the stored view, so
 * OnCreateView must have run first.
 */
using Xamarin.Forms.Platform.Android;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.App;
using Android.Content;
using SharedLibrary;
using Plugin.Share;
using SharedLibrary.Droid;
using Resx = PracticalWorkplaceEnglishWritingEmail.Resx;

namespace PracticalWorkplaceEnglishWritingEmail.Droid.Fragments
{
	public class AboutFragment : FragmentExtra {
		/// <summary>
		/// Kept from OnCreateView so RefreshUILocale can find the text views later.
		/// </summary>
		Android.Views.View view;
		Button resetTutorialButton;

		public bool ShowTutorialAgain { get; private set; }
		/// <summary>
		/// Read only in OnCreateView, so it must be set before the view is created to have any
		/// effect.
		/// </summary>
		public bool HelpButtonVisible { get; set; } = false;

		public override void OnCreate(Bundle savedInstanceState) {
			base.OnCreate(savedInstanceState);
		}

		public override Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) {
			base.OnCreateView(inflater, container, savedInstanceState);
			view = inflater.Inflate(Resource.Layout.AboutFragment, container, false);

			resetTutorialButton = view.FindViewById<Button>(Resource.Id.buttonReset);
			Button buttonOk = view.FindViewById<Button>(Resource.Id.buttonOk);
			LinearLayout linearLayoutBase = view.FindViewById<LinearLayout>(Resource.Id.linearLayoutBase);

			buttonOk.Click += OkButton_Click;
			resetTutorialButton.Click += ResetTutorialButton_Click;

			// A tap on the base layout dismisses the fragment just like OK.
			linearLayoutBase.Click += OutsideLayout_Click;

			// Invisible rather than Gone, so the button keeps its space in the layout when hidden.
			resetTutorialButton.Visibility = HelpButtonVisible ? ViewStates.Visible : ViewStates.Invisible;

			return view;
		}

		public override void OnResume() {
			base.OnResume();
			// Clears any earlier request each time the fragment is shown again.
			ShowTutorialAgain = false;
		}

		void OutsideLayout_Click(object sender, System.EventArgs e) {
			this.Dismiss();
		}

		void ResetTutorialButton_Click(object sender, System.EventArgs e) {
			// Set before Dismiss so the value is already true when the fragment closes.
			ShowTutorialAgain = true;
			this.Dismiss();
		}

		void OkButton_Click(object sender, System.EventArgs e) {
			this.Dismiss();
		}

		public override void RefreshUILocale() {
			// use the views in "view" to set their locale specific text
			view.FindViewById<TextView>(Resource.Id.textViewTitle).Text = Resx.String.AboutLabel;
			view.FindViewById<TextView>(Resource.Id.textViewSubTitle).Text = Resx.String.AppSeriesTitle;
			view.FindViewById<TextView>(Resource.Id.textViewSubSubTitle).Text = Resx.String.AppSubTitle;
			view.FindViewById<TextView>(Resource.Id.textViewAboutText).Text = Resx.String.AboutText;
			view.FindViewById<TextView>(Resource.Id.textViewShutterstock).Text = Resx.String.ShutterstockAttribution;
			resetTutorialButton.Text = Resx.String.ShowHelp;
			view.FindViewById<Button>(Resource.Id.buttonOk).Text = Resx.String.Ok;
		}
	}
}
