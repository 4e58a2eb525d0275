/*
 * Maps the phrase catalogue XML onto classes for XmlSerializer: a root of categories, each naming
 * an email part and listing its phrases.
 */
using PracticalWorkplaceEnglishWritingEmail.Enums;
using System.Xml.Serialization;

namespace PracticalWorkplaceEnglishWritingEmail.Models
{
    [XmlRoot("EmailPhrases")]
    public class EmailPhrases
    {
        [XmlArray("Categories")]
        [XmlArrayItem("Category", typeof(Category))]
        public Category[] Categories { get; set; }

        public class Category
        {
            [XmlElement("Part")]
            public EmailPart Part { get; set; }
            [XmlArray("Phrases")]
            [XmlArrayItem("Phrase", typeof(Phrase))]
            public Phrase[] Phrases { get; set; }
        }

        /// <summary>
        /// Each phrase has English and Japanese text plus Tag lists whose values are read as
        /// EmailFunction and EmailTone members; EmailPhraseData filters on both lists.
        /// </summary>
        public class Phrase
        {
            [XmlElement("English")]
            public string English { get; set; }
            [XmlElement("Japanese")]
            public string Japanese { get; set; }
            [XmlArray("FunctionTags")]
            [XmlArrayItem("Tag", typeof(EmailFunction))]
            public EmailFunction[] FunctionTags { get; set; }
            [XmlArray("ToneTags")]
            [XmlArrayItem("Tag", typeof(EmailTone))]
            public EmailTone[] ToneTags { get; set; }
        }
    }
}
