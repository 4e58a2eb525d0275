// Stand-in for the Java runtime and the Android base types that Xamarin.Android binds (Java.Lang, Java.IO, Android.Runtime, .OS, .Util, .Content.PM).
using System;

namespace Java.Lang
{
    /// <summary>Base of every Java-bound object; here a plain object with no Java peer to release.</summary>
    public class Object : IDisposable
    {
        public void Dispose() { }
    }

    public interface ICharSequence
    {
        int Length();
        string ToString();
    }

    public class String : Object, ICharSequence
    {
        readonly string value;
        public String() : this("") { }
        public String(string value) { this.value = value ?? ""; }
        public int Length() => value.Length;
        public override string ToString() => value;
    }
}

namespace Java.IO
{
    public class File : Java.Lang.Object
    {
        public File(string path) { AbsolutePath = System.IO.Path.GetFullPath(path); }
        public string AbsolutePath { get; }
    }
}

namespace Android
{
    /// <summary>The platform's own resource ids.</summary>
    public static class Resource
    {
        public static class Id
        {
            public const int Home = 16908332;
            public const int Content = 16908290;
        }
    }
}

namespace Android.Runtime
{
    public enum JniHandleOwnership { DoNotTransfer }

    public static class ResourceIdManager
    {
        /// <summary>Android copies the app's ids into the libraries' Resource classes; here the app's ids are constants and the libraries hold none.</summary>
        public static void UpdateIdValues() { }
    }
}

namespace Android.OS
{
    public class Bundle : Java.Lang.Object { }

    public enum BuildVersionCodes { Lollipop = 21, P = 28 }

    public static class Build
    {
        public static class VERSION
        {
            /// <summary>The stand-in is an Android 9 (API 28) phone.</summary>
            public static BuildVersionCodes SdkInt => BuildVersionCodes.P;
        }
    }
}

namespace Android.Util
{
    public interface IAttributeSet
    {
        /// <summary>The attribute's value as written in the layout file, or null; the namespace is not checked.</summary>
        string GetAttributeValue(string namespaceUri, string name);
    }

    /// <summary>The stand-in phone's screen: 1080 x 1920 pixels at 420 dpi.</summary>
    public class DisplayMetrics : Java.Lang.Object
    {
        public float Density => 2.625f;
        public int WidthPixels => 1080;
        public int HeightPixels => 1920;
    }

    public static class Log
    {
        /// <summary>Logcat is not on the screen; the line goes to the debug listeners.</summary>
        public static int Debug(string tag, string msg)
        {
            System.Diagnostics.Debug.WriteLine("D/" + tag + ": " + msg);
            return 0;
        }
    }
}

namespace Android.Content.PM
{
    public enum ScreenOrientation { Portrait = 1 }
}
