/*
 * XML model for a theme. A ThemeColors root holds ThemeColor entries, and each ties a theme item
 * id to a hex color, English and Japanese fonts with their file names, and a target number.
 * ThemeTarget casts that number to the enum. Color parses the hex through Xamarin.Forms each time
 * it is read.
 */
using System.Xml.Serialization;
using Xamarin.Forms;

namespace SharedLibrary.Models
{
    public class ThemeModel
    {
        [XmlRoot("ThemeColors")]
        public class ThemeColors
        {
            [XmlElement("ThemeColor")]
            public ThemeColor[] Items { get; set; }
        }

        public class ThemeColor
        {
            [XmlElement("ThemeItem")]
            public string ThemeItemId { get; set; } = string.Empty;
            [XmlElement("Color")]
            public string ColorHex { get; set; }
            [XmlElement("Font")]
            public string FontName { get; set; }
            [XmlElement("JapaneseFont")]
            public string JapaneseFontName { get; set; }
            [XmlElement("FontFileName")]
            public string FontFileName { get; set; }
            [XmlElement("JapaneseFontFileName")]
            public string JapaneseFontFileName { get; set; }
            [XmlElement("ThemeTarget")]
            public int ThemeTargetId { get; set; } = -1;

            public ThemeTarget ThemeTarget { get => ((ThemeTarget)ThemeTargetId); }
            public Color Color { get => Color.FromHex(ColorHex); }
        }

        public enum ThemeTarget
        {
            Background = 1,
            Background2 = 2,
            Outline = 3,
            Text = 4,
            TextOutline = 5
        }
    }
}
