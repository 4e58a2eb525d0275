/*
 * Signs users in to Azure AD B2C through MSAL's public client and keeps the resulting token. The
 * constructor builds the client from the app's MSAL client id, with a redirect URI of "msal" plus
 * that id plus "://auth", and uses the sign-up/sign-in authority. Two fields hold the state, the
 * cached account list and the last AuthenticationResult, and IsLoggedIn needs both.
 * SilentSignInAsync reuses cached accounts, SignInAsync opens an interactive prompt, and
 * SignOutAsync removes every account.
 */
using Microsoft.AppCenter.Crashes;
using Microsoft.Identity.Client;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace SharedLibrary
{
    internal class Auth
    {
        private static readonly string apiScopeBase = "https://YOUR_TENANT.onmicrosoft.com/YOUR_API/";
        private static readonly string registerScope = apiScopeBase + "notifyapi";
        /// <summary>
        /// The same single scope is requested in both the silent and the interactive flows.
        /// </summary>
        private static readonly string[] scopes = new string[] { registerScope };

        private static readonly string tenantName = "YOUR_TENANT";
        private static readonly string tenantId = "YOUR_TENANT.onmicrosoft.com";

        private static string policySignUpSignIn = "B2C_1_SignUpSignIn";
        private static readonly string policyPasswordReset = "B2C_1_PasswordReset";

        private static readonly string authority = "https://" + tenantName + ".b2clogin.com/tfp/" + tenantId + "/" + policySignUpSignIn;
        private static readonly string passwordResetAuthority = "https://" + tenantName + ".b2clogin.com/tfp/" + tenantId + "/" + policyPasswordReset;
        private AuthenticationResult authenticationResult;
        private IEnumerable<IAccount> accounts;
        private IPublicClientApplication publicClientApplication;

        public Auth(string clientMsalID)
        {
            publicClientApplication = PublicClientApplicationBuilder.Create(clientMsalID)
                           .WithRedirectUri("msal" + clientMsalID + "://auth")
                           .WithB2CAuthority(authority)
                           .Build();
        }

        public bool IsLoggedIn
        {
            get
            {
                // True only when at least one account is known and the result holds a non-blank
                // token whose ExpiresOn is later than the local clock. Clearing accounts, as
                // SignOutAsync does, is enough to make it false.
                return accounts != null && accounts.Any() && authenticationResult != null && authenticationResult.ExpiresOn > DateTime.Now && !String.IsNullOrWhiteSpace(authenticationResult.AccessToken);
            }
        }

        /// <summary>
        /// Null until a sign-in has produced a result.
        /// </summary>
        internal string AccessToken
        { get { return authenticationResult?.AccessToken; } }

        /// <summary>
        /// Does nothing when already logged in. It asks MSAL for cached accounts only if none are
        /// known, then silently gets a token for the first account and reloads the list. Any
        /// failure, such as no usable cached token, is tracked and leaves the previous state
        /// unchanged.
        /// </summary>
        public async Task SilentSignInAsync()
        {
            if (!IsLoggedIn)
            {
                try
                {
                    if (accounts == null || !accounts.Any())
                    {
                        accounts = await publicClientApplication.GetAccountsAsync();
                    }

                    if (accounts != null && accounts.Any())
                    {
                        authenticationResult = await publicClientApplication.AcquireTokenSilent(scopes, accounts.First())
                                                                             .ExecuteAsync();

                        accounts = await publicClientApplication.GetAccountsAsync();
                    }
                }
                catch (Exception e)
                {
                    Crashes.TrackError(e);
                }
            }
        }

        /// <summary>
        /// uiParent is passed to MSAL as the parent activity or window, and the prompt runs in the
        /// system browser with account selection. MSAL errors are tracked or lead to the reset
        /// flow, while other exceptions propagate to the caller.
        /// </summary>
        internal async Task SignInAsync(object uiParent)
        {
            try
            {
                authenticationResult = await publicClientApplication.AcquireTokenInteractive(scopes)
                                                                    .WithB2CAuthority(authority)
                                                                    .WithUseEmbeddedWebView(false)
                                                                    .WithPrompt(Prompt.SelectAccount)
                                                                    .WithParentActivityOrWindow(uiParent)
                                                                    .ExecuteAsync();
            }
            catch (MsalException ex)
            {
                try
                {
                    // When the error message contains this code (the user chose to reset the
                    // password), a second interactive sign-in is run against the password-reset policy.
                    if (ex.Message.Contains("AADB2C90118"))
                    {
                        authenticationResult = await publicClientApplication.AcquireTokenInteractive(scopes)
                                                                            .WithB2CAuthority(passwordResetAuthority)
                                                                            .WithPrompt(Prompt.SelectAccount)
                                                                            .WithParentActivityOrWindow(uiParent)
                                                                            .WithUseEmbeddedWebView(false)
                                                                            .ExecuteAsync();
                    }
                    else
                    {
                        Crashes.TrackError(ex);
                    }
                }
                catch (Exception resetException)
                {
                    Crashes.TrackError(resetException);
                }
            }

            // The list is reloaded whatever the outcome. After a failed sign-in it can still hold
            // cached accounts while authenticationResult stays unchanged.
            accounts = await publicClientApplication.GetAccountsAsync();
        }

        /// <summary>
        /// Removes every cached account from MSAL and then clears the list. authenticationResult is
        /// kept, but IsLoggedIn turns false because accounts is null.
        /// </summary>
        internal async Task SignOutAsync()
        {
            accounts = await publicClientApplication.GetAccountsAsync();

            foreach (var item in accounts)
            {
                await publicClientApplication.RemoveAsync(item);
            }

            accounts = null;
        }
    }
}
