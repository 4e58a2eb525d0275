/*
 * Holds app-wide static state. Init must run first: it stores the app's overrides, starts
 * AppCenter analytics and crash reporting when an id is given, and starts the install
 * notification. AppProducts and MsalClientId read through the overrides, so they throw before
 * Init. Settings is created on first access and then reused. OnFirstLoad builds
 * ProductRegistrationLogic once, and only when a client id is set.
 */
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using SharedLibrary.Logic;
using SharedLibrary.Models;
using System.Collections.Generic;

namespace SharedLibrary
{
    public static class Global
    {
        private static Models.Settings settings;


        public static bool FirstRun
        {
            get
            {
                return Settings.FirstRun;
            }
        }

        public static IEnumerable<Product> AppProducts
        {
            get
            {
                return GlobalAppValueOverrides.AppProducts;
            }
        }


        public static string MsalClientId
        {
            get
            {
                return GlobalAppValueOverrides.MsalClientId;
            }
        }

        public static ProductRegistrationLogic ProductRegistrationLogic { get; private set; }

        public static GlobalAppValueOverrides GlobalAppValueOverrides { get; private set; }

        public static void RefreshUILocale()
        {
            Settings.RefreshLanguage();
        }

        public static Settings Settings
        {
            get
            {
                if (settings == null)
                { settings = Models.Settings.NewInstance(); }
                return settings;
            }
        }

        public static void Init(GlobalAppValueOverrides globalAppValueOverrides)
        {
            GlobalAppValueOverrides = globalAppValueOverrides;

            if (!string.IsNullOrEmpty(GlobalAppValueOverrides.AppCenterId))
            {
                AppCenter.Start(GlobalAppValueOverrides.AppCenterId, typeof(Analytics), typeof(Crashes));
            }

            // The call is not awaited, so Init returns before the request ends; NotifyInstallAsync
            // catches its own errors.
            ApiConnection.NotifyInstallAsync();
        }

        private static bool firstAppear = true;

        public static void OnFirstLoad()
        {
            // The flag makes later calls do nothing, even when the first call found no client id
            // and left ProductRegistrationLogic null.
            if (firstAppear)
            {
                firstAppear = false;

                if (!string.IsNullOrWhiteSpace(MsalClientId))
                {
                    ProductRegistrationLogic = new ProductRegistrationLogic(MsalClientId);
                }
            }
        }
    }
}
