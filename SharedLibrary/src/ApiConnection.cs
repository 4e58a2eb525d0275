/*
 * Calls a products web API with HTTPS GET requests to report the install, login and logout, ask
 * whether the install should be logged out, register a product key, list owned products and test
 * whether the server can be reached. Each URL is a string.Format template built on one base
 * endpoint, and the install id from Global.Settings identifies the device in most calls. Requests
 * go through two private helpers that create a fresh HttpClient with a 3-second timeout, and one
 * of them adds a bearer token. Most bodies are read as plain text, where a case-insensitive "true"
 * means yes, and exceptions are reported to AppCenter Crashes and turned into false, OtherError or
 * null. NotifyInstallAsync sets Settings.InstallNotified, and that flag gates the logout and
 * logout-check calls.
 */
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace SharedLibrary
{
    internal static class ApiConnection
    {
        private static readonly string apiEndpointProtocol = "https://";
        private static readonly string apiEndpointUrl = "products-api.example/api/products/";

        /// <summary>
        /// The environment variable is read once, when the class is first used. The query names
        /// below are appended with no separator, so an override must end with "/" as the built-in
        /// default does.
        /// </summary>
        private static readonly string apiEndpoint = Environment.GetEnvironmentVariable("PRODUCTS_API_URL") ?? apiEndpointProtocol + apiEndpointUrl;

        /// <summary>
        /// Each {0} placeholder takes the install id Guid, which string.Format writes in its
        /// default hyphenated form.
        /// </summary>
        private static readonly string apiNotifyLoginQuery = apiEndpoint + "NotifyLogin?installId={0}";
        private static readonly string apiNotifyLogOutQuery = apiEndpoint + "NotifyLogOut?installId={0}";
        /// <summary>
        /// {1} is the bundle name and {2} is the Xamarin.Forms runtime platform string, both filled
        /// in by NotifyInstallAsync.
        /// </summary>
        private static readonly string apiNotifyInstall = apiEndpoint + "NotifyInstall?installId={0}&bundleUri={1}&deviceOS={2}";
        private static readonly string apiCheckInstallShouldBeLoggedOut = apiEndpoint + "CheckInstallShouldBeLoggedOut?installId={0}";
        /// <summary>
        /// The product key comes first and the install id second, which is the reverse of the other
        /// templates' order.
        /// </summary>
        private static readonly string apiRegisterProductQuery = apiEndpoint + "RegisterProductCodeForInstall?productKey={0}&installId={1}";

        private static readonly string apiGetProductsForInstallQuery = apiEndpoint + "GetProductsForInstall?installId={0}";


        private static readonly string apiTestConnectionQuery = apiEndpoint + "testConnection";

        

        /// <summary>
        /// Sends the login notice with the caller's access token as a bearer header. The result is
        /// true only for a success status whose body is "true" in any letter case, and any
        /// exception yields false.
        /// </summary>
        internal static async Task<bool> NotifyLoginAsync(string accessToken)
        {
            try
            {
                Guid id = Global.Settings.InstallId;

                using HttpResponseMessage response = await GetHttpRequestMessageResponseWithAuthCheckAsync(string.Format(apiNotifyLoginQuery, id), accessToken);

                string responseString = await response.Content.ReadAsStringAsync();
                // ToLower does not trim, so a body of "True" passes but "true" followed by a
                // newline does not.
                return response.IsSuccessStatusCode && responseString.ToLower() == "true";
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
                return false; //login failed
            }
        }
        /// <summary>
        /// Runs only once the install has been reported (InstallNotified). Callers get no result,
        /// and any error is tracked and swallowed.
        /// </summary>
        public static async Task NotifyLogOutAsync()
        {
            if (Global.Settings.InstallNotified)
            {
                try
                {
                    Guid id = Global.Settings.InstallId;

                    using HttpResponseMessage response = await GetHttpRequestMessageResponseAsync(string.Format(apiNotifyLogOutQuery, id));

                    if (response.IsSuccessStatusCode)
                    {
                        string responseString = await response.Content.ReadAsStringAsync();
                        var logOutNotified = responseString.ToLower() == "true";
                    }
                }
                catch (Exception ex)
                {
                    Crashes.TrackError(ex);
                }
            }
        }

        /// <summary>
        /// Keeps reporting the install until the server confirms it. InstallNotified is set and
        /// saved only when the reply is "true", so a failed, timed-out or non-"true" reply leaves
        /// the flag false and the next call tries again.
        /// </summary>
        internal static async Task NotifyInstallAsync()
        {
            if (!Global.Settings.InstallNotified)
            {
                try
                {
                    Guid id = Global.Settings.InstallId;
                    string bundleId = CommonFunctions.GetBundleName();
                    string os = Xamarin.Forms.Device.RuntimePlatform;

                    using HttpResponseMessage response = await GetHttpRequestMessageResponseAsync(string.Format(apiNotifyInstall, id, bundleId, os));

                    if (response.IsSuccessStatusCode)
                    {
                        string responseString = await response.Content.ReadAsStringAsync();
                        var installNotified = responseString.ToLower() == "true";

                        if (installNotified)
                        {
                            // This flag also enables NotifyLogOutAsync and
                            // CheckInstallShouldBeLoggedOutAsync, which do nothing until it is
                            // true.
                            Global.Settings.InstallNotified = true;
                            Global.Settings.Save();
                        }
                    }
                }
                catch (Exception ex)
                {
                    Crashes.TrackError(ex);
                }
            }
        }

        /// <summary>
        /// Returns true only when the install has been reported and the server replies "true".
        /// Every other outcome returns false, errors included.
        /// </summary>
        internal static async Task<bool> CheckInstallShouldBeLoggedOutAsync()
        {
            if (Global.Settings.InstallNotified)
            {
                try
                {
                    Guid id = Global.Settings.InstallId;

                    using HttpResponseMessage response = await GetHttpRequestMessageResponseAsync(string.Format(apiCheckInstallShouldBeLoggedOut, id));

                    if (response.IsSuccessStatusCode)
                    {
                        string responseString = await response.Content.ReadAsStringAsync();
                        var logOut = responseString.ToLower() == "true";

                        if (logOut)
                            return logOut;
                    }
                }
                catch (Exception ex)
                {
                    Crashes.TrackError(ex);
                }
            }

            return false;
        }

        /// <summary>
        /// Registers productKey for this install. On a success status the body is a product URI
        /// that must match one of appProducts, ignoring case; otherwise the key belongs to another
        /// app. A 400 body carries an error code, 403 means AuthFailed, and any other status or
        /// exception gives OtherError.
        /// </summary>
        internal static async Task<Results> RegisterProductCodeAsync(string productKey, List<Models.Product> appProducts)
        {
            try
            {
                using HttpResponseMessage responseJson = await GetHttpRequestMessageResponseAsync(string.Format(apiRegisterProductQuery, productKey, Global.Settings.InstallId.ToString()));

                if (responseJson.IsSuccessStatusCode)
                {
                    var responseString = await responseJson.Content.ReadAsStringAsync();

                    // For example, a body of "ABC" matches a product whose ProductUri is "abc". A
                    // null ProductUri reached before a match throws here, and the catch turns that
                    // into OtherError.
                    if (appProducts.Any(product => product.ProductUri.ToLower() == responseString.ToLower()))
                    {
                        return Results.Success;
                    }
                    else
                    {
                        return Results.WrongApp;
                    }
                }
                else
                {
                    if (responseJson.StatusCode == System.Net.HttpStatusCode.BadRequest)
                    {
                        var errorCode = await responseJson.Content.ReadAsStringAsync();

                        // Codes are compared exactly, so case matters. "OtherError" and any
                        // unknown code fall through to the OtherError return below.
                        switch (errorCode)
                        {
                            case "OtherError":
                                break;
                            case "InvalidKey":
                                return Results.CodeInvalid;
                            case "KeyFullyUsed":
                                return Results.CodeFullyUsed;
                            case "ProductAlreadyOwned":
                                return Results.ProductAlreadyOwned;
                            case "WrongApp":
                                return Results.WrongApp;
                            default:
                                break;
                        }

                        return Results.OtherError;
                    }
                    else if (responseJson.StatusCode == System.Net.HttpStatusCode.Forbidden)
                    {
                        return Results.AuthFailed;
                    }

                    return Results.OtherError;
                }
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
                return Results.OtherError;
            }
        }

        /// <summary>
        /// Returns the ProductUri of each product the server lists for this install, parsing the
        /// body as a JSON array of ServerProductModel. Any exception gives null.
        /// </summary>
        internal static async Task<IEnumerable<string>> GetUserOwnedProductsAsync()
        {
            try
            {
                string id = Global.Settings.InstallId.ToString();

                using HttpResponseMessage responseJson = await GetHttpRequestMessageResponseAsync(string.Format(apiGetProductsForInstallQuery, id));
                // A body of "null" deserializes to null, so Select throws, and the catch turns
                // that into a null result.
                var products = JsonConvert.DeserializeObject<IEnumerable<Models.ServerProductModel>>(await responseJson.Content.ReadAsStringAsync());

                // Select is lazy, so the ProductUri values are read when the caller enumerates the
                // result, after this try block has finished.
                return products.Select(product => product.ProductUri);
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
                return null;
            }
        }

        /// <summary>
        /// Returns true only when the test endpoint's body is "true" in any case, whatever the
        /// status code. This request uses its own client without the 3-second timeout, so
        /// HttpClient's default timeout applies, and any exception gives false.
        /// </summary>
        public static async Task<bool> ConnectionToServerNotBlockedAsync()
        {
            try
            {
                using HttpClient client = new HttpClient();

                var request = new HttpRequestMessage(HttpMethod.Get, apiTestConnectionQuery);
                using HttpResponseMessage responseJson = await client.SendAsync(request);
                var responseString = await responseJson.Content.ReadAsStringAsync();

                if (responseString.ToLower() == "true")
                {
                    return true;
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
        /// Creates and disposes a client on each call. A request longer than 3000 ms throws
        /// TaskCanceledException, which each caller catches. SendAsync buffers the whole body by
        /// default, so callers can still read the content after this client is disposed; they
        /// dispose the response themselves.
        /// </summary>
        private static async Task<HttpResponseMessage> GetHttpRequestMessageResponseAsync(string url)
        {
            using HttpClient client = new HttpClient();
            client.Timeout = TimeSpan.FromMilliseconds(3000);

            var request = new HttpRequestMessage(HttpMethod.Get, url);
            return await client.SendAsync(request);
        }

        /// <summary>
        /// Works like the helper above but also sends an Authorization header of the form "Bearer
        /// &lt;token&gt;". Only NotifyLoginAsync uses it.
        /// </summary>
        private static async Task<HttpResponseMessage> GetHttpRequestMessageResponseWithAuthCheckAsync(string url, string accessToken)
        {
            using HttpClient client = new HttpClient();
            client.Timeout = TimeSpan.FromMilliseconds(3000);

            var request = new HttpRequestMessage(HttpMethod.Get, url);
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);

            return await client.SendAsync(request);
        }

        /// <summary>
        /// RegisterProductCodeAsync returns Success, WrongApp, CodeInvalid, CodeFullyUsed,
        /// ProductAlreadyOwned, AuthFailed or OtherError from this set.
        /// </summary>
        public enum Results
        {
            ProductNotOwned,
            ProductAlreadyOwned,
            CodeInvalid,
            AuthFailed,
            OtherError,
            ConnectionSucessfulButDidNotWork,
            NotLoggedIn,
            Success,
            CodeFullyUsed,
            WrongApp
        }
    }
}
