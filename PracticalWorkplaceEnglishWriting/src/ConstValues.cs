using Xamarin.Forms;

namespace PracticalWorkplaceEnglishWritingEmail
{
    /// <summary>
    /// The app's colours: toolbar, tutorial overlay and links.
    /// </summary>
    public static class ConstValues
    {
        public static readonly Color PWEDarkBlue = Color.FromHex("#1B3A6B");
        public static readonly Color PWELightBlue = Color.FromHex("#D7E7F8");
        public static readonly Color PWEBlue = Color.FromHex("#2E6DB4");
    }
}
