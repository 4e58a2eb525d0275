namespace SharedLibrary.Droid
{
    /// <summary>
    /// Android-wide state shared by the library's platform code.
    /// </summary>
    public static class PlatformGlobal
    {
        /// <summary>
        /// The activity created or resumed last; null until the first AppCompatActivityExtra starts.
        /// </summary>
        public static AppCompatActivityExtra CurrentActivityExtra { get; internal set; }
    }
}
