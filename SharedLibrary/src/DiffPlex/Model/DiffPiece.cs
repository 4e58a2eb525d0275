namespace DiffPlex.Model
{
    /// <summary>
    /// One word of a diff and how it changed.
    /// </summary>
    public class DiffPiece
    {
        public ChangeType Type { get; }
        public string Text { get; }

        public DiffPiece(ChangeType type, string text)
        {
            Type = type;
            Text = text;
        }
    }
}
