using Android.OS;
using Android.Views;
using Android.Widget;
using Plugin.Share;
using Plugin.Share.Abstractions;
using SharedLibrary;
using Resx = PracticalWorkplaceEnglishWritingEmail.Resx;

namespace PracticalWorkplaceEnglishWritingEmail.Droid.Fragments
{
	/// <summary>
	/// Editor for a saved or sample email as plain subject and body; Add saves it, Share shares it.
	/// </summary>
	public class EditEmailFragment : FragmentExtraWithToolbarAndOverlayTutorial {
		EmailItem email;
		EditText subjectEditText, bodyEditText;
		IMenuItem menuShare, menuAdd;

		public EditEmailFragment(EmailItem email) {
			this.email = email;
		}

		/// <summary>
		/// A sample is edited as a new email, so its first save adds it to the user's emails.
		/// </summary>
		public EditEmailFragment(SampleEmailItem sample) {
			this.email = new EmailItem { Subject = sample.Subject, Body = sample.Body, Function = sample.Function };
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) {
			View view = inflater.Inflate(Resource.Layout.EditEmailLayout, container, false);

			// Two screens away from the main menu, so Home is offered.
			ShowHome = true;

			subjectEditText = view.FindViewById<EditText>(Resource.Id.subjectEditText);
			bodyEditText = view.FindViewById<EditText>(Resource.Id.bodyEditText);
			subjectEditText.Text = email.Subject;
			bodyEditText.Text = email.Body;

			return AddToolbarTo(view);
		}

		public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater) {
			base.OnCreateOptionsMenu(menu, inflater);
			inflater.Inflate(Resource.Menu.ComposeEmailMenu, menu);

			menuShare = menu.FindItem(Resource.Id.menu_share);
			menuAdd = menu.FindItem(Resource.Id.menu_add);
		}

		public override bool OnOptionsItemSelected(IMenuItem item) {
			switch (item.ItemId) {
				case Resource.Id.menu_share:
					CrossShare.Current.Share(new ShareMessage { Title = subjectEditText.Text, Text = bodyEditText.Text }, null);
					return true;
				case Resource.Id.menu_add:
					email.Subject = subjectEditText.Text;
					email.Body = bodyEditText.Text;
					// Not awaited, as on the compose screen: the toast shows at once.
					PWEDataBase.LocalDatabase.SaveItemAsync(email);
					CommonFunctions.ShowMessageShort(Resx.String.Saved);
					return true;
				default:
					return base.OnOptionsItemSelected(item);
			}
		}

		public override void RefreshUILocale() {
			base.RefreshUILocale();
			FragmentToolbar.Title = Resx.String.EditEmailPageTitle;

			menuShare?.SetTitle(Resx.String.Share);
			menuAdd?.SetTitle(Resx.String.Add);
		}
	}
}
