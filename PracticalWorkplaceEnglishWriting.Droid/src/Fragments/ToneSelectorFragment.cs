/*
 * Lets the user pick an email tone with a seek bar and moves on to the next step with that choice.
 * Each progress change cross-fades three tone images: the outer two swap visibility at 100, while
 * the middle image's alpha follows a piecewise line. The Next button turns the progress into
 * Friendly, Neutral or Formal and shows a new FunctionSelectorFragment built with it. Three
 * overlay tutorial targets mark the left, right and center of the seek bar, and OnDestroyView
 * releases the images, seek bar and button.
 */
using System;

using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using PracticalWorkplaceEnglishWritingEmail.Droid.Actvities;
using SharedLibrary.Droid.TargetObjects;
using SharedLibrary.MathAndGeometry;
using PracticalWorkplaceEnglishWritingEmail;
using SharedLibrary.Droid;
using PracticalWorkplaceEnglishWritingEmail.Resx;

namespace PracticalWorkplaceEnglishWritingEmail.Droid.Fragments
{
    public class ToneSelectorFragment : FragmentExtraWithToolbarAndOverlayTutorial
    {
        readonly string tag = "ToneSelectorFragment";
        ImageView emailTone1Image;
        ImageView emailTone2Image;
        ImageView emailTone3Image;
        SeekBar seekBar;
        Button nextButton;
        TextView selectToneLabel;
        TextView seekBarLeft;
        TextView seekBarRight;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.fragment_toneselector, container, false);

            var titleFontFamily = Typeface.CreateFromAsset(Activity.Assets, "fonts/Champagne_Limousines.ttf");
            var boldFontFamily = Typeface.CreateFromAsset(Activity.Assets, "fonts/NeutraTextTF-Demi.otf");
            this.selectToneLabel = view.FindViewById<TextView>(Resource.Id.selectToneLabel);
            this.selectToneLabel.Typeface = titleFontFamily;

            this.seekBarLeft = view.FindViewById<TextView>(Resource.Id.seekBarTextLeft);
            this.seekBarRight = view.FindViewById<TextView>(Resource.Id.seekBarTextRight);
            this.seekBarLeft.Typeface = boldFontFamily;
            this.seekBarRight.Typeface = boldFontFamily;

            this.emailTone1Image = view.FindViewById<ImageView>(Resource.Id.emailTone1);
            this.emailTone2Image = view.FindViewById<ImageView>(Resource.Id.emailTone2);
            this.emailTone3Image = view.FindViewById<ImageView>(Resource.Id.emailTone3);
            this.seekBar = view.FindViewById<SeekBar>(Resource.Id.emailSeekBar);
            this.nextButton = view.FindViewById<Button>(Resource.Id.nextButton);
            this.nextButton.Click += NextButton_Click;
            // SelectImage runs only from this handler, so the images keep their layout state until
            // the progress first changes.
            this.seekBar.ProgressChanged += SeekBar_ProgressChanged;

            this.OverlayTutorial.TutorialTag = tag;

            //add targets
            OverlayTutorial.AddTarget(
                TargetFactory.Create(seekBar, 12, 2, VerticalPostion.Below, HorizontalPosition.Left),
                new DPoint(-50, -100),
                () => Resx.String.Tutorial_ToneSelect_Friendly
            );

            // Mirrors the first target on the right end of the bar, with the bubble offset flipped
            // in both directions.
            OverlayTutorial.AddTarget(
                TargetFactory.Create(seekBar, -12, 2, VerticalPostion.Below, HorizontalPosition.Right),
                new DPoint(50, 100),
                () => Resx.String.Tutorial_ToneSelect_Formal
            );

            // The center target uses zero offsets on the bar and places its bubble 300 above it,
            // since a negative y moves up.
            OverlayTutorial.AddTarget(
                TargetFactory.Create(seekBar, 0, 0, VerticalPostion.Below, HorizontalPosition.Center),
                new DPoint(0, -300),
                () => Resx.String.Tutorial_ToneSelect_Mid
            );

            return this.AddToolbarTo(view);
        }

        public override void OnDestroyView()
        {
            // Base teardown runs first, then the three tone images, the seek bar and the button
            // are each passed to ReleaseObject with the same false flag.
            base.OnDestroyView();
            MemoryUtilAndroid.ReleaseObject(this.emailTone1Image, false);
            MemoryUtilAndroid.ReleaseObject(this.emailTone2Image, false);
            MemoryUtilAndroid.ReleaseObject(this.emailTone3Image, false);
            MemoryUtilAndroid.ReleaseObject(this.seekBar, false);
            MemoryUtilAndroid.ReleaseObject(this.nextButton, false);
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
        }

        void SeekBar_ProgressChanged(object sender, SeekBar.ProgressChangedEventArgs e)
        {
            this.SelectImage();
        }


        /// <summary>
        /// Below 100, alpha is round((5/3 · p/100 − 1/3) · 255): p = 20 gives 0, p = 50 gives
        /// 127.5, which rounds to 128, and p = 80 gives 255. From 100 up, it is round((3 − 5/3 ·
        /// p/100) · 255): p = 120 gives 255 and p = 180 gives 0. So the middle image is fully
        /// opaque from 80 to 120 and fades out toward 20 and 180.
        /// </summary>
        void SelectImage()
        {
            var alpha = 0;

            if (this.seekBar.Progress < 100)
            {
                alpha = (int)(Math.Round((5.0 / 3 * (this.seekBar.Progress / 100.0) - 1.0 / 3) * 255.0));
                this.emailTone1Image.Visibility = ViewStates.Visible;
                this.emailTone3Image.Visibility = ViewStates.Invisible;
            }
            else
            {
                alpha = (int)(Math.Round((-5.0 / 3 * (this.seekBar.Progress / 100.0) + 3.0) * 255.0));
                this.emailTone1Image.Visibility = ViewStates.Invisible;
                this.emailTone3Image.Visibility = ViewStates.Visible;
            }

            // Clamps to the 0–255 alpha range; for example, p = 0 gives −85 and p = 100 gives 340
            // before clamping.
            if (alpha > 255)
                alpha = 255;
            else if (alpha < 0)
                alpha = 0;

            emailTone2Image.ImageAlpha = alpha;
        }

        void NextButton_Click(object sender, EventArgs e)
        {
            Enums.EmailTone tone;
            // Progress below 70 is Friendly, 70 to 119 is Neutral, and 120 or more is Formal.
            // These cut points differ from the fade breakpoints, so at 75 the tone is Neutral
            // while the middle image's alpha is 234.
            if (this.seekBar.Progress < 70)
            {
                tone = Enums.EmailTone.Friendly;
            }
            else if (this.seekBar.Progress >= 70 && this.seekBar.Progress < 120)
            {
                tone = Enums.EmailTone.Neutral;
            }
            else
            {
                tone = Enums.EmailTone.Formal;
            }

            // A new FunctionSelectorFragment carrying the chosen tone is created on every click.
            var next = new FunctionSelectorFragment(tone);
            next.Show();
        }

        /// <summary>
        /// Sets the toolbar title as well as the four label and button texts from the current
        /// resource language.
        /// </summary>
        public override void RefreshUILocale()
        {
            this.FragmentToolbar.Title = Resx.String.ToneSelectorPageTitle;
            this.selectToneLabel.Text = Resx.String.SelectEmailTone;
            this.nextButton.Text = Resx.String.nextButtonText;
            this.seekBarLeft.Text = Resx.String.FriendlyTitle;
            this.seekBarRight.Text = Resx.String.FormalTitle;
        }
    }
}
