namespace DiffPlex.Model
{
    /// <summary>
    /// Marks how a piece of text changed between the two texts being compared.
    /// </summary>
    public enum ChangeType
    {
        Unchanged,
        Deleted,
        Inserted
    }

    /// <summary>
    /// A single step in the diff path; the Insert steps are drawn as vertical moves.
    /// </summary>
    public enum Edit
    {
        None,
        DeleteRight,
        DeleteLeft,
        // On the top number line there is a horizontal shift in what index the text is located at (due to a insert).
        // This needs to show a down vertical step on the diagram.
        InsertDown,
        // On the bottom number line there is a horizontal shift in what index the text is located at (due to a insert).
        // This needs to show a up vertical step on the diagram.
        InsertUp
    }
}
