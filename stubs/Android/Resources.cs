// Stand-in for Android's resource system: ids by name through the app's Resource class, layouts, menus, drawables and colours read from the app's Resources folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Views;

namespace Android.Host
{
    /// <summary>The app's resources: the files under Resources/ beside the app assembly, named by the fields of its Resource class.</summary>
    static class AppResources
    {
        internal static string Dir, Package, Label, FilesDir;
        static Type resource;

        internal static void Init(Assembly app)
        {
            Dir = Path.GetDirectoryName(app.Location);
            resource = app.GetTypes().First(t => t.Name == "Resource" && !t.IsNested && t.GetNestedType("Id") != null);
            var manifest = XDocument.Load(Path.Combine(Dir, "Properties", "AndroidManifest.xml")).Root;
            Package = manifest.Attribute("package").Value;
            Label = Attr(manifest.Element("application"), "label") ?? "";
            FilesDir = Environment.GetEnvironmentVariable("ANDROID_DATA") ?? Path.Combine(Path.GetTempPath(), "android-data", Package);
            Directory.CreateDirectory(FilesDir);
        }

        static readonly Dictionary<string, (string Name, int Value)[]> fieldsByKind = new Dictionary<string, (string, int)[]>();

        /// <summary>The names and values of the int fields of the Resource class's nested class kind (Id, Layout …).</summary>
        static (string Name, int Value)[] Fields(string kind)
        {
            lock (fieldsByKind)
                return fieldsByKind.TryGetValue(kind, out var fields) ? fields : fieldsByKind[kind] = (resource.GetNestedType(kind)?.GetFields() ?? new FieldInfo[0])
                    .Where(f => f.FieldType == typeof(int)).Select(f => (f.Name, (int)f.GetValue(null))).ToArray();
        }

        static string Name(string kind, int id) =>
            Fields(kind).FirstOrDefault(f => f.Value == id).Name ?? throw new KeyNotFoundException($"No {kind} resource 0x{id:x}");

        internal static string IdName(int id) => id == -1 ? "-" : Fields("Id").FirstOrDefault(f => f.Value == id).Name ?? id.ToString();

        /// <summary>The value of the field name in the Resource class of that type ("id" is Resource.Id).</summary>
        internal static int? Value(string type, string name) =>
            Fields(char.ToUpper(type[0]) + type.Substring(1)).Where(f => f.Name == name).Select(f => (int?)f.Value).FirstOrDefault();

        /// <summary>"@+id/name", "@id/name", "@drawable/name" … to the value in the Resource class; no reference is -1.</summary>
        internal static int IdOf(string reference)
        {
            if (reference == null)
                return -1;
            var parts = reference.TrimStart('@', '+').Split('/');
            return Value(parts[0], parts[1]) ?? throw new KeyNotFoundException("No resource " + reference);
        }

        internal static Drawable GetDrawable(int id)
        {
            var name = Name("Drawable", id);
            if (!Directory.EnumerateFiles(Path.Combine(Dir, "Resources", "drawable"), name + ".*").Any())
                throw new FileNotFoundException("No file for drawable " + name);
            return new Drawable();
        }

        /// <summary>The colour named in Resources/values/*.xml (#RGB, #ARGB, #RRGGBB or #AARRGGBB) as ARGB.</summary>
        internal static int GetColor(int id)
        {
            var name = Name("Color", id);
            var value = Directory.GetFiles(Path.Combine(Dir, "Resources", "values"), "*.xml")
                .SelectMany(f => XDocument.Load(f).Root.Elements("color")).First(c => (string)c.Attribute("name") == name).Value.Trim().TrimStart('#');
            if (value.Length <= 4)
                value = string.Concat(value.Select(c => new string(c, 2)));
            return (int)Convert.ToUInt32(value.Length == 6 ? "FF" + value : value, 16);
        }

        static XElement Load(string folder, string name) => XDocument.Load(Path.Combine(Dir, "Resources", folder, name + ".xml")).Root;

        static string Attr(XElement e, string name) => e.Attributes().FirstOrDefault(a => a.Name.LocalName == name)?.Value;

        internal static View InflateLayout(Context context, int id) => Make(context, Load("layout", Name("Layout", id)));

        internal static void InflateMenu(int id, Menu menu)
        {
            foreach (var item in Load("menu", Name("Menu", id)).Elements("item"))
                menu.Items.Add(new MenuItem
                {
                    ItemId = IdOf(Attr(item, "id")),
                    Title = Attr(item, "title"),
                    Icon = Attr(item, "icon") is string icon ? GetDrawable(IdOf(icon)) : null,
                    Visible = Attr(item, "visible") != "false",
                });
        }

        /// <summary>An element becomes the view of that class (a bare name is an Android widget), made through its (Context, IAttributeSet) constructor; then its children.</summary>
        static View Make(Context context, XElement e)
        {
            var name = e.Name.LocalName;
            var names = name.Contains('.') ? new[] { name } : new[] { "Android.Widget.", "Android.Views.", "Android.Support.V7.Widget." }.Select(p => p + name);
            var type = names.SelectMany(n => AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(n, false, true))).FirstOrDefault(t => t != null)
                ?? throw new TypeLoadException("No view class " + name);
            View view;
            try
            {
                view = (View)Activator.CreateInstance(type, context, new AttributeSet(e));
            }
            catch (TargetInvocationException exception)
            {
                throw exception.InnerException;
            }
            if (view is ViewGroup group)
                foreach (var child in e.Elements())
                    group.AddView(Make(context, child));
            return view;
        }

        sealed class AttributeSet : Java.Lang.Object, IAttributeSet
        {
            readonly XElement element;
            public AttributeSet(XElement element) { this.element = element; }
            public string GetAttributeValue(string namespaceUri, string name) => Attr(element, name);
        }
    }
}
