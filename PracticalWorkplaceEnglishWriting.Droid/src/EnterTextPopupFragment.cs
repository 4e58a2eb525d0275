/*
 * Shows a popup for editing one piece of text. The text passed in fills the edit box. OK copies
 * the edited text back into Text, while Cancel or a tap on the surrounding fill area dismisses the
 * popup with Cancelled set. An input filter drops typed curly braces, and callers read Cancelled
 * and Text once the popup has closed.
 */
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Text.Method;
using Android.Views;
using Android.Widget;
using SharedLibrary.Droid;
using System;
using System.Linq;

namespace PracticalWorkplaceEnglishWritingEmail.Droid
{
    public class EnterTextPopupFragment : FragmentExtra
    {
        public EnterTextPopupFragment()
        {
        }

        public EnterTextPopupFragment(string text)
        {
            Text = text;
        }

        /// <summary>
        /// Stays false unless Cancel or the fill area closes the popup; OK sets it back to false.
        /// </summary>
        public bool Cancelled { get; private set; } = false;

        /// <summary>
        /// Written back from the edit box only when OK is tapped, so cancelling leaves the value
        /// given to the constructor.
        /// </summary>
        public string Text { get; set; } = string.Empty;

        View view;

        public const string tag = "EnterTextPopupFragment";


        /// <summary>
        /// Holds the characters the edit box refuses to accept.
        /// </summary>
        Filter filter = new Filter("{}");

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            view = inflater.Inflate(Resource.Layout.fragment_enter_text_popup, container, false);

            var llFillView = view.FindViewById<LinearLayout>(Resource.Id.llFillView);
            var btnCancel = view.FindViewById<Button>(Resource.Id.btnCancel);
            var btnOK = view.FindViewById<Button>(Resource.Id.btnOK);

            var editText = view.FindViewById<EditText>(Resource.Id.txtPhase);

            editText.SetFilters(new IInputFilter[] { filter });
            editText.Text = Text;

            llFillView.Click += delegate
            {
                Cancelled = true;

                Dismiss();
            };

            btnCancel.Click += delegate
            {
                Cancelled = true;

                Dismiss();
            };

            btnOK.Click += delegate
            {
                Cancelled = false;

                Text = editText.Text;

                Dismiss();
            };

            return view;
        }

        public override void RefreshUILocale()
        {
            // Reads the view saved by OnCreateView, so this must not run before the popup's view
            // has been created.
            view.FindViewById<TextView>(Resource.Id.txtFunctionTitle).Text = Resx.String.EnterPhase;
            view.FindViewById<Button>(Resource.Id.btnCancel).Text = Resx.String.Cancel;
            view.FindViewById<Button>(Resource.Id.btnOK).Text = Resx.String.Ok;
        }

        public class Filter : Java.Lang.Object, IInputFilter
        {
            string blockCharacters;

            public Filter(string blockCharacters)
            {
                this.blockCharacters = blockCharacters;
            }

            Java.Lang.ICharSequence IInputFilter.FilterFormatted(Java.Lang.ICharSequence source, int start, int end, Android.Text.ISpanned dest, int dstart, int dend)
            {
                // Android calls this for each edit, passing the inserted text as source. If that
                // text is found inside blockCharacters, an empty string replaces it; for example,
                // a typed "{" is a substring of "{}" and is dropped. Returning null tells Android
                // to keep the input unchanged.
                if (source != null && blockCharacters.Contains(source?.ToString()))
                {
                    return new Java.Lang.String();
                }
                return null;
            }
        }
    }
}
