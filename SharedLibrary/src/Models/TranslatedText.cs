/*
 * Two text types that hold English and Japanese strings and pick one by language. Japanese is
 * returned only when requested and not blank; otherwise English is returned. The parameterless
 * GetString uses the current UI language. TranslatedTextItem is abstract and carries a SQLite
 * auto-increment key. TranslatedText is the plain XML form used for Product names.
 */
using System.Xml.Serialization;
using SQLite;

namespace SharedLibrary.Models
{
    public abstract class TranslatedTextItem
    {
        [PrimaryKey]
        [AutoIncrement]
        [XmlElement("Id")]
        public virtual int Id { get; set; }

        [XmlElement("English")]
        public virtual string English { get; set; }

        [XmlElement("Japanese")]
        public virtual string Japanese { get; set; }

        public virtual string GetString(GlobalEnums.Language language)
        {
            // Whitespace counts as blank: asking for Japanese when Japanese is "  " returns
            // English.
            return (language == GlobalEnums.Language.Japanese && !string.IsNullOrWhiteSpace(Japanese)) ? Japanese : English;
        }

        public virtual string GetString()
        {
            return GetString(CommonFunctions.GetUILanguage());
        }
    }

    public class TranslatedText
    {
        [XmlElement("English")]
        public virtual string English { get; set; } = string.Empty;

        [XmlElement("Japanese")]
        public virtual string Japanese { get; set; } = string.Empty;

        public TranslatedText()
        { }

        public TranslatedText(string english = "", string japanese = "")
        {
            English = english;
            Japanese = japanese;
        }

        public virtual string GetString(GlobalEnums.Language language)
        {
            return (language == GlobalEnums.Language.Japanese && !string.IsNullOrWhiteSpace(Japanese)) ? Japanese : English;
        }

        public virtual string GetString()
        {
            return GetString(CommonFunctions.GetUILanguage());
        }
    }
}
