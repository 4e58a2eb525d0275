/*
 * Shows the user's saved emails from the local database as a list and lets the user open, delete,
 * copy or re-sort them. A tap opens the email in an EditEmailFragment. A long press stores the row
 * in longPressedPosition, highlights it and swaps the toolbar so Delete and Copy show instead of
 * the language and About items. Those two actions read the stored row, run the database call and
 * then reload the list on the UI thread through UpdateListAsync, which also restores the normal
 * menu. Changing the sort order goes through RefreshUILocale, which retitles the menu and reloads
 * the list.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using Android.Support.V7.App;
using Android.Support.V4.Content;
using Android.Support.V7.Widget;
using System.Collections.Generic;
using PracticalWorkplaceEnglishWritingEmail.Models;
using SharedLibrary;
using System;
using System.Threading.Tasks;
using Android.Views;
using Xamarin.Forms.Platform.Android;
using SharedLibrary.Droid;
using PWEDataBase;
using Plugin.Share;
using Android.Content;
using PracticalWorkplaceEnglishWritingEmail.Resx;
using Resx = PracticalWorkplaceEnglishWritingEmail.Resx;
using PracticalWorkplaceEnglishWritingEmail.Droid.Fragments;
using SharedLibrary.Droid.TargetObjects;
using SharedLibrary.MathAndGeometry;
using Android.Graphics.Drawables;
using Android.Graphics;

namespace PracticalWorkplaceEnglishWritingEmail.Droid.Actvities {
	public class MyEmailListFragment : FragmentExtraWithToolbarAndOverlayTutorial {
		/// <summary>
		/// Set as OverlayTutorial.TutorialTag in OnCreateView.
		/// </summary>
		readonly string tag = "MyEmailListFragment";
		/// <summary>
		/// Filled by UpdateListAsync in the same sorted order the adapter is given, so a list
		/// position indexes it directly; it is null until the first load finishes.
		/// </summary>
		List<EmailItem> emails;
		ListView myEmailListView;
		/// <summary>
		/// -1 means no row is chosen; Delete and Copy act only when this is 0 or more.
		/// </summary>
		int longPressedPosition = -1;
		IMenuItem menuDelete, menuCopy, menuSort;
		/// <summary>
		/// Starts at the enum's default value and changes only when the sort menu item cycles it.
		/// </summary>
		Enums.EmailSortOrder sortOrder;

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) {
			View view = inflater.Inflate(Resource.Layout.MyEmailListFragment, container, false);

			myEmailListView = view.FindViewById<ListView>(Resource.Id.myEmailListView);
			myEmailListView.ItemClick += MyEmailListView_ItemClick;
			myEmailListView.ItemLongClick += MyEmailListView_ItemLongClick;

			myEmailListView.Background = ContextCompat.GetDrawable(Activity, Resource.Drawable.EmailBackground);
			myEmailListView.Divider = null;
			myEmailListView.DividerHeight = 0;

			OverlayTutorial.TutorialTag = tag;

			// Vertical point for the tutorial target: twice the toolbar height plus 50, e.g. a
			// toolbar of 56 gives 162.
			int toolbarHeight = Functions.GetToolbarHeight(AppCompatActivityExtra) * 2 + 50;
			var screenSize = Functions.GetScreenSize(Activity);
			var centerX = screenSize.X / 2;
			// The target is a 1x1 rectangle at the horizontal centre of the screen, so the
			// explanation is placed relative to a point rather than a view.
			OverlayTutorial.AddTarget(TargetFactory.Create(new FloatRect(centerX, toolbarHeight, 1, 1)), new DPoint(0, 50), () => Resx.String.Tutorial_MyEmailsExplaination);

			// The view returned is the toolbar wrapper from AddToolbarTo, not the bare inflated
			// layout.
			return AddToolbarTo(view);
		}

		public override void OnResume() {
			base.OnResume();
			// A transparent selector removes any highlight left over from a long press made before
			// the fragment was paused.
			myEmailListView.Selector = new ColorDrawable(Color.Transparent);
		}

		void MyEmailListView_ItemLongClick(object sender, AdapterView.ItemLongClickEventArgs e) {
			// The selector is coloured only here, so the highlight appears for a long-pressed row
			// and not for normal taps.
			myEmailListView.Selector = new ColorDrawable(new Color(ContextCompat.GetColor(Activity, Resource.Color.color_ListSelect)));
			e.View.Selected = true;

			ShowLongPressButtons();

			longPressedPosition = e.Position;
			myEmailListView.GetItemAtPosition(longPressedPosition);
			myEmailListView.SetSelection(longPressedPosition);
		}

		/// <summary>
		/// Null-conditional calls are needed because the menu items exist only after
		/// OnCreateOptionsMenu, while UpdateListAsync can run before that; menuSwitchLanguage and
		/// menuAbout are not declared in this class.
		/// </summary>
		private void ResetMenuVisibility() {
			menuDelete?.SetVisible(false);
			menuCopy?.SetVisible(false);
			menuSwitchLanguage?.SetVisible(true);
			menuAbout?.SetVisible(true);
		}
		/// <summary>
		/// Exact mirror of ResetMenuVisibility, shown while a long-pressed row is waiting for
		/// Delete or Copy.
		/// </summary>
		void ShowLongPressButtons() {
			menuDelete?.SetVisible(true);
			menuCopy?.SetVisible(true);
			menuSwitchLanguage?.SetVisible(false);
			menuAbout?.SetVisible(false);
		}

		void MyEmailListView_ItemClick(object sender, AdapterView.ItemClickEventArgs e) {
			// Clears the long-press state so a later Delete or Copy cannot act on an earlier long
			// press.
			myEmailListView.Selector = new ColorDrawable(Color.Transparent);
			longPressedPosition = -1;
			myEmailListView.SetSelection(-1);
			myEmailListView.SetItemChecked(-1, false);

			var item = emails[e.Position];
			StartEditEmailActivity(item);
		}

		private void StartEditEmailActivity(EmailItem email) {
			var editEmailFragment = new EditEmailFragment(email);
			editEmailFragment.Show();
		}

		private async Task UpdateListAsync() {
			// Reassigned twice: first the unsorted rows, then the sorted list that the adapter and
			// the position lookups use.
			emails = await LocalDatabase.GetEmailItemsAsync();
			emails = PWEFunctions.SortEmails(emails, sortOrder);

			// The view may not exist yet when a locale refresh triggers a reload, so only the data
			// is refreshed then.
			if (myEmailListView != null) {
				myEmailListView.Adapter = new MyEmailListAdaper(emails);
			}

			// A reload changes row positions, so the Delete and Copy buttons are hidden again.
			ResetMenuVisibility();
		}

		public override void OnCreateOptionsMenu(IMenu menu, MenuInflater menuInflater) {
			base.OnCreateOptionsMenu(menu, menuInflater);
			menuInflater.Inflate(Resource.Menu.MyEmailListMenu, menu);

			menuDelete = menu.FindItem(Resource.Id.menu_delete);
			menuCopy = menu.FindItem(Resource.Id.menu_copy);
			menuSort = menu.FindItem(Resource.Id.menu_sort);

			ResetMenuVisibility();
		}

		public override bool OnOptionsItemSelected(IMenuItem item) {
			switch (item.ItemId) {
				case Resource.Id.menu_delete:
					if (longPressedPosition > -1) {
						var email = emails[longPressedPosition];
						// Cleared before the asynchronous delete, so pressing Delete again does
						// nothing until a new long press.
						longPressedPosition = -1;

						// The list is reloaded once the delete is done, so it no longer shows the email.
						LocalDatabase.DeleteItemAsync(email).ContinueWith(t => UpdateListAsync(), TaskScheduler.FromCurrentSynchronizationContext());
						Toast.MakeText(Activity, Resx.String.Deleted, ToastLength.Short).Show();
					}
					return true;
				case Resource.Id.menu_copy:
					if (longPressedPosition > -1) {
						var email = emails[longPressedPosition];

						// Unlike Delete, the position is kept, but the reload that follows hides
						// the Copy button anyway. The toast shows before the save completes.
						LocalDatabase.SaveAsNewItemAsync(email).ContinueWith(t => UpdateListAsync(), TaskScheduler.FromCurrentSynchronizationContext());
						Toast.MakeText(Activity, Resx.String.CopySaved, ToastLength.Short).Show();
					}
					return true;
				case Resource.Id.menu_sort:
					sortOrder = PWEFunctions.NextSortOrder(sortOrder);
					// RefreshUILocale reloads and re-sorts the list with the new order and updates
					// the sort item's title.
					RefreshUILocale();
					Toast.MakeText(Activity, sortOrder.GetString(), ToastLength.Short).Show();
					return true;
				default:
					return base.OnOptionsItemSelected(item);
			}
		}

		public override void RefreshUILocale() {
			FragmentToolbar.Title = Resx.String.MyEmailListPageTitle;
			menuDelete?.SetTitle(Resx.String.Delete);
			menuSwitchLanguage?.SetTitle(Resx.String.SwitchLanguage);
			// The sort item's title names the order the next tap switches to, not the current one.
			menuSort?.SetTitle(PWEFunctions.NextSortOrder(sortOrder).GetString());
			menuAbout?.SetTitle(Resx.String.AboutLabel);
			menuCopy?.SetTitle(Resx.String.SaveCopy);

			// Every locale refresh also reloads the list, which is how sort changes and language
			// changes reach the screen.
			UpdateListAsync();
		}
	}
}
