/*
 * Declares one public string constant in a static class for shared use.
 */
using Android.Content;

namespace PracticalWorkplaceEnglishWritingEmail.Droid
{
    static class Consts
    {
        public const string PreviousOnBackTag = "homeAsBackBoolTag";
    }
}
