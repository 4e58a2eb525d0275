// Stand-in for Android.Graphics (Color, Point, Typeface, PorterDuff, drawables), Android.Content.Res (assets, resources) and Xamarin.Forms.Platform.Android.ColorExtensions.
using System.IO;
using Android.Content.Res;

namespace Android.Graphics
{
    /// <summary>An ARGB colour.</summary>
    public struct Color
    {
        readonly int argb;

        public Color(int argb) { this.argb = argb; }
        public Color(int r, int g, int b, int a) : this((a & 255) << 24 | (r & 255) << 16 | (g & 255) << 8 | (b & 255)) { }

        public static Color Transparent => new Color(0);
        public static Color Black => new Color(unchecked((int)0xFF000000));
        public static Color White => new Color(-1);
        public static Color Blue => new Color(unchecked((int)0xFF0000FF));

        public static explicit operator int(Color color) => color.argb;

        /// <summary>#RRGGBB, or #AARRGGBB when not opaque.</summary>
        public override string ToString() => (uint)argb >> 24 == 255 ? "#" + (argb & 0xFFFFFF).ToString("X6") : "#" + argb.ToString("X8");
    }

    public class Point : Java.Lang.Object
    {
        public Point(int x, int y) { X = x; Y = y; }
        public int X { get; }
        public int Y { get; }
    }

    public class Typeface : Java.Lang.Object
    {
        Typeface() { }

        /// <summary>Opens the font file under the app's Assets folder; as on Android, a missing file fails.</summary>
        public static Typeface CreateFromAsset(AssetManager mgr, string path)
        {
            if (!File.Exists(Path.Combine(mgr.Root, path)))
                throw new FileNotFoundException("Font asset not found " + path);
            return new Typeface();
        }
    }

    public class PorterDuff
    {
        public enum Mode { SrcIn }
    }
}

namespace Android.Graphics.Drawables
{
    public class Drawable : Java.Lang.Object
    {
        /// <summary>As on Android, the drawable itself, now with state of its own (each lookup already makes a new one here).</summary>
        public Drawable Mutate() => this;

        /// <summary>Nothing is drawn on the stand-in, so the tint has no effect.</summary>
        public void SetColorFilter(Color color, PorterDuff.Mode mode) { }
    }

    /// <summary>A plain colour; nothing is drawn on the stand-in.</summary>
    public class ColorDrawable : Drawable
    {
        public ColorDrawable(Color color) { }
    }
}

namespace Android.Content.Res
{
    public class AssetManager : Java.Lang.Object
    {
        internal string Root => Path.Combine(Host.AppResources.Dir, "Assets");
    }

    public class Resources : Java.Lang.Object
    {
        public Util.DisplayMetrics DisplayMetrics { get; } = new Util.DisplayMetrics();

        /// <summary>The value of the named field of the app's Resource class for that type ("id", "layout" …); 0 when there is none.</summary>
        public int GetIdentifier(string name, string defType, string defPackage) => Host.AppResources.Value(defType, name) ?? 0;
    }
}

namespace Xamarin.Forms.Platform.Android
{
    public static class ColorExtensions
    {
        public static global::Android.Graphics.Color ToAndroid(this Xamarin.Forms.Color color) =>
            new global::Android.Graphics.Color((int)(color.R * 255), (int)(color.G * 255), (int)(color.B * 255), (int)(color.A * 255));
    }
}
