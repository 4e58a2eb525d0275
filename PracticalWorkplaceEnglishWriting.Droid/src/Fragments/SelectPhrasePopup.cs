/*
 * Presents a list of phrases in a popup fragment and records which one the user picks. The
 * constructor stores the phrase array, and the nested adapter reads it back through the fragment
 * on every access, drawing one row per phrase with its English text. The popup ends in one of
 * three ways. A row tap stores that phrase's English text, the leave-blank label clears the
 * selection with Cancelled false, and a tap on the root view clears it with Cancelled true. Each
 * path then dismisses the fragment.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using static PracticalWorkplaceEnglishWritingEmail.Models.EmailPhrases;
using SharedLibrary.Droid;
using Android.Support.V7.Widget;
using SharedLibrary.Droid.CustomControls;
using Xamarin.Forms.Platform.Android;

namespace PracticalWorkplaceEnglishWritingEmail.Droid.Fragments
{
    public class SelectPhrasePopup : FragmentExtra
    {
        public Phrase[] Phrases { get; set; }

        public string SelectedText { get; set; }

        public const string tag = "SelectPhrasePopup";

        /// <summary>
        /// Set to true only by a tap on the root view; leave-blank sets it to false, and a row tap
        /// leaves it untouched.
        /// </summary>
        public bool Cancelled { get; private set; }

		TextView titleText;
		TextView leaveBlankText;
		RecyclerView optionsRecycler;
		OptionsAdapter adapter;

		public SelectPhrasePopup(Phrase[] phrases)
		{
			this.Phrases = phrases;
		}

		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
		}

		public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			View view = inflater.Inflate(Resource.Layout.dialog_selectPhrasesDialog, container, false);

			this.titleText = view.FindViewById<TextView>(Resource.Id.labelText);
			this.leaveBlankText = view.FindViewById<TextView>(Resource.Id.leaveBlankText);
			this.optionsRecycler = view.FindViewById<RecyclerView>(Resource.Id.optionsRecyclerView);

			this.optionsRecycler.SetLayoutManager (new LinearLayoutManager(this.Context));
			this.adapter = new OptionsAdapter(this);
			this.optionsRecycler.SetAdapter(this.adapter);

			// A click on the root view itself counts as a tap outside the list and cancels the
			// popup.
			view.Click += OutsideLayout_Click;
            this.leaveBlankText.Click += LeaveBlankText_Click;

            return view;
		}

        void LeaveBlankText_Click(object sender, EventArgs e)
        {
            this.SelectedText = null;
            this.Cancelled = false;
            this.Dismiss();
        }

        void OutsideLayout_Click(object sender, EventArgs e)
        {
            this.SelectedText = null;
            this.Cancelled = true;
            this.Dismiss();
        }

        public override void RefreshUILocale()
        {
            this.titleText.Text = Resx.String.selectTextText;
            this.leaveBlankText.Text = Resx.String.LeaveBlank;
            // Forces every row to rebind from the current Phrases array.
            this.adapter.NotifyDataSetChanged();
        }


        class OptionsAdapter : RecyclerView.Adapter
		{
			SelectPhrasePopup fragment;
			/// <summary>
			/// Expression-bodied, so it reads the fragment's Phrases on each access; assigning a
			/// new array there changes what the adapter counts and binds.
			/// </summary>
			Phrase[] Phrases => this.fragment.Phrases;

			public OptionsAdapter(SelectPhrasePopup fragment)
			{
				this.fragment = fragment;
			}

			public override int ItemCount
			{
				get
				{
					return Phrases.Length;
				}
			}

			public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
			{
				var viewHolder = (ViewHolder) holder;
				viewHolder.CellText.Text = Phrases[position].English;
			}

			public override RecyclerView.ViewHolder OnCreateViewHolder (ViewGroup parent, int viewType)
			{
				View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.element_choosePhrase, parent, false);
				var viewHolder = new ViewHolder(itemView);

				// The handler is attached once when the holder is created, not on each bind.
				// Reading AdapterPosition at click time keeps a recycled holder tied to the row it
				// currently shows.
				viewHolder.CellText.Click += (s, e) => 
				{
					// Only SelectedText is set here; Cancelled keeps whatever value it already
					// had.
					fragment.SelectedText = this.Phrases[viewHolder.AdapterPosition].English;
					this.fragment.Dismiss();
				};
				return viewHolder;
			}

			class ViewHolder : RecyclerView.ViewHolder
			{
				View view;
				public ReplaceableTextTextView CellText {get;}

				public ViewHolder(View view) : base(view)
				{
					this.view = view;
                    CellText = view.FindViewById<ReplaceableTextTextView>(Resource.Id.cellText);
					// Text colour, link underline and link colour are fixed once per holder, so
					// binding only has to change the text.
					CellText.SetTextColor(Android.Graphics.Color.Black);
					CellText.LinkUnderLine = false;
                    CellText.LinkColor = ConstValues.PWEBlue.ToAndroid();
				}
			}
		}
	}
}
