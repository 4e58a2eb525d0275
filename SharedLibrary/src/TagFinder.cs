namespace SharedLibrary
{
    /// <summary>
    /// Reads text whose replaceable parts are marked by Consts.ReplacableTextPattern.
    /// </summary>
    public class TagFinder
    {
        /// <summary>
        /// The text with the marks taken away: "Dear {Ms Ito}," gives "Dear Ms Ito,".
        /// </summary>
        public string Text { get; }

        public TagFinder(string taggedText)
        {
            Text = Consts.ReplacableTextPattern.Replace(taggedText, "$1");
        }
    }
}
