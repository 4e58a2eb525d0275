using Android.Views;
using SharedLibrary.Interfaces;
using SharedLibrary.MathAndGeometry;
using Toolbar = Android.Support.V7.Widget.Toolbar;

namespace SharedLibrary.Droid.TargetObjects
{
    /// <summary>
    /// Makes the targets a tutorial points at.
    /// </summary>
    public static class TargetFactory
    {
        /// <summary>
        /// A fixed area of the screen, in pixels.
        /// </summary>
        public static ITargetObject Create(FloatRect rect)
        {
            return new TargetObject(rect, () => rect, new DPoint(0, 0), VerticalPostion.Below, HorizontalPosition.Center);
        }

        /// <summary>
        /// A menu item's view, looked up in the toolbar's window when the tutorial is shown; the
        /// toolbar itself while the item has no view.
        /// </summary>
        public static ITargetObject Create(Toolbar toolbar, int menuItemId)
        {
            return new TargetObject((toolbar, menuItemId), () => RectOf(toolbar.RootView.FindViewById(menuItemId) ?? toolbar), new DPoint(0, 0), VerticalPostion.Below, HorizontalPosition.Center);
        }

        /// <summary>
        /// A side of the view, moved by x and y pixels.
        /// </summary>
        public static ITargetObject Create(View view, int x, int y, VerticalPostion verticalPostion, HorizontalPosition horizontalPosition)
        {
            return new TargetObject(view, () => RectOf(view), new DPoint(x, y), verticalPostion, horizontalPosition);
        }

        static FloatRect RectOf(View view)
        {
            var location = new int[2];
            view.GetLocationOnScreen(location);
            return new FloatRect(location[0], location[1], view.Width, view.Height);
        }
    }
}
