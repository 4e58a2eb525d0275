/*
 * Lays a tinted full-screen layer over the activity's content view, with one label per target
 * placed at that target's point, and registers the layer with the activity while it is shown.
 * Targets come from SetTargets or AddTarget, and Show reads their points and texts only when it
 * runs. A tap calls Close, which stores the tag as completed and then removes the layer. Dismiss
 * removes the layer without storing anything, and Dispose also releases the targets.
 */
using Android.App;
using Android.Views;
using Android.Widget;
using SharedLibrary.Interfaces;
using SharedLibrary.MathAndGeometry;
using SharedLibrary.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using static SharedLibrary.Data.GeneralDatabase;

namespace SharedLibrary.Droid
{
    /// <summary>
    /// Shows each target's text over the activity until a tap closes it; closing records the
    /// tutorial (TutorialTag) as completed.
    /// </summary>
    public class OverlayTutorial : IOverlayTutorial
    {
        readonly Activity activity;
        FrameLayout overlay;

        /// <summary>
        /// White text on black at 0.7 alpha, so the screen stays faintly visible beneath.
        /// </summary>
        public OverlayTutorial(Activity activity) : this(activity, Color.White, new Color(0, 0, 0, 0.7))
        {
        }

        public OverlayTutorial(Activity activity, Color fontColor, Color backgroundColor)
        {
            this.activity = activity;
            FontColor = fontColor;
            BackgroundColor = backgroundColor;
        }

        /// <summary>
        /// When true, label offsets are in density-independent pixels.
        /// </summary>
        public bool ValuesAsDP { get; set; }
        public float DistanceFromEdge { get; set; }
        public Color FontColor { get; set; }
        public Color BackgroundColor { get; set; }
        public string TutorialTag { get; set; }
        public List<ITutorialTarget> TutorialTargets { get; set; } = new List<ITutorialTarget>();

        public void SetTargets(string tag, params ITutorialTarget[] tutorialTargets)
        {
            TutorialTag = tag;
            // Replaces any earlier targets with a copy of the given array.
            TutorialTargets = tutorialTargets.ToList();
        }

        public void AddTarget(ITargetObject targetObject, DPoint offset, string text = "")
        {
            // The text is captured once, so this label never follows a language change.
            AddTarget(targetObject, offset, () => text);
        }

        public void AddTarget(ITargetObject targetObject, DPoint offset, Func<string> stringFunc)
        {
            TutorialTargets.Add(new TutorialTarget(targetObject, offset, stringFunc));
        }

        /// <summary>
        /// Shows nothing without targets, while shown, or, unless forced, once completed.
        /// </summary>
        public void Show(bool forceShow = false)
        {
            // A non-null overlay means it is already shown, so a second Show adds nothing.
            if (TutorialTargets.Count == 0 || overlay != null || (!forceShow && LocalDatabase.IsTutorialCompleted(TutorialTag)))
                return;

            var content = activity.FindViewById<ViewGroup>(Android.Resource.Id.Content);
            var contentLocation = new int[2];
            // Target points are in screen pixels, but label X and Y are relative to the overlay,
            // which fills the content view, so the content's screen position is subtracted.
            content.GetLocationOnScreen(contentLocation);
            // Only label offsets are scaled. For example, point (200, 300), content at (0, 80),
            // offset (10, 20) and density 2 give label (220, 260).
            float scale = ValuesAsDP ? activity.Resources.DisplayMetrics.Density : 1;

            overlay = new FrameLayout(activity);
            overlay.SetBackgroundColor(BackgroundColor.ToAndroid());
            foreach (var target in TutorialTargets)
            {
                var point = target.TargetObject.TargetPoint;
                var label = new TextView(activity) { Text = target.Text };
                label.SetTextColor(FontColor.ToAndroid());
                label.SetX((float)(point.X - contentLocation[0] + target.LabelOffset.X * scale));
                label.SetY((float)(point.Y - contentLocation[1] + target.LabelOffset.Y * scale));
                overlay.AddView(label);
            }
            overlay.Click += (sender, e) => Close();
            content.AddView(overlay, new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent));
            if (activity is AppCompatActivityExtra activityExtra)
                activityExtra.ShownTutorial = this;
        }

        /// <summary>
        /// Closed by the user, with a tap or back: the tutorial is completed.
        /// </summary>
        internal void Close()
        {
            LocalDatabase.SaveItem(new TutorialCompletedItems { TutorialId = TutorialTag });
            Dismiss();
        }

        public void Dismiss()
        {
            (overlay?.Parent as ViewGroup)?.RemoveView(overlay);
            overlay = null;
            // Clears the activity's reference only if it still points to this tutorial, so another
            // tutorial shown since then is left registered.
            if (activity is AppCompatActivityExtra activityExtra && activityExtra.ShownTutorial == this)
                activityExtra.ShownTutorial = null;
        }

        public void Dispose()
        {
            Dismiss();
            // After this the list is empty, so Show returns at once.
            TutorialTargets.ForEach(target => target.TargetObject.Dispose());
            TutorialTargets.Clear();
        }
    }
}
