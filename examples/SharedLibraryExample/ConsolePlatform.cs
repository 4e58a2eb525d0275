using SharedLibrary;
using SharedLibrary.CrossPlatformInterfaces;
using SharedLibrary.CrossPlatformViewInterfaces;
using SharedLibrary.Interfaces;
using SharedLibrary.Logic;
using SharedLibrary.Models;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

[assembly: Dependency(typeof(SharedLibraryExample.ConsoleCrossFunctions))]
[assembly: Dependency(typeof(SharedLibraryExample.ConsoleDialogue))]
[assembly: Dependency(typeof(SharedLibraryExample.ConsoleProductRegistration))]
[assembly: Dependency(typeof(SharedLibraryExample.ConsoleMultiOptionDialogueBox))]
namespace SharedLibraryExample
{
    /// <summary>
    /// The caller's part of the shared library on a console: its platform pieces, its products and the start-up calls.
    /// </summary>
    public static class ExampleApp
    {
        public const string BundleName = "com.example.sharedlibraryexample";

        /// <summary>
        /// Sets the platform services DependencyService needs, then starts the library as an app does.
        /// </summary>
        public static void Start()
        {
            Device.PlatformServices = new ConsolePlatformServices();
            Global.Init(new ExampleAppOverrides());
            Global.OnFirstLoad();
        }

        /// <summary>
        /// Global.Init notifies the install without awaiting it; this waits up to three seconds for the flag.
        /// </summary>
        public static async Task<bool> InstallNotifiedAsync()
        {
            for (int i = 0; i < 30 && !Global.Settings.InstallNotified; i++)
                await Task.Delay(100);
            return Global.Settings.InstallNotified;
        }

        /// <summary>
        /// Each product of the app with whether it shows as owned, e.g. "Example Basic: owned, Example Pro: not owned".
        /// </summary>
        public static string DescribeProducts(ProductRegistrationLogic logic)
        {
            return string.Join(", ", Enumerable.Range(0, logic.ItemCount).Select(i => logic.ItemText(i) + (logic.ShowOwnedIcon(i) ? ": owned" : ": not owned")));
        }
    }

    /// <summary>
    /// This example's products, one free and one that needs a registered code, and its sign-in client id.
    /// </summary>
    public class ExampleAppOverrides : GlobalAppValueOverrides
    {
        public ExampleAppOverrides() : base(null)
        {
        }

        public override IEnumerable<Product> AppProducts { get; } = new[]
        {
            new Product("Example Basic", "例ベーシック", "com.example.sharedlibraryexample.basic", false),
            new Product("Example Pro", "例プロ", "com.example.sharedlibraryexample.pro", true)
        };

        public override string MsalClientId => "shared-library-example-client";
    }

    /// <summary>
    /// Xamarin.Forms' platform on a console: its name, the loaded assemblies and one thread that runs posted work at once.
    /// </summary>
    public class ConsolePlatformServices : IPlatformServices
    {
        public string RuntimePlatform => "Console";
        public bool IsInvokeRequired => false;
        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();
        public void BeginInvokeOnMainThread(Action action) => action();

        public OSAppTheme RequestedTheme => throw new NotSupportedException();
        public Ticker CreateTicker() => throw new NotSupportedException();
        public string GetHash(string input) => throw new NotSupportedException();
        public string GetMD5Hash(string input) => throw new NotSupportedException();
        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => throw new NotSupportedException();
        public Color GetNamedColor(string name) => throw new NotSupportedException();
        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotSupportedException();
        public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();
        public void OpenUriAction(Uri uri) => throw new NotSupportedException();
        public void StartTimer(TimeSpan interval, Func<bool> callback) => throw new NotSupportedException();
        public void QuitApplication() => throw new NotSupportedException();
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => throw new NotSupportedException();
    }

    /// <summary>
    /// Files go to the folder named by EXAMPLE_DATA, else to a new folder under the system temp for each run.
    /// </summary>
    public class ConsoleCrossFunctions : ICrossFunctions
    {
        private static readonly string filesFolder = Environment.GetEnvironmentVariable("EXAMPLE_DATA") ?? Directory.CreateTempSubdirectory("SharedLibraryExample-").FullName;

        public string GetBundleName() => ExampleApp.BundleName;

        public void GoToTopPage() => Console.WriteLine("(back to the top page)");

        public string GetLocalFilePath(string filename)
        {
            Directory.CreateDirectory(filesFolder);
            return Path.Combine(filesFolder, filename);
        }

        public CultureInfo GetDefaultCulture() => CultureInfo.CurrentCulture;

        public void SetLanguage(GlobalEnums.Language language)
        {
            CultureInfo.DefaultThreadCurrentUICulture = CultureInfo.CurrentUICulture = new CultureInfo(language == GlobalEnums.Language.Japanese ? "ja" : "en");
        }

        public void ShowMessageLong(string message) => Console.WriteLine("(message) " + message);

        public void ShowMessageShort(string message) => Console.WriteLine("(message) " + message);
    }

    /// <summary>
    /// Prints the dialogue; the console user takes the first button.
    /// </summary>
    public class ConsoleDialogue : IDialogue
    {
        public Task<GlobalEnums.DialogueResult> ShowOverAsync(string title, string message, string button1Text, string button2Text)
        {
            Console.WriteLine($"(dialogue) {title}: {message} [{button1Text}]" + (string.IsNullOrEmpty(button2Text) ? "" : $" [{button2Text}]"));
            return Task.FromResult(GlobalEnums.DialogueResult.Button1);
        }
    }

    /// <summary>
    /// Prints the product registration view: the products, their owned marks and the log-in button.
    /// </summary>
    public class ConsoleProductRegistration : IProductRegistration
    {
        public Task ShowOverAsync()
        {
            var logic = Global.ProductRegistrationLogic;
            Console.WriteLine($"(product registration) {ExampleApp.DescribeProducts(logic)} [{logic.LogoutButtonText}]");
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Prints the box's title, message and numbered options.
    /// </summary>
    public class ConsoleMultiOptionDialogueBox : IMultiOptionDialogueBox
    {
        public MultiOptionDialogueBoxLogic Logic { get; private set; }

        public void SetLogic(MultiOptionDialogueBoxLogic logic) => Logic = logic;

        public void RefreshUILocale()
        {
        }

        public Task ShowOverAsync()
        {
            Console.WriteLine($"(options) {Logic.TitleText}: {Logic.MessageText} " + string.Join(" ", Enumerable.Range(0, Logic.ItemCount).Select(i => $"[{i}] {Logic.GetOptionText(i)}")));
            return Task.CompletedTask;
        }
    }
}
