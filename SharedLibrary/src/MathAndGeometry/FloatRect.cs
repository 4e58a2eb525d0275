namespace SharedLibrary.MathAndGeometry
{
    /// <summary>
    /// A rectangle from its top-left corner and size, in float screen units.
    /// </summary>
    public struct FloatRect
    {
        public float X { get; set; }
        public float Y { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }

        public FloatRect(float x, float y, float width, float height)
        {
            X = x;
            Y = y;
            Width = width;
            Height = height;
        }
    }
}
