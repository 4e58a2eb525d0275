/*
 * Tests the shared library's product registration and sign-in logic against a real products server
 * process, with the library started the way the example app starts it. ProductsFixture picks a
 * free loopback port, points PRODUCTS_API_URL there and EXAMPLE_DATA at a new folder, then starts
 * the server and ExampleApp. It can stop and restart the server, make a new install and capture
 * console output. Every test in the "Products" collection shares that one fixture and the
 * library's static state, so most begin with SignedOutNewInstallAsync. Sign-in goes through the
 * sign-in stub, steered by SIGNIN_ACCOUNT and SIGNIN_FORGOT_PASSWORD.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading.Tasks;
using SharedLibrary;
using SharedLibrary.Logic;
using SharedLibraryExample;
using Xunit;
using static SharedLibrary.Resx.String;

namespace PracticalWorkplaceEnglishWriting.Tests.Products
{
    /// <summary>
    /// Starts the products server stand-in on a free loopback port (one signed-in install allowed per account) and the
    /// library as the example does, with its files in a new folder. The library's state is static, so its tests share this.
    /// </summary>
    public class ProductsFixture : IDisposable
    {
        private readonly int port;
        private Process server;

        public ProductsFixture()
        {
            // Port 0 lets the operating system pick a free port. The listener is stopped so that
            // the server can bind the same port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            // Environment variables set here are inherited by the processes started later,
            // including the app that Phone runs in TheAppOnThePhoneNotifiesItsInstallAtStart.
            Environment.SetEnvironmentVariable("PRODUCTS_API_URL", $"http://127.0.0.1:{port}/api/products/");
            Environment.SetEnvironmentVariable("EXAMPLE_DATA", Directory.CreateTempSubdirectory("ProductsTests-").FullName);
            StartServer();
            ExampleApp.Start();
        }

        public ProductRegistrationLogic Logic => Global.ProductRegistrationLogic;

        private void StartServer()
        {
            var start = new ProcessStartInfo("dotnet", $"\"{Path.Combine(AppContext.BaseDirectory, "ProductsServer.dll")}\" --urls http://127.0.0.1:{port}")
            { RedirectStandardOutput = true, RedirectStandardError = true };
            // With one install allowed per account, signing in on a second install pushes the
            // first past the limit.
            start.Environment["MaxInstallsPerAccount"] = "1";
            start.Environment["Logging__LogLevel__Default"] = "Warning";
            server = Process.Start(start);
            // Reading both redirected streams keeps the server from blocking on full pipes.
            server.BeginOutputReadLine();
            server.BeginErrorReadLine();

            using var client = new HttpClient();
            // Polls up to 100 times, 100 ms apart, about ten seconds in all. Wait wraps a failed
            // request in AggregateException.
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    client.GetStringAsync($"http://127.0.0.1:{port}/api/products/testConnection").Wait();
                    return;
                }
                catch (AggregateException)
                {
                    System.Threading.Thread.Sleep(100);
                }
            }
            throw new TimeoutException("The products server did not start.");
        }

        private void StopServer()
        {
            // The server's knowledge of installs is lost with the process, which is why a
            // restarted server knows no install.
            server.Kill();
            server.WaitForExit();
        }

        /// <summary>
        /// Runs the action with the server stopped, then starts a new one, which knows no install.
        /// </summary>
        public async Task WithoutServerAsync(Func<Task> action)
        {
            StopServer();
            try
            {
                await action();
            }
            finally
            {
                // The restart runs even if the action throws, so later tests still have a server.
                StartServer();
            }
        }

        /// <summary>
        /// Makes this a new install and lets Global.Init notify it.
        /// </summary>
        public async Task NewInstallAsync()
        {
            // A new id with InstallNotified false makes Init notify again, and the assertion waits
            // for the server to accept it.
            Global.Settings.InstallId = Guid.NewGuid();
            Global.Settings.InstallNotified = false;
            Global.Init(Global.GlobalAppValueOverrides);
            Assert.True(await ExampleApp.InstallNotifiedAsync());
        }

        public async Task SignedOutNewInstallAsync()
        {
            // Signs out first so that the new install starts without a session.
            if (Logic.LoggedIn)
                await Logic.SignOutAsync();
            await NewInstallAsync();
        }

        /// <summary>
        /// What the example's platform pieces print while the action runs.
        /// </summary>
        public async Task<string> OutputOfAsync(Func<Task> action)
        {
            var output = new StringWriter();
            var console = Console.Out;
            // Console output is captured only for the action and restored in finally.
            Console.SetOut(output);
            try
            {
                await action();
            }
            finally
            {
                Console.SetOut(console);
            }
            return output.ToString();
        }

        public void Dispose() => StopServer();
    }

    /// <summary>
    /// xUnit creates one ProductsFixture for every class in this collection and does not run those
    /// tests in parallel.
    /// </summary>
    [CollectionDefinition("Products")]
    public class ProductsCollection : ICollectionFixture<ProductsFixture>
    {
    }

    [Collection("Products")]
    public class ProductRegistrationTests
    {
        private readonly ProductsFixture fixture;
        private ProductRegistrationLogic Logic => fixture.Logic;

        public ProductRegistrationTests(ProductsFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public async Task RegisteringACodeOwnsTheProductOnThisInstall()
        {
            await fixture.SignedOutNewInstallAsync();
            Assert.False(Logic.ShowOwnedIcon(1));

            Assert.True(await Logic.RegisterCodeAsync("PRO-1000"));

            // Registering while signed out succeeds with an empty title and a message asking the
            // user to log in.
            Assert.Equal(("", ProductRegistration_Success_LoginExplanation), (Logic.DialogueTitle, Logic.DialogueMessage));
            // The two items are Example Basic and Example Pro.
            Assert.Equal((2, "Example Pro", true), (Logic.ItemCount, Logic.ItemText(1), Logic.ShowOwnedIcon(1)));
        }

        [Theory]
        [InlineData("NOT-A-CODE", "", nameof(ProductRegistration_CodeInvalid))]
        [InlineData("PRO-ONCE", "used before", nameof(ProductRegistration_CodeFullyUsedNotLoggedIn))]
        [InlineData("PRO-1000", "used before", nameof(ProductRegistration_ProductAlreadyOwned))]
        [InlineData("OTHER-1000", "", nameof(ProductRegistration_WrongProduct))]
        [InlineData("PRO-1000", "unknown install", nameof(ProductRegistration_AuthFailed))]
        [InlineData("PRO-1000", "no server", nameof(ProductRegistration_OtherError))]
        public async Task RegisterCodeAsyncGivesEachRefusalItsMessage(string code, string situation, string message)
        {
            await fixture.SignedOutNewInstallAsync();
            // The first registration uses up the code or gives the product, so the second is
            // refused.
            if (situation == "used before")
                await Logic.RegisterCodeAsync(code);
            if (situation == "unknown install")
                Global.Settings.InstallId = Guid.NewGuid();

            bool registered = true;
            if (situation == "no server")
                await fixture.WithoutServerAsync(async () => registered = await Logic.RegisterCodeAsync(code));
            else
                registered = await Logic.RegisterCodeAsync(code);

            Assert.False(registered);
            // The expected message is looked up by its resource name, so it follows the current
            // culture.
            Assert.Equal((Failure, ResourceManager.GetString(message)), (Logic.DialogueTitle, Logic.DialogueMessage));
        }

        [Fact]
        public async Task SignInBringsTheAccountsProductsAndSignOutClearsThem()
        {
            // The stub signs in this account when an interactive sign-in runs.
            Environment.SetEnvironmentVariable("SIGNIN_ACCOUNT", "owner@example.com");
            await fixture.SignedOutNewInstallAsync();

            // Signed out, the button signs in. Signed in, it signs out.
            await Logic.OnLoginLogoutPressedAsync(null);
            Assert.Equal((true, LogoutButton), (Logic.LoggedIn, Logic.LogoutButtonText));
            Assert.True(await Logic.RegisterCodeAsync("PRO-1000"));
            Assert.Equal(ProductRegistration_Success, Logic.DialogueMessage);

            await Logic.OnLoginLogoutPressedAsync(null);
            Assert.Equal((false, Login, false), (Logic.LoggedIn, Logic.LogoutButtonText, Logic.ShowOwnedIcon(1)));

            // Signing in on a new install to the same account brings the product back, so
            // ownership follows the account.
            await fixture.NewInstallAsync();
            await Logic.OnLoginLogoutPressedAsync(null);
            Assert.True(Logic.ShowOwnedIcon(1));
            await Logic.OnLoginLogoutPressedAsync(null);
        }

        [Fact]
        public async Task SignInAfterTheForgottenPasswordLinkRunsThePasswordReset()
        {
            Environment.SetEnvironmentVariable("SIGNIN_ACCOUNT", "reset@example.com");
            await fixture.SignedOutNewInstallAsync();
            // Set after the reset install, so only the sign-in sees it. The stub refuses with
            // AADB2C90118 unless the authority contains "PasswordReset", so LoggedIn being true
            // shows the logic retried with a password-reset authority.
            Environment.SetEnvironmentVariable("SIGNIN_FORGOT_PASSWORD", "1");
            try
            {
                await Logic.OnLoginLogoutPressedAsync(null);
            }
            finally
            {
                // Cleared even on failure, so later sign-ins take the normal path.
                Environment.SetEnvironmentVariable("SIGNIN_FORGOT_PASSWORD", null);
            }

            Assert.True(Logic.LoggedIn);
            await Logic.OnLoginLogoutPressedAsync(null);
        }

        [Fact]
        public async Task CheckLoginStateAsyncSignsOutAnInstallPushedPastTheMaximumDevices()
        {
            Environment.SetEnvironmentVariable("SIGNIN_ACCOUNT", "max@example.com");
            await fixture.SignedOutNewInstallAsync();
            var first = Global.Settings.InstallId;
            await Logic.OnLoginLogoutPressedAsync(null);

            // With one install per account, checking from the new install keeps the sign-in and
            // leaves the first install over the limit.
            await fixture.NewInstallAsync();
            await Logic.CheckLoginStateAsync();
            Assert.True(Logic.LoggedIn);

            Global.Settings.InstallId = first;
            // Back on the first id, the check signs out and prints the maximum-devices message.
            string shown = await fixture.OutputOfAsync(Logic.CheckLoginStateAsync);
            Assert.False(Logic.LoggedIn);
            Assert.Contains(MaxDevicesLoggedin, shown);
        }

        [Fact]
        public async Task ConnectionCheckIsTrueOnlyWithTheServer()
        {
            Assert.True(await ProductRegistrationLogic.CheckConnectionToServerAsync());
            // Stopping the server turns the same static check false.
            await fixture.WithoutServerAsync(async () => Assert.False(await ProductRegistrationLogic.CheckConnectionToServerAsync()));
        }

        [Fact]
        public async Task RegistrationViewIsShownAndGoesToTheTopPageAfterALogOut()
        {
            await fixture.SignedOutNewInstallAsync();
            // A separate logic instance shows the registration view through the example's console
            // output.
            var logic = new ProductRegistrationLogic(Global.MsalClientId);

            string shown = await fixture.OutputOfAsync(logic.ShowProductRegistrationAsync);
            Assert.Contains("(product registration) Example Basic: owned, Example Pro: not owned [Log in]", shown);
            Assert.DoesNotContain("top page", shown);

            await logic.SignOutAsync();
            Assert.Contains("top page", await fixture.OutputOfAsync(logic.ShowProductRegistrationAsync));
        }

        [Fact]
        public void CreateDialogueBoxHandsANewBoxItsLogic()
        {
            var box = MultiOptionDialogueBoxLogic.CreateDialogueBox("Tone", "Pick one", "Polite", "Direct");

            Assert.IsType<ConsoleMultiOptionDialogueBox>(box);
            Assert.Equal(("Tone", "Pick one", 2, "Direct", -1), (box.Logic.TitleText, box.Logic.MessageText, box.Logic.ItemCount, box.Logic.GetOptionText(1), box.Logic.SelectedOption));
            // Each call builds a new box.
            Assert.NotSame(box, MultiOptionDialogueBoxLogic.CreateDialogueBox("Tone", "Pick one"));
        }

        [Fact]
        public void TheAppOnThePhoneNotifiesItsInstallAtStart()
        {
            var data = Device.Phone.NewDataFolder();
            // The app inherits PRODUCTS_API_URL from the fixture, so Phone leaves it alone and the
            // app notifies this collection's server. The "screen" command only prints the start
            // screen.
            Device.Phone.RunOn(data, "screen");

            // The app's database file is read directly to see the stored flag.
            Assert.True(new SharedLibrary.Data.GeneralDatabase(Path.Combine(data, "GeneralDatabase.db3")).GetSettings().InstallNotified);
        }

        [Fact]
        public async Task NotifyInstallAsyncMarksTheInstallNotifiedOnlyOnceTheServerAgreed()
        {
            Global.Settings.InstallId = Guid.NewGuid();
            Global.Settings.InstallNotified = false;
            await fixture.WithoutServerAsync(async () =>
            {
                Global.Init(Global.GlobalAppValueOverrides);
                // With no server, the notification fails and the flag stays false.
                Assert.False(await ExampleApp.InstallNotifiedAsync());
            });

            Global.Init(Global.GlobalAppValueOverrides);
            Assert.True(await ExampleApp.InstallNotifiedAsync());

            // Once notified, a later start does not notify again, so the server never learns a changed id.
            Global.Settings.InstallId = Guid.NewGuid();
            Global.Init(Global.GlobalAppValueOverrides);
            // Waits so that a notification, had Init started one, would have reached the server
            // before the code is registered.
            await Task.Delay(300);
            Assert.False(await Logic.RegisterCodeAsync("PRO-1000"));
        }
    }
}
