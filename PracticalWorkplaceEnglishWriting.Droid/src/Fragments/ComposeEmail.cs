/*
 * An email composing screen built on a ComposeModel: the subject line sits at the top and the body
 * parts fill a RecyclerView through CategoryAdaptor. Tapping a placeholder link in a part opens a
 * text entry popup to fill it; tapping elsewhere opens a phrase picker, or a free-text popup for
 * user-text parts, and a blank choice removes the part. Each change is written back to the model
 * first, and the view is then redrawn from the model through RefreshSubjectText or
 * NotifyItemChanged. The toolbar's Share and Add items call the model's Share and Save.
 */
using SharedLibrary.Droid.TargetObjects;
using SharedLibrary.MathAndGeometry;
using System;
using System.Linq;
using Xamarin.Forms.Platform.Android;
using Android.OS;
using Plugin.Share;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Android.App;
using Android.Content;
using Android.Util;
using SharedLibrary;
using PracticalWorkplaceEnglishWritingEmail.Models;
using PracticalWorkplaceEnglishWritingEmail.Resx;
using Android.Support.V7.Widget;
using RecyclerView = Android.Support.V7.Widget.RecyclerView;
using SharedLibrary.CustomControls;
using SharedLibrary.Droid.CustomControls;
using SharedLibrary.Droid;
using PracticalWorkplaceEnglishWritingEmail.Droid.Actvities;
using Resx = PracticalWorkplaceEnglishWritingEmail.Resx;

namespace PracticalWorkplaceEnglishWritingEmail.Droid.Fragments
{
	public class ComposeEmail : FragmentExtraWithToolbarAndOverlayTutorial {
		readonly string tag = "ComposeEmail";
		/// <summary>
		/// Given by the constructor and read by CategoryAdaptor through its ComposeModel property,
		/// so the list always reflects this model.
		/// </summary>
		ComposeModel composeModel;
		ReplaceableTextTextView subjectText;
		ImageView deleteSubjectImage;
		RecyclerView bodyRecycler;
		TextView fromText, toText, subjectTitleText;
		CategoryAdaptor adapter;
		/// <summary>
		/// Null until OnCreateOptionsMenu runs, which is why RefreshUILocale uses null-conditional
		/// calls.
		/// </summary>
		IMenuItem menuShare, menuAdd;

		public ComposeEmail(ComposeModel composeModel) {
			this.composeModel = composeModel;
		}

		public override void OnCreate(Bundle savedInstanceState) {
			base.OnCreate(savedInstanceState);
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) {
			View view = inflater.Inflate(Resource.Layout.ComposeEmailFragment, container, false);

			subjectText = view.FindViewById<ReplaceableTextTextView>(Resource.Id.subjectText);
			deleteSubjectImage = view.FindViewById<ImageView>(Resource.Id.deleteSubjectImage);

			bodyRecycler = view.FindViewById<RecyclerView>(Resource.Id.bodyRecycler);
			bodyRecycler.SetLayoutManager(new LinearLayoutManager(Activity));
			adapter = new CategoryAdaptor(this);
			bodyRecycler.SetAdapter(adapter);

			fromText = view.FindViewById<TextView>(Resource.Id.fromText);
			toText = view.FindViewById<TextView>(Resource.Id.toText);
			subjectTitleText = view.FindViewById<TextView>(Resource.Id.subjectTitleText);

			View baseView = AddToolbarTo(view);

			OverlayTutorial.TutorialTag = tag;
			// Points the tutorial at the toolbar item with id menuAbout, with its text offset 50
			// left and 100 down.
			OverlayTutorial.AddTarget(TargetFactory.Create(FragmentToolbar, Resource.Id.menuAbout), new DPoint(-50, 100), () => Resx.String.Tutorial_ShareAndAdd);

			MakeCategoryLayout();
			// Fills the subject view from the model once the handlers are attached.
			RefreshSubjectText();

			OverlayTutorial.AddTarget(TargetFactory.Create(subjectText, 20, 0, VerticalPostion.Below, HorizontalPosition.Left), new DPoint(0, 40), () => Resx.String.Tutorial_WriteEmailSubject);

			return baseView;
		}

		private void MakeCategoryLayout() {
			deleteSubjectImage.SetImageResource(Resource.Drawable.circular_delete_grey_20);
			subjectText.SetHighlightColor(Color.Transparent);
			// The index identifies which placeholder was tapped. The replaced text is read back as
			// TaggedText, saved to the model, and then the view is redrawn from the model.
			subjectText.LinkClicked += async (object senderLinkClicked, ReplaceTextClickedEventArgs eLinkClicked) => {
				EnterTextPopupFragment enterTextFragment = new EnterTextPopupFragment();
				await enterTextFragment.ShowOverAsync();
				if (!enterTextFragment.Cancelled) {
					subjectText.ReplaceText(eLinkClicked.Index, enterTextFragment.Text);
					composeModel.SetText(Enums.EmailPart.SubjectLine, subjectText.TaggedText);
					RefreshSubjectText();
				}
			};
			// Offers the model's subject phrases. A blank or whitespace choice removes the subject
			// line instead of storing empty text.
			subjectText.NonLinkClicked += async (object s, EventArgs eargs) => {
				SelectPhrasePopup selectPhraseDialog = new SelectPhrasePopup(composeModel.SubjectPhrases);

				await selectPhraseDialog.ShowOverAsync();
				if (!selectPhraseDialog.Cancelled) {
					if (string.IsNullOrWhiteSpace(selectPhraseDialog.SelectedText))
						composeModel.Remove(Enums.EmailPart.SubjectLine);
					else
						composeModel.SetText(Enums.EmailPart.SubjectLine, selectPhraseDialog.SelectedText);

					RefreshSubjectText();
				}
			};
			// Starts hidden; RefreshSubjectText shows it when the model's ShowDelete allows.
			deleteSubjectImage.Visibility = ViewStates.Invisible;
			// Touch, not Click, so this runs for every touch event of a gesture, each one removing
			// the subject line and redrawing.
			deleteSubjectImage.Touch += (object deleteImageTappedSender, View.TouchEventArgs deleteImageTappedArgs) => {
				composeModel.Remove(Enums.EmailPart.SubjectLine);
				RefreshSubjectText();
			};
		}

		/// <summary>
		/// Has no data of its own: the count, text, colour and delete state of each row are read
		/// from the fragment's model at bind time.
		/// </summary>
		class CategoryAdaptor : RecyclerView.Adapter {
			ComposeEmail composeEmail;
			ComposeModel ComposeModel => composeEmail.composeModel;

			public CategoryAdaptor(ComposeEmail composeEmail) {
				this.composeEmail = composeEmail;
			}

			public override int ItemCount => ComposeModel.ItemCount;

			/// <summary>
			/// Binds colour, tagged text and delete-icon visibility for the body part at this
			/// position.
			/// </summary>
			public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position) {
				ViewHolder myHolder = (ViewHolder)holder;

				myHolder.ReplaceableText.SetTextColor(ComposeModel.GetColor(position).ToAndroid());
				myHolder.ReplaceableText.Text = ComposeModel.GetTaggedText(position);

				myHolder.DeleteImage.Visibility = ComposeModel.ShowDelete(position) ? ViewStates.Visible : ViewStates.Invisible;
			}

			/// <summary>
			/// Handlers are attached once per holder while holders get recycled, so each handler
			/// reads AdapterPosition when it fires instead of capturing a position.
			/// </summary>
			public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType) {
				View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.ComposeCategoryListItem, parent, false);
				ViewHolder viewHolder = new ViewHolder(itemView);

				viewHolder.DeleteImage.SetImageResource(Resource.Drawable.circular_delete_grey_20);
				viewHolder.ReplaceableText.SetHighlightColor(Color.Transparent);
				viewHolder.ReplaceableText.LinkClicked += async (object senderLinkClicked, ReplaceTextClickedEventArgs eLinkClicked) => {
					int pos = viewHolder.AdapterPosition;

					// AdapterPosition is -1 when the holder is not bound to a current item, so the
					// popup opens only for a valid row.
					if (pos >= 0 && pos < ItemCount) {
						EnterTextPopupFragment enterTextFragment = new EnterTextPopupFragment();
						await enterTextFragment.ShowOverAsync();
						if (!enterTextFragment.Cancelled) {
							viewHolder.ReplaceableText.ReplaceText(eLinkClicked.Index, enterTextFragment.Text);
							// The position is read again after the await rather than reusing pos.
							ComposeModel.SetText(viewHolder.AdapterPosition, viewHolder.ReplaceableText.TaggedText);
							NotifyItemChanged(viewHolder.AdapterPosition);
						}
					}
				};
				viewHolder.ReplaceableText.NonLinkClicked += async (object s, EventArgs eargs) => {
					int pos = viewHolder.AdapterPosition;

					if (pos >= 0 && pos < ItemCount) {
						// User-text parts are replaced wholly by typed text; other parts choose
						// from the model's phrases for that position.
						if (ComposeModel.UsersText(viewHolder.AdapterPosition)) {
							EnterTextPopupFragment enterTextFragment = new EnterTextPopupFragment();
							await enterTextFragment.ShowOverAsync();
							if (!enterTextFragment.Cancelled) {
								ComposeModel.SetText(viewHolder.AdapterPosition, enterTextFragment.Text);
								NotifyItemChanged(viewHolder.AdapterPosition);
							}
						} else {
							SelectPhrasePopup selectPhraseDialog = new SelectPhrasePopup(ComposeModel.GetPhrases(viewHolder.AdapterPosition));

							await selectPhraseDialog.ShowOverAsync();
							if (!selectPhraseDialog.Cancelled) {
								// A blank choice removes the part, as with the subject line.
								if (string.IsNullOrWhiteSpace(selectPhraseDialog.SelectedText))
									ComposeModel.Remove(viewHolder.AdapterPosition);
								else
									ComposeModel.SetText(viewHolder.AdapterPosition, selectPhraseDialog.SelectedText);

								NotifyItemChanged(viewHolder.AdapterPosition);
							}
						}
					}
				};
					viewHolder.DeleteImage.Visibility = ViewStates.Invisible;
				// Removes the part at the holder's current position on every touch event, then
				// rebinds that row.
				viewHolder.DeleteImage.Touch += (object deleteImageTappedSender, View.TouchEventArgs deleteImageTappedArgs) => {
					ComposeModel.Remove(viewHolder.AdapterPosition);
					NotifyItemChanged(viewHolder.AdapterPosition);
				};

				return viewHolder;
			}

			private class ViewHolder : RecyclerView.ViewHolder {
				public ReplaceableTextTextView ReplaceableText { get; }
				public ImageView DeleteImage { get; }

				public ViewHolder(View itemView) : base(itemView) {
					ReplaceableText = itemView.FindViewById<ReplaceableTextTextView>(Resource.Id.replaceableText);
					DeleteImage = itemView.FindViewById<ImageView>(Resource.Id.deleteImage);
				}
			}
		}

		/// <summary>
		/// Inflates the menu, sets localized titles and tints both icons dark blue. Mutate keeps
		/// the colour filter from changing other uses of the same drawable resource.
		/// </summary>
		public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater) {
			base.OnCreateOptionsMenu(menu, inflater);
			inflater.Inflate(Resource.Menu.ComposeEmailMenu, menu);

			menuShare = menu.FindItem(Resource.Id.menu_share);
			menuAdd = menu.FindItem(Resource.Id.menu_add);
			
			menuShare.SetTitle(Resx.String.Share);
			menuAdd.SetTitle(Resx.String.Add);

			menuShare.Icon.Mutate().SetColorFilter(ConstValues.PWEDarkBlue.ToAndroid(), PorterDuff.Mode.SrcIn);
			menuAdd.Icon.Mutate().SetColorFilter(ConstValues.PWEDarkBlue.ToAndroid(), PorterDuff.Mode.SrcIn);
		}

		/// <summary>
		/// Share and Add hand off to the model; the rest go to the base class.
		/// </summary>
		public override bool OnOptionsItemSelected(IMenuItem item) {
			switch (item.ItemId) {
				case Resource.Id.menu_share:
					composeModel.Share();
					return true;
				case Resource.Id.menu_add:
					composeModel.Save();
					return true;
				default:
					return base.OnOptionsItemSelected(item);
			}
		}

		/// <summary>
		/// Besides the labels, rebinds the subject and every body part from the model.
		/// </summary>
		public override void RefreshUILocale() {
			base.RefreshUILocale();
			fromText.Text = Resx.String.FromText;
			toText.Text = Resx.String.To;
			subjectTitleText.Text = Resx.String.Subject;
			FragmentToolbar.Title = Resx.String.WriteEmailPageTitle;

			RefreshSubjectText();
			adapter.NotifyDataSetChanged();

			menuShare?.SetTitle(Resx.String.Share);
			menuAdd?.SetTitle(Resx.String.Add);
		}

		/// <summary>
		/// Redraws the subject line wholly from the model: colour, tagged text and whether the
		/// delete icon shows.
		/// </summary>
		private void RefreshSubjectText() {
			subjectText.SetTextColor(composeModel.GetColor(Enums.EmailPart.SubjectLine).ToAndroid());
			subjectText.Text = composeModel.GetTaggedText(Enums.EmailPart.SubjectLine);
			deleteSubjectImage.Visibility = composeModel.ShowDelete(Enums.EmailPart.SubjectLine) ? ViewStates.Visible : ViewStates.Invisible;
		}
	}
}
