/*
 * Base class each app extends to supply its products, MSAL client id and AppCenter id, which
 * Global reads after Init.
 */
using SharedLibrary.Models;
using System.Collections.Generic;

namespace SharedLibrary
{
    public abstract class GlobalAppValueOverrides
    {
        public abstract IEnumerable<Product> AppProducts { get; }

        public string AppCenterId { get; }
        public abstract string MsalClientId { get;}

        public GlobalAppValueOverrides(string appCenterId)
        {
            AppCenterId = appCenterId;
        }
    }
}
