using SharedLibrary;
using SharedLibrary.Models;
using System.Collections.Generic;

namespace PracticalWorkplaceEnglishWritingEmail
{
    /// <summary>
    /// This app's values for the shared library: its own product, which needs no login, and no
    /// sign-in client, as the app offers no sign-in.
    /// </summary>
    public class PWEAppOverrides : GlobalAppValueOverrides
    {
        public PWEAppOverrides(string appCenterId) : base(appCenterId)
        {
        }

        public override IEnumerable<Product> AppProducts { get; } = new[]
        {
            new Product("Practical Workplace English Writing: Email", "実践ビジネス英語ライティング：メール", "practicalworkplaceenglishwriting.email", false)
        };

        public override string MsalClientId => null;
    }
}
