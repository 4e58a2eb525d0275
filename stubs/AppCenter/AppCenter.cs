// Stand-in for the App Center SDK (Microsoft.AppCenter), which is not served here: Start only records what was started.
using System;

namespace Microsoft.AppCenter
{
    /// <summary>
    /// Keeps the app id and the services the app started.
    /// </summary>
    public static class AppCenter
    {
        private static string appSecret;
        private static Type[] services;

        public static void Start(string appSecret, params Type[] services)
        {
            AppCenter.appSecret = appSecret;
            AppCenter.services = services;
        }
    }
}

namespace Microsoft.AppCenter.Analytics
{
    /// <summary>
    /// Named as a service when App Center starts.
    /// </summary>
    public static class Analytics
    {
    }
}

namespace Microsoft.AppCenter.Crashes
{
    /// <summary>
    /// Error reports go to standard error instead of the App Center service.
    /// </summary>
    public static class Crashes
    {
        public static void TrackError(Exception exception)
        {
            Console.Error.WriteLine("TrackError: " + exception);
        }
    }
}
