namespace SharedLibrary.MathAndGeometry
{
    /// <summary>
    /// A point in float screen units.
    /// </summary>
    public struct FPoint
    {
        public float X { get; set; }
        public float Y { get; set; }
    }

    /// <summary>
    /// A point or offset in double units.
    /// </summary>
    public struct DPoint
    {
        public double X { get; set; }
        public double Y { get; set; }

        public DPoint(double x, double y)
        {
            X = x;
            Y = y;
        }
    }

    /// <summary>
    /// A line segment. A struct, so a field of this type can have its ends set without being assigned first.
    /// </summary>
    public struct LineF
    {
        public FPoint Start { get; set; }
        public FPoint Stop { get; set; }
    }
}
