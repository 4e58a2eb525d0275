// Stand-in for the phone that runs the app: its main loop, the activity stack, a person's taps as typed commands and the screen as text; also Xamarin.Forms.Forms.Init.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

namespace Android.Host
{
    /// <summary>The main thread: runs posted work in order; awaits on it come back to it.</summary>
    sealed class MainLoop : SynchronizationContext
    {
        readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        readonly Thread thread;
        int pending;
        internal Action Idle;
        internal Action<Exception> Crashed;

        internal MainLoop()
        {
            thread = new Thread(Run) { IsBackground = true, Name = "main" };
            thread.Start();
        }

        internal bool IsMainThread => Thread.CurrentThread == thread;

        /// <summary>Nothing posted is waiting or running.</summary>
        internal bool Quiet => Volatile.Read(ref pending) == 0;

        public override void Post(SendOrPostCallback d, object state)
        {
            Interlocked.Increment(ref pending);
            queue.Add(() => d(state));
        }

        public override void Send(SendOrPostCallback d, object state)
        {
            if (IsMainThread)
            {
                d(state);
                return;
            }
            using var done = new ManualResetEventSlim();
            Post(_ =>
            {
                try { d(state); }
                finally { done.Set(); }
            }, null);
            done.Wait();
        }

        void Run()
        {
            SetSynchronizationContext(this);
            while (true)
            {
                if (!queue.TryTake(out var work))
                {
                    Safe(Idle);
                    work = queue.Take();
                }
                Safe(work);
                Interlocked.Decrement(ref pending);
            }
        }

        /// <summary>An exception that reaches the loop would crash the app; the phone reports it and goes on.</summary>
        void Safe(Action work)
        {
            try { work?.Invoke(); }
            catch (Exception e) { Crashed(e); }
        }
    }

    /// <summary>
    /// The phone: starts an app, takes a person's commands and prints what the person then sees (format in README.md, "Run the app").
    /// </summary>
    public sealed class Phone
    {
        readonly MainLoop loop = new MainLoop();
        readonly List<Activity> activities = new List<Activity>();
        readonly List<string> events = new List<string>();

        Phone()
        {
            loop.Idle = () =>
            {
                activities.ForEach(a => Layout(a.Decor));
                Layout(TopDialog?.View);
            };
            loop.Crashed = e =>
            {
                Report($"crash: {e.GetType().Name}: {e.Message}");
                Console.Error.WriteLine(e);
            };
        }

        public static Phone Current { get; private set; }

        /// <summary>The app's last activity has finished.</summary>
        public bool Closed { get; private set; }

        internal static void Post(Action action) => Current.loop.Post(_ => action(), null);

        internal static bool IsMainThread => Current.loop.IsMainThread;

        /// <summary>Starts the app: its [Application] class through the (IntPtr, JniHandleOwnership) constructor and OnCreate, then the MainLauncher activity.</summary>
        public static Phone Start(Assembly app)
        {
            AppResources.Init(app);
            var phone = Current = new Phone();
            phone.Do(() =>
            {
                var application = (Application)Activator.CreateInstance(app.GetTypes().Single(t => t.IsDefined(typeof(ApplicationAttribute))), IntPtr.Zero, JniHandleOwnership.DoNotTransfer);
                Application.Context = application;
                application.OnCreate();
                phone.Launch(new Intent(application, app.GetTypes().Single(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true)));
            });
            return phone;
        }

        /// <summary>Runs one command, lets the work it started settle, and returns what happened and the screen.</summary>
        public string Run(string command)
        {
            if (!Closed)
                Do(() => Execute(command));
            string screen = null;
            loop.Send(_ => screen = Render(), null);
            return screen;
        }

        /// <summary>The share sheet shows the title and text it is given.</summary>
        public void ShareSheet(string title, string text)
        {
            Report("share: " + title);
            foreach (var line in (text ?? "").Split('\n'))
                Report("share> " + line.TrimEnd('\r'));
        }

        internal void Report(string line)
        {
            lock (events)
                events.Add(line);
        }

        /// <summary>Runs the work on the main loop, then waits until posted work, pending awaits and background work have been quiet for a moment (10 s at most).</summary>
        void Do(Action work)
        {
            var baseline = BusyThreads();
            loop.Send(_ => work(), null);
            var total = System.Diagnostics.Stopwatch.StartNew();
            var quiet = System.Diagnostics.Stopwatch.StartNew();
            while (total.ElapsedMilliseconds < 10000 && quiet.ElapsedMilliseconds < 100)
            {
                if (!loop.Quiet || ThreadPool.PendingWorkItemCount > 0 || BusyThreads() > baseline)
                    quiet.Restart();
                Thread.Sleep(5);
            }
        }

        static int BusyThreads()
        {
            ThreadPool.GetMaxThreads(out var max, out _);
            ThreadPool.GetAvailableThreads(out var free, out _);
            return max - free;
        }

        Activity Top => activities.LastOrDefault();

        /// <summary>The activity's label, else the application's.</summary>
        internal static string Label(Activity activity) => activity.GetType().GetCustomAttribute<ActivityAttribute>()?.Label ?? AppResources.Label;

        internal void StartActivity(Intent intent) => Post(() => Launch(intent));

        /// <summary>The new activity is created, started and resumed between the pause and the stop of the one it covers; one marked NoHistory is then finished.</summary>
        void Launch(Intent intent)
        {
            var previous = Top;
            previous?.MoveTo(2);
            var activity = (Activity)Activator.CreateInstance(intent.Component);
            activities.Add(activity);
            activity.MoveTo(3);
            if (previous == null)
                return;
            previous.MoveTo(1);
            if (previous.GetType().GetCustomAttribute<ActivityAttribute>().NoHistory)
                Finish(previous);
        }

        /// <summary>The activity below the finished one comes back (started, resumed) before the finished one stops and is destroyed.</summary>
        internal void Finish(Activity activity) => Post(() =>
        {
            if (!activities.Contains(activity))
                return;
            var wasTop = activity == Top;
            activity.MoveTo(Math.Min(activity.State, 2));
            activities.Remove(activity);
            if (wasTop)
                Top?.MoveTo(3);
            activity.MoveTo(0);
            Closed = activities.Count == 0;
        });

        /// <summary>The layout pass, run whenever the main loop runs out of work: lists make their rows.</summary>
        static void Layout(View view)
        {
            (view as ListView)?.Layout();
            (view as RecyclerView)?.Layout();
            if (view is ViewGroup group)
                group.children.ToList().ForEach(Layout);
        }

        /// <summary>Whether the view is visible up to the window of an activity.</summary>
        internal static bool Shows(View view)
        {
            for (; view != null; view = view.parent)
                if (view.Visibility != ViewStates.Visible)
                    return false;
                else if (Current.activities.Any(a => a.Decor == view))
                    return true;
            return false;
        }

        DialogFragment TopDialog => (Top as FragmentActivity)?.TopDialog;

        ActionBar ActionBar => (Top as AppCompatActivity)?.SupportActionBar;

        /// <summary>The window a person sees: the dialog on top, else the activity with the views added over it.</summary>
        View Window => TopDialog?.View ?? Top.Decor;

        /// <summary>The visible views under view, depth first; rows of lists only when asked.</summary>
        static IEnumerable<View> Shown(View view, bool rows)
        {
            if (view.Visibility != ViewStates.Visible)
                yield break;
            yield return view;
            if (view is ViewGroup group && (rows || !IsList(view)))
                foreach (var child in group.children.ToList().SelectMany(c => Shown(c, rows)))
                    yield return child;
        }

        static bool IsList(View view) => view is ListView || view is RecyclerView;

        static List<View> Rows(View list) => ((ViewGroup)list).children;

        View Find(string name)
        {
            var parts = name.Split('/');
            if (name == "overlay")
                return TopDialog == null ? Top.Decor.children.LastOrDefault(v => v != Top.Content && v.Visibility == ViewStates.Visible) : null;
            if (parts.Length == 3 && Find(parts[0]) is View list && IsList(list) && int.TryParse(parts[1], out var n) && n >= 0 && n < Rows(list).Count)
                return Shown(Rows(list)[n], true).FirstOrDefault(v => AppResources.IdName(v.Id) == parts[2]);
            return parts.Length == 1 ? Shown(Window, false).FirstOrDefault(v => AppResources.IdName(v.Id) == name) : null;
        }

        void Execute(string command)
        {
            var words = command.Trim().Split(' ', 3);
            var view = words.Length > 1 && words[0] != "menu" ? Find(words[1]) : null;
            var number = words.Length > 2 && int.TryParse(words[2], out var n) ? n : (int?)null;
            if (view == null && words.Length > 1 && words[0] != "menu")
            {
                Report("error: no view " + words[1]);
                return;
            }
            if (number is int r && (words[0] == "tap" || words[0] == "longpress") && (!IsList(view) || r < 0 || r >= Rows(view).Count))
            {
                Report($"error: no row {r} in {words[1]}");
                return;
            }
            switch (words[0])
            {
                case "screen":
                    break;
                case "tap" when number is int row:
                    if (view is ListView listView)
                        listView.TapRow(row);
                    else
                        (Shown(Rows(view)[row], true).FirstOrDefault(v => v.Tappable) ?? Rows(view)[row]).Tap();
                    break;
                case "tap":
                    view.Tap();
                    break;
                case "longpress" when view is ListView list && number is int row:
                    list.LongPressRow(row);
                    break;
                case "type" when view is EditText edit:
                    edit.Replace(0, edit.Text.Length, "");
                    foreach (var c in words.Length == 3 ? words[2] : "")
                        edit.Replace(edit.Text.Length, edit.Text.Length, c.ToString());
                    break;
                case "seek" when view is SeekBar seekBar && number is int progress:
                    seekBar.SetProgress(progress, true);
                    break;
                case "link" when view is TextView text && number is int k:
                    Link(text, k);
                    break;
                case "menu" when words.Length == 2:
                    Menu(words[1]);
                    break;
                case "back":
                    if (TopDialog != null)
                        TopDialog.Dismiss();
                    else
                        Top.OnBackPressed();
                    break;
                default:
                    Report("error: cannot do: " + command);
                    break;
            }
        }

        static List<(Java.Lang.Object What, int Start, int End)> Links(TextView text) =>
            (text.TextFormatted as Text.SpannableString)?.Spans.Where(s => s.What is Text.Style.ClickableSpan).OrderBy(s => s.Start).ToList() ?? new List<(Java.Lang.Object, int, int)>();

        /// <summary>A tap on the k-th link: with LinkMovementMethod the span's OnClick, then, as for any tap, the view's Click.</summary>
        void Link(TextView text, int k)
        {
            var links = Links(text);
            if (k < 0 || k >= links.Count)
                Report($"error: no link {k} in {AppResources.IdName(text.Id)}");
            else
                text.Tap(() => { if (text.MovementMethod != null) ((Text.Style.ClickableSpan)links[k].What).OnClick(text); });
        }

        /// <summary>An item of the options menu goes to the activity, then to its fragments; "home" is the up button.</summary>
        void Menu(string name)
        {
            var items = TopDialog == null && ActionBar?.Shown != false ? Top.OptionsMenu?.Items.Where(i => i.Visible) : null;
            var item = name == "home" ? (ActionBar?.HomeAsUp == true ? new Views.MenuItem { ItemId = Resource.Id.Home } : null) : items?.FirstOrDefault(i => AppResources.IdName(i.ItemId) == name);
            if (item == null)
                Report(name == "home" ? "error: no up button" : "error: no menu item " + name);
            else
                Top.SelectItem(item);
        }

        string Render()
        {
            var screen = new StringBuilder();
            lock (events)
            {
                events.ForEach(e => screen.AppendLine(e));
                events.Clear();
            }
            if (Closed)
                return screen.AppendLine("== closed").ToString();
            if (TopDialog != null)
                screen.AppendLine("== Dialog: " + TopDialog.GetType().Name);
            else
            {
                screen.AppendLine($"== Activity: {Top.GetType().Name} | title: {ActionBar?.Title}{(ActionBar?.HomeAsUp == true ? " | up" : "")}");
                if (ActionBar?.Shown != false)
                    foreach (var item in Top.OptionsMenu?.Items.Where(i => i.Visible) ?? Enumerable.Empty<Views.MenuItem>())
                        screen.AppendLine($"menu {AppResources.IdName(item.ItemId)}: {item.Title}");
            }
            Print(screen, TopDialog == null ? Top.Content : Window, "");
            if (TopDialog == null)
                foreach (var over in Top.Decor.children.Where(v => v != Top.Content))
                    foreach (var text in Shown(over, true).OfType<TextView>())
                        screen.AppendLine("overlay: " + Text(text));
            return screen.AppendLine("== end").ToString();
        }

        static void Print(StringBuilder screen, View view, string prefix)
        {
            if (view == null || view.Visibility != ViewStates.Visible)
                return;
            if (!(view is ViewGroup) || view.Id != -1 || IsList(view) || view is Toolbar || view.Selected)
                screen.AppendLine(prefix + Line(view));
            if (view is ViewGroup group)
                for (int i = 0; i < group.children.Count; i++)
                    Print(screen, group.children[i], IsList(view) ? $"{prefix}  [{i}] " : prefix);
        }

        static string Line(View view)
        {
            var line = AppResources.IdName(view.Id) + " " + view.GetType().Name;
            if (view is TextView text)
                line += $" \"{Text(text)}\"" + (text.TextColor is Graphics.Color color ? " color=" + color : "");
            if (view is Toolbar toolbar)
                line += $" \"{toolbar.Title}\"";
            if (view is SeekBar seekBar)
                line += $" progress={seekBar.Progress}/{seekBar.Max}";
            if (view is ImageView image)
                line += " alpha=" + image.ImageAlpha;
            return line + (view.Selected ? " selected" : "");
        }

        /// <summary>The shown text with each link in [brackets] and newlines as \n.</summary>
        static string Text(TextView text)
        {
            var shown = text.TextFormatted.ToString();
            foreach (var link in Enumerable.Reverse(Links(text)))
                shown = shown.Insert(link.End, "]").Insert(link.Start, "[");
            return shown.Replace("\n", "\\n");
        }
    }
}

namespace Xamarin.Forms
{
    using Xamarin.Forms.Internals;

    /// <summary>What Xamarin.Forms asks of the platform: the main loop, the loaded assemblies, the platform's name.</summary>
    sealed class PlatformServices : IPlatformServices
    {
        public bool IsInvokeRequired => !Android.Host.Phone.IsMainThread;
        public string RuntimePlatform => Device.Android;
        public void BeginInvokeOnMainThread(Action action) => Android.Host.Phone.Post(action);
        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();
        public OSAppTheme RequestedTheme => OSAppTheme.Unspecified;
        public Ticker CreateTicker() => throw new NotSupportedException();
        public string GetHash(string input) => throw new NotSupportedException();
        public string GetMD5Hash(string input) => throw new NotSupportedException();
        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => throw new NotSupportedException();
        public Color GetNamedColor(string name) => throw new NotSupportedException();
        public Task<System.IO.Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotSupportedException();
        public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();
        public void OpenUriAction(Uri uri) => throw new NotSupportedException();
        public void StartTimer(TimeSpan interval, Func<bool> callback) => throw new NotSupportedException();
        public void QuitApplication() => throw new NotSupportedException();
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => throw new NotSupportedException();
    }

    public static class Forms
    {
        /// <summary>Gives Xamarin.Forms the phone's main loop and the loaded assemblies (which DependencyService searches).</summary>
        public static void Init(Android.Content.Context activity, Android.OS.Bundle bundle) => Device.PlatformServices = new PlatformServices();
    }
}
