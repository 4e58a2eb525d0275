namespace SharedLibrary.MathAndGeometry
{
    /// <summary>
    /// Where text sits against its target, vertically.
    /// </summary>
    public enum VerticalPostion
    {
        Above,
        Below
    }

    /// <summary>
    /// Where text sits against its target, horizontally.
    /// </summary>
    public enum HorizontalPosition
    {
        Left,
        Right,
        Center
    }
}
