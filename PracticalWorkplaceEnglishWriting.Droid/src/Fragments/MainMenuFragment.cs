/*
 * Builds the app's main menu screen. It inflates the menu layout and hooks three image buttons,
 * each of which opens a new screen fragment. It gives the three labels a custom font from the
 * assets and wraps the view in a toolbar. Two overlay tutorial targets are then pinned to toolbar
 * items. Each click subscription is paired with an unsubscribe lambda, and the font is added to
 * the inherited disposable list. OnPause and OnResume toggle the activity's BackClosesActivity
 * flag, and RefreshUILocale rewrites the label text in the current language.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using PracticalWorkplaceEnglishWritingEmail.Droid.Actvities;
using SharedLibrary.Droid;
using SharedLibrary.Droid.TargetObjects;
using SharedLibrary.MathAndGeometry;
using PracticalWorkplaceEnglishWritingEmail;
using PracticalWorkplaceEnglishWritingEmail.Resx;

namespace PracticalWorkplaceEnglishWritingEmail.Droid.Fragments
{
    public class MainMenuFragment : FragmentExtraWithToolbarAndOverlayTutorial
    {
        /// <summary>
        /// Used only as the overlay tutorial's tag in OnCreateView.
        /// </summary>
        readonly string tag = "MainActivity";
        ImageButton writeEmailButton;
        ImageButton sampleEmailsButton;
        ImageButton myEmailsButton;
        TextView composeEmailLabel;
        TextView sampleEmailsLabel;
        TextView myEmailsLabel;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.fragment_mainmenu, container, false);

            ShowBack = false;

            this.writeEmailButton = view.FindViewById<ImageButton>(Resource.Id.writeEmailButton);
            this.writeEmailButton.Click += WriteEmailButton_Click;
            // Each subscription is stored together with a lambda that removes it, so the handler
            // can be detached later from the inherited list without keeping separate references.
            this.eventUnsubscritionActions.Add(() => this.writeEmailButton.Click -= WriteEmailButton_Click);

            this.sampleEmailsButton = view.FindViewById<ImageButton>(Resource.Id.sampleEmailsButton);
            this.sampleEmailsButton.Click += SampleEmailsButton_Click;
            this.eventUnsubscritionActions.Add(() => this.sampleEmailsButton.Click -= SampleEmailsButton_Click);

            this.myEmailsButton = view.FindViewById<ImageButton>(Resource.Id.myEmailsButton);
            this.myEmailsButton.Click += MyEmailsButton_Click;
            this.eventUnsubscritionActions.Add(() => this.myEmailsButton.Click -= MyEmailsButton_Click);

            // One Typeface is loaded from the app's assets and shared by all three labels; it is
            // also added to DisposableObjects below.
            var fontFamily = Typeface.CreateFromAsset(Activity.Assets, "fonts/Champagne_Limousines.ttf");
            this.composeEmailLabel = view.FindViewById<TextView>(Resource.Id.composeEmailLabel);
            this.sampleEmailsLabel = view.FindViewById<TextView>(Resource.Id.sampleEmailsLabel);
            this.myEmailsLabel = view.FindViewById<TextView>(Resource.Id.myEmailsLabel);
            this.composeEmailLabel.Typeface = fontFamily;
            this.sampleEmailsLabel.Typeface = fontFamily;
            this.myEmailsLabel.Typeface = fontFamily;

            this.OverlayTutorial.TutorialTag = this.tag;
            this.DisposableObjects.Add(fontFamily);


            // The toolbar-wrapped view from AddToolbarTo is what gets returned. The tutorial
            // targets below are registered after this call and refer to FragmentToolbar and its
            // menu item ids.
            View result = this.AddToolbarTo(view);

            // Tutorial bubble offset relative to the About toolbar item: 50 left and 50 down. The
            // text comes from a provider instead of a string, so the explanation is read in the
            // current UI language when it is shown.
            OverlayTutorial.AddTarget(
                TargetFactory.Create(this.FragmentToolbar, Resource.Id.menuAbout),
                new DPoint(-50, 50),
                () => Resx.String.AboutLabel
            );

            // Placed 100 straight below the language switch item; as with the About target, the
            // text is fetched through a lambda.
            OverlayTutorial.AddTarget(
                TargetFactory.Create(this.FragmentToolbar, Resource.Id.menuSwitchLanguage),
                new DPoint(0, 100),
                () => Resx.String.SwitchLanguage
            );



            return result;
        }

        /// <summary>
        /// Every click builds a fresh fragment instance and calls Show on it; nothing from this
        /// fragment is passed along.
        /// </summary>
        void WriteEmailButton_Click(object sender, EventArgs e)
        {
            var next = new ToneSelectorFragment();

            next.Show();
        } 

        void SampleEmailsButton_Click(object sender, EventArgs e)
        {
            var next = new SampleEmailListFragment();
            next.Show();
        } 

        void MyEmailsButton_Click(object sender, EventArgs e)
        {
            var next = new MyEmailListFragment();

            next.Show();
        }


        /// <summary>
        /// Back closes the activity only while this fragment is resumed: OnPause clears the flag
        /// and OnResume sets it. The null check skips the change when AppCompatActivityExtra is
        /// null.
        /// </summary>
        public override void OnPause()
        {
            base.OnPause();
            if (this.AppCompatActivityExtra != null)
                this.AppCompatActivityExtra.BackClosesActivity = false;
            
        }

        public override async void OnResume()
        {
            base.OnResume();
            if (this.AppCompatActivityExtra != null)
                this.AppCompatActivityExtra.BackClosesActivity = true;
        }

        /// <summary>
        /// The base refresh runs first, then the three labels take their page titles from the
        /// current resource language. The label fields are assigned in OnCreateView.
        /// </summary>
        public override void RefreshUILocale()
        {
            base.RefreshUILocale();
            this.composeEmailLabel.Text = Resx.String.WriteEmailPageTitle;
            this.sampleEmailsLabel.Text = Resx.String.SampleEmailPageTitle;
            this.myEmailsLabel.Text = Resx.String.MyEmailListPageTitle;
        }
    }
}
