/*
 * Holds a shared regular expression for finding placeholders written in braces.
 */
using System.Text.RegularExpressions;

namespace SharedLibrary
{
    public static class Consts
    {
        /// <summary>
        /// The lazy .*? stops at the first closing brace, so "{a} and {b}" gives two matches with
        /// group 1 equal to "a" and "b".
        /// </summary>
        public static readonly Regex ReplacableTextPattern = new Regex(@"\{(.*?)\}");
    }
}
