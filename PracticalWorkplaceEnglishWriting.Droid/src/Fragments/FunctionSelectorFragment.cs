using Android.OS;
using Android.Views;
using Android.Widget;
using PracticalWorkplaceEnglishWritingEmail.Data;
using PracticalWorkplaceEnglishWritingEmail.Models;
using Resx = PracticalWorkplaceEnglishWritingEmail.Resx;

namespace PracticalWorkplaceEnglishWritingEmail.Droid.Fragments
{
    /// <summary>
    /// Lists the functions that have phrases for the chosen tone; a tap composes an email for one.
    /// </summary>
    public class FunctionSelectorFragment : FragmentExtraWithToolbarAndOverlayTutorial
    {
        readonly Enums.EmailTone tone;
        Enums.EmailFunction[] functions;
        ListView functionListView;

        public FunctionSelectorFragment(Enums.EmailTone tone)
        {
            this.tone = tone;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.FunctionListLayout, container, false);

            // Two screens away from the main menu, so Home is offered.
            ShowHome = true;

            this.functionListView = view.FindViewById<ListView>(Resource.Id.functionListView);
            this.functionListView.ItemClick += FunctionListView_ItemClick;
            this.eventUnsubscritionActions.Add(() => this.functionListView.ItemClick -= FunctionListView_ItemClick);

            return this.AddToolbarTo(view);
        }

        void FunctionListView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            var next = new ComposeEmail(new ComposeModel(this.tone, this.functions[e.Position]));
            next.ShowHome = true;
            next.Show();
        }

        /// <summary>
        /// The functions are sorted by their names, so the list is made again in the new language.
        /// </summary>
        public override void RefreshUILocale()
        {
            base.RefreshUILocale();
            this.FragmentToolbar.Title = Resx.String.FunctionSelectorPageTitle;
            this.functions = EmailPhraseData.GetUsedFunctions(this.tone);
            this.functionListView.Adapter = new FunctionListAdaper(Activity, this.functions);
        }
    }
}
