/*
 * Represents a line segment with a drawing colour, black by default, and an integer width, 1 by
 * default. Start and Stop read and write the endpoints of the wrapped LineF, and Line exposes or
 * replaces that value as a whole.
 */
using SharedLibrary.MathAndGeometry;
using Xamarin.Forms;

namespace SharedLibrary
{
    public class ColoredLine
    {
        private LineF line;

        public Color Color { get; set; } = Color.Black;
        public int Width { get; set; } = 1;

        public ColoredLine()
        {
        }

        public ColoredLine(FPoint start, FPoint stop)
        {
            Start = start;
            Stop = stop;
        }

        /// <summary>
        /// Colour and width are set first, then the endpoints through the Start and Stop
        /// properties.
        /// </summary>
        public ColoredLine(FPoint start, FPoint stop, Color color, int width)
        {
            Color = color;
            Width = width;
            Start = start;
            Stop = stop;
        }

        public MathAndGeometry.LineF Line
        {
            get
            {
                return line;
            }

            set
            {
                line = value;
            }
        }

        public FPoint Start
        {
            get
            {
                return line.Start;
            }

            set
            {
                line.Start = value;
            }
        }

        public FPoint Stop
        {
            get
            {
                return line.Stop;
            }

            set
            {
                line.Stop = value;
            }
        }
    }
}
