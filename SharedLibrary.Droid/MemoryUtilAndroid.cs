using Android.Views;
using Android.Widget;

namespace SharedLibrary.Droid
{
    /// <summary>
    /// Frees what a view holds once its screen is gone.
    /// </summary>
    public static class MemoryUtilAndroid
    {
        /// <summary>
        /// Drops the view's background and image, so their bitmaps can be collected; dispose also
        /// releases the view itself.
        /// </summary>
        public static void ReleaseObject(View view, bool dispose)
        {
            (view as ImageView)?.SetImageDrawable(null);
            view.Background = null;

            if (dispose)
                view.Dispose();
        }
    }
}
