using Android.App;
using Android.Graphics;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using Toolbar = Android.Support.V7.Widget.Toolbar;

namespace SharedLibrary.Droid
{
    /// <summary>
    /// Layout helpers for screens.
    /// </summary>
    public static class Functions
    {
        /// <summary>
        /// Height of the activity's action bar in pixels.
        /// </summary>
        public static int GetToolbarHeight(AppCompatActivity activity)
        {
            return activity.SupportActionBar.Height;
        }

        /// <summary>
        /// Screen width (X) and height (Y) in pixels.
        /// </summary>
        public static Point GetScreenSize(Activity activity)
        {
            var metrics = activity.Resources.DisplayMetrics;
            return new Point(metrics.WidthPixels, metrics.HeightPixels);
        }

        /// <summary>
        /// Puts the toolbar above the view in a new vertical layout, which the caller uses in place
        /// of the view.
        /// </summary>
        public static View AddToolbar(View view, Toolbar toolbar)
        {
            var layout = new LinearLayout(view.Context) { Orientation = Orientation.Vertical };
            layout.AddView(toolbar);
            layout.AddView(view);
            return layout;
        }
    }
}
