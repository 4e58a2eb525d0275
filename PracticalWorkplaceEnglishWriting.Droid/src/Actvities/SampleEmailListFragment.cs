/*
 * Shows the fixed set of sample emails from SampleEmailCollection in a single-choice list, and a
 * tap opens the chosen sample in an EditEmailFragment. The array and its adapter are loaded in
 * OnCreateView and loaded again on every locale refresh. A tutorial target is placed just below
 * the toolbar area at the horizontal centre of the screen.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Support.V7.App;
using Android.Widget;
using SharedLibrary;
using PracticalWorkplaceEnglishWritingEmail.Resx;
using static Android.Widget.AdapterView;
using PracticalWorkplaceEnglishWritingEmail.Models;
using Android.Graphics.Drawables;
using Android.Graphics;
using Android.Support.V4.Content;
using System;
using ListView = Android.Widget.ListView;
using Resx = PracticalWorkplaceEnglishWritingEmail.Resx;
using SharedLibrary.Droid;
using PracticalWorkplaceEnglishWritingEmail.Droid.Fragments;
using Android.Views;
using SharedLibrary.Droid.TargetObjects;
using SharedLibrary.MathAndGeometry;

namespace PracticalWorkplaceEnglishWritingEmail.Droid.Actvities {
	[Activity(Label = "Resx.String.SampleEmailListActivityLabel", ParentActivity = typeof(MainActivity))]
	public class SampleEmailListFragment : FragmentExtraWithToolbarAndOverlayTutorial {
		readonly string tag = "SampleEmailListFragment";
		/// <summary>
		/// Indexed by the clicked list position, so it must stay the array the current adapter was
		/// built from.
		/// </summary>
		SampleEmailItem[] emails;
		ListView sampleEmailListView;

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) {
			View view = inflater.Inflate(Resource.Layout.SampleEmailListFragment, container, false);

			sampleEmailListView = view.FindViewById<ListView>(Resource.Id.sampleEmailListView);
			sampleEmailListView.Background = ContextCompat.GetDrawable(Activity, Resource.Drawable.EmailBackground);
			sampleEmailListView.Divider = null;
			sampleEmailListView.DividerHeight = 0;
			sampleEmailListView.ChoiceMode = ChoiceMode.Single;
			sampleEmailListView.ItemClick += SampleEmailListView_ItemClick;

			// Fills the list before the tutorial is set up and the view is returned.
			UpdateList();

			OverlayTutorial.TutorialTag = tag;

			// Twice the toolbar height plus 50, e.g. 162 for a toolbar of 56, as the target's
			// vertical point.
			int toolbarHeight = Functions.GetToolbarHeight(AppCompatActivityExtra) * 2 + 50;
			var screenSize = Functions.GetScreenSize(Activity);
			var centerX = screenSize.X / 2;
			OverlayTutorial.AddTarget(TargetFactory.Create(new FloatRect(centerX, toolbarHeight, 1, 1)), new DPoint(0, 50), () => Resx.String.Tutorial_SampleEmailsExplaination);

			return AddToolbarTo(view);
		}

		void SampleEmailListView_ItemClick(object sender, ItemClickEventArgs e) {
			var editEmailFragment = new EditEmailFragment(emails[e.Position]);
			editEmailFragment.Show();
		}

		public override void OnResume() {
			base.OnResume();
			// A transparent selector so tapped rows show no lasting highlight.
			sampleEmailListView.Selector = new ColorDrawable(Color.Transparent);
		}

		/// <summary>
		/// Builds a new adapter on each call, so both the array and the rows are replaced together.
		/// </summary>
		private void UpdateList() {
			emails = SampleEmailCollection.GetSamples();
			sampleEmailListView.Adapter = new SampleEmailListAdaper(emails);
		}

		/// <summary>
		/// Besides retitling, reloads the samples and rebuilds the list.
		/// </summary>
		public override void RefreshUILocale() {
			FragmentToolbar.Title = Resx.String.SampleEmailPageTitle;
			UpdateList();
		}
	}
}
