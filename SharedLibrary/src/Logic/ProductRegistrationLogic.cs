/*
 * Drives product registration: it lists the app's products, tracks which are owned, signs the user
 * in or out and redeems product codes. The constructor starts CheckLoginStateAsync at once, and
 * ShowProductRegistrationAsync awaits that task before opening the platform view. Ownership comes
 * from product URIs stored in the local database. ReCheckAnyOwnedAsync replaces them with the
 * server's list, and SignOutAsync clears them. Refresh is raised after login checks and after each
 * login or logout.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AppCenter.Crashes;
using SharedLibrary.CrossPlatformInterfaces;
using SharedLibrary.CrossPlatformViewInterfaces;
using static SharedLibrary.Data.GeneralDatabase;
using SharedLibrary.Models;
using Xamarin.Forms;

namespace SharedLibrary.Logic
{
    public class ProductRegistrationLogic
    {
        private Auth auth;
        public event EventHandler Refresh;
        /// <summary>
        /// Holds the check started by the constructor so it can be awaited later, since a
        /// constructor cannot await.
        /// </summary>
        private readonly Task checkLoginStateTask;
        public bool LoggingInOrOut;

        public int ItemCount
        {
            get { return AppProducts.Count; }
        }

        public string ItemText(int position)
        {
            Product product = AppProducts[position];
            return product.Name.GetString();
        }

        public bool ShowOwnedIcon(int position)
        {
            // A product that needs no login always shows as owned; any other product shows as
            // owned only when its URI is among the stored owned URIs.
            return !AppProducts[position].RequiresLogin || OwnedProducts.Contains(AppProducts[position]);
        }

        public bool AnyProductsOwned { get { return OwnedProducts.Any(); } }
        public string DialogueTitle { get; private set; }
        public string DialogueMessage { get; private set; }
        public bool AllowUserToCloseDialogue { get; set; } = true;
        public bool LoggedIn { get { return auth.IsLoggedIn; } }
        private bool WasLoggedOut { get; set; } = false;
        public string LogoutButtonText { get { return (!auth.IsLoggedIn) ? Resx.String.Login : Resx.String.LogoutButton; } }

        /// <summary>
        /// Builds a new list from Global.AppProducts on every access.
        /// </summary>
        private System.Collections.Generic.List<Product> AppProducts => Global.AppProducts.ToList();

        private System.Collections.Generic.IEnumerable<string> StoredOwnedProductsUris => LocalDatabase.OwnedProductUris();

        private System.Collections.Generic.IEnumerable<Product> OwnedProducts
        {
            get
            {
                // Same rule as ShowOwnedIcon. StoredOwnedProductsUris queries the database again
                // for each product checked.
                return AppProducts.Where(product => (!product.RequiresLogin || StoredOwnedProductsUris.Contains(product.ProductUri)));
            }
        }

        public ProductRegistrationLogic(string clientMsalID)
        {
            auth = new Auth(clientMsalID);
            checkLoginStateTask = CheckLoginStateAsync();
        }



        /// <summary>
        /// A null list from the server leaves storage untouched and returns false. Any exception is
        /// reported to App Center Crashes and also returns false. Products that need no login count
        /// as owned, so the result can be true even when the server list is empty.
        /// </summary>
        public async Task<bool> ReCheckAnyOwnedAsync()
        {
            try
            {
                var productUris = await ApiConnection.GetUserOwnedProductsAsync();
                if (productUris != null)
                {
                    // Clearing before adding makes the stored set match the server's list exactly,
                    // which drops products that are no longer owned.
                    LocalDatabase.RemoveAllOwnedProductUri();
                    LocalDatabase.AddOwnedProductUri(productUris);
                    return OwnedProducts.Any();
                }
                return false;
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
                return false;
            }
        }

        /// <summary>
        /// Tries a silent sign-in when not logged in. Only when that leaves the user logged in and
        /// InstallNotified is set does it notify the server and re-sync ownership.
        /// </summary>
        public async Task<bool> CheckLoginAsync()
        {
            if (!auth.IsLoggedIn)
                await auth.SilentSignInAsync();

            if (auth.IsLoggedIn && Global.Settings.InstallNotified)
            {
                await ApiConnection.NotifyLoginAsync(auth.AccessToken);
                await ReCheckAnyOwnedAsync();
            }

            Refresh?.Invoke(this, EventArgs.Empty);
            return auth.IsLoggedIn;
        }

        /// <summary>
        /// Logout clears owned data and then re-syncs. Login goes through CheckLoginAsync, which
        /// raises Refresh once before this method raises it again.
        /// </summary>
        public async Task OnLoginLogoutPressedAsync(object parentui)
        {
            LoggingInOrOut = true;
            if (auth.IsLoggedIn)
            {
                await SignOutAsync();
                await ReCheckAnyOwnedAsync();
            }
            else
            {
                await auth.SignInAsync(parentui);
                await CheckLoginAsync();
            }
            LoggingInOrOut = false;

            Refresh?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// After the login check, asks the server whether this install must be signed out. If so,
        /// it signs out and shows a dialogue with a single Ok button.
        /// </summary>
        public async Task CheckLoginStateAsync()
        {
            await CheckLoginAsync();
            if (await ApiConnection.CheckInstallShouldBeLoggedOutAsync())
            {
                await SignOutAsync();
                await DependencyService.Get<IDialogue>().ShowOverAsync(Resx.String.MaxDevicesLoggedin, Resx.String.YouHaveBeenLoggedoutPleaseLogIn, Resx.String.Ok, string.Empty);
            }
        }

        /// <summary>
        /// Sets WasLoggedOut last. ShowProductRegistrationAsync reads that flag after its view
        /// closes.
        /// </summary>
        public async Task SignOutAsync()
        {
            await auth.SignOutAsync();
            LocalDatabase.RemoveAllOwnedProductUri();
            await ApiConnection.NotifyLogOutAsync();
            WasLoggedOut = true;
        }

        /// <summary>
        /// Re-syncs ownership whatever the result. The title starts as the failure text and is
        /// emptied only on Success, which is also the only case that returns true.
        /// </summary>
        public async Task<bool> RegisterCodeAsync(string code)
        {
            var result = await ApiConnection.RegisterProductCodeAsync(code, AppProducts);
            await ReCheckAnyOwnedAsync();

            DialogueMessage = string.Empty;
            DialogueTitle = Resx.String.Failure;
            switch (result)
            {
                case ApiConnection.Results.Success:
                    DialogueTitle = string.Empty;
                    DialogueMessage = (auth.IsLoggedIn) ? Resx.String.ProductRegistration_Success : Resx.String.ProductRegistration_Success_LoginExplanation;
                    return true;
                case ApiConnection.Results.WrongApp:
                    DialogueMessage = Resx.String.ProductRegistration_WrongProduct;
                    return false;
                case ApiConnection.Results.CodeInvalid:
                    DialogueMessage = Resx.String.ProductRegistration_CodeInvalid;
                    return false;
                case ApiConnection.Results.CodeFullyUsed:
                    DialogueMessage = (auth.IsLoggedIn) ? Resx.String.ProductRegistration_CodeFullyUsed : Resx.String.ProductRegistration_CodeFullyUsedNotLoggedIn;
                    return false;
                case ApiConnection.Results.ProductAlreadyOwned:
                    DialogueMessage = Resx.String.ProductRegistration_ProductAlreadyOwned;
                    return false;
                case ApiConnection.Results.AuthFailed:
                    DialogueMessage = Resx.String.ProductRegistration_AuthFailed;
                    return false;
                default:
                    DialogueMessage = Resx.String.ProductRegistration_OtherError;
                    return false;
            }
        }

        public static async Task<bool> CheckConnectionToServerAsync() => await ApiConnection.ConnectionToServerNotBlockedAsync();

        /// <summary>
        /// Returns to the top page if any sign-out happened during this object's life, and not only
        /// while the view was open.
        /// </summary>
        public async Task ShowProductRegistrationAsync()
        {
            await checkLoginStateTask;
            await DependencyService.Get<IProductRegistration>(DependencyFetchTarget.NewInstance).ShowOverAsync();

            if (WasLoggedOut)
            {
                CommonFunctions.GoToTopPage();
            }

            Global.Settings.RefreshLanguage();
        }
    }
}
