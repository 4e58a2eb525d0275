// Stand-in for the Azure AD B2C sign-in service behind Microsoft.Identity.Client, which cannot be reached here: it signs in the account SIGNIN_ACCOUNT.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace Microsoft.Identity.Client
{
    public interface IAccount
    {
    }

    public enum Prompt
    {
        SelectAccount
    }

    public class MsalException : Exception
    {
        /// <summary>
        /// The exception message here joins the error code and the message with a colon, whereas in
        /// MSAL the message is the given error message alone.
        /// </summary>
        public MsalException(string errorCode, string errorMessage) : base(errorCode + ": " + errorMessage)
        {
        }
    }

    public class MsalClientException : MsalException
    {
        public MsalClientException(string errorCode, string errorMessage) : base(errorCode, errorMessage)
        {
        }
    }

    /// <summary>
    /// An error answered by the sign-in service.
    /// </summary>
    public class MsalServiceException : MsalException
    {
        public MsalServiceException(string errorCode, string errorMessage) : base(errorCode, errorMessage)
        {
        }
    }

    public class AuthenticationResult
    {
        public string AccessToken { get; }
        public DateTimeOffset ExpiresOn { get; }

        /// <summary>
        /// An unsigned JWT naming the account, valid for an hour.
        /// </summary>
        internal AuthenticationResult(string username)
        {
            ExpiresOn = DateTimeOffset.UtcNow.AddHours(1);
            AccessToken = Base64Url("{\"alg\":\"none\",\"typ\":\"JWT\"}") + "." + Base64Url("{\"sub\":\"" + username + "\",\"exp\":" + ExpiresOn.ToUnixTimeSeconds() + "}") + ".";
        }

        private static string Base64Url(string text)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(text)).TrimEnd('=').Replace('+', '-').Replace('/', '_');
        }
    }

    public class PublicClientApplicationBuilder
    {
        private readonly string clientId;

        private PublicClientApplicationBuilder(string clientId)
        {
            this.clientId = clientId;
        }

        public static PublicClientApplicationBuilder Create(string clientId)
        {
            return new PublicClientApplicationBuilder(clientId);
        }

        public PublicClientApplicationBuilder WithRedirectUri(string redirectUri)
        {
            // The redirect URI is ignored in this stub, whereas MSAL uses it to receive the answer
            // of an interactive sign-in.
            return this;
        }

        public PublicClientApplicationBuilder WithB2CAuthority(string authorityUri)
        {
            // The builder's B2C authority is ignored here, whereas MSAL uses it for every token
            // request. Only an authority passed to the interactive call changes what this stub
            // does.
            return this;
        }

        public IPublicClientApplication Build()
        {
            return new PublicClientApplication(clientId);
        }
    }

    public interface IPublicClientApplication
    {
        Task<IEnumerable<IAccount>> GetAccountsAsync();
        AcquireTokenSilentParameterBuilder AcquireTokenSilent(IEnumerable<string> scopes, IAccount account);
        AcquireTokenInteractiveParameterBuilder AcquireTokenInteractive(IEnumerable<string> scopes);
        Task RemoveAsync(IAccount account);
    }

    public class AcquireTokenSilentParameterBuilder
    {
        private readonly Func<AuthenticationResult> acquire;

        internal AcquireTokenSilentParameterBuilder(Func<AuthenticationResult> acquire)
        {
            this.acquire = acquire;
        }

        public Task<AuthenticationResult> ExecuteAsync()
        {
            return Task.Run(acquire);
        }
    }

    public class AcquireTokenInteractiveParameterBuilder
    {
        private readonly Func<string, AuthenticationResult> acquire;
        private string authority;

        internal AcquireTokenInteractiveParameterBuilder(Func<string, AuthenticationResult> acquire)
        {
            this.acquire = acquire;
        }

        public AcquireTokenInteractiveParameterBuilder WithB2CAuthority(string authorityUri)
        {
            authority = authorityUri;
            return this;
        }

        /// <summary>
        /// These three ignore their arguments in this stub, whereas in MSAL they shape the
        /// interactive sign-in window.
        /// </summary>
        public AcquireTokenInteractiveParameterBuilder WithUseEmbeddedWebView(bool useEmbeddedWebView) => this;
        public AcquireTokenInteractiveParameterBuilder WithPrompt(Prompt prompt) => this;
        public AcquireTokenInteractiveParameterBuilder WithParentActivityOrWindow(object parent) => this;

        public Task<AuthenticationResult> ExecuteAsync()
        {
            return Task.Run(() => acquire(authority));
        }
    }

    /// <summary>
    /// Signed-in accounts are kept in memory per client id for the life of the process.
    /// </summary>
    internal class PublicClientApplication : IPublicClientApplication
    {
        private static readonly Dictionary<string, List<Account>> cache = new Dictionary<string, List<Account>>();
        private readonly List<Account> accounts;

        internal PublicClientApplication(string clientId)
        {
            lock (cache)
            {
                if (!cache.TryGetValue(clientId, out accounts))
                {
                    accounts = new List<Account>();
                    cache[clientId] = accounts;
                }
            }
        }

        public Task<IEnumerable<IAccount>> GetAccountsAsync()
        {
            lock (cache)
            {
                return Task.FromResult<IEnumerable<IAccount>>(accounts.ToList());
            }
        }

        public AcquireTokenSilentParameterBuilder AcquireTokenSilent(IEnumerable<string> scopes, IAccount account)
        {
            return new AcquireTokenSilentParameterBuilder(() =>
            {
                lock (cache)
                {
                    if (!accounts.Contains(account))
                    {
                        // An account missing from the cache gives MsalClientException here,
                        // whereas MSAL reports a null account as MsalUiRequiredException with code
                        // user_null.
                        throw new MsalClientException("user_null", "No account in the cache; sign in interactively.");
                    }
                }
                return new AuthenticationResult(((Account)account).Username);
            });
        }

        /// <summary>
        /// The user picks the account named by SIGNIN_ACCOUNT, default user@example.com. With SIGNIN_FORGOT_PASSWORD set,
        /// the user takes the forgotten-password link, which the service answers with error AADB2C90118; only a
        /// password-reset authority then signs the user in.
        /// </summary>
        public AcquireTokenInteractiveParameterBuilder AcquireTokenInteractive(IEnumerable<string> scopes)
        {
            return new AcquireTokenInteractiveParameterBuilder(authority =>
            {
                if (Environment.GetEnvironmentVariable("SIGNIN_FORGOT_PASSWORD") != null && authority?.Contains("PasswordReset") != true)
                {
                    throw new MsalServiceException("access_denied", "AADB2C90118: The user has forgotten their password.");
                }
                string username = Environment.GetEnvironmentVariable("SIGNIN_ACCOUNT");
                if (string.IsNullOrWhiteSpace(username))
                {
                    username = "user@example.com";
                }
                lock (cache)
                {
                    if (!accounts.Any(a => a.Username == username))
                    {
                        accounts.Add(new Account(username));
                    }
                }
                return new AuthenticationResult(username);
            });
        }

        public Task RemoveAsync(IAccount account)
        {
            lock (cache)
            {
                accounts.Remove((Account)account);
            }
            return Task.CompletedTask;
        }
    }

    internal class Account : IAccount
    {
        internal string Username { get; }

        internal Account(string username)
        {
            Username = username;
        }
    }
}
