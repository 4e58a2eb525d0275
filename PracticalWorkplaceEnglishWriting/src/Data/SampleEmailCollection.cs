using PracticalWorkplaceEnglishWritingEmail.Enums;
using SharedLibrary.Data;
using System.Xml.Serialization;

namespace PracticalWorkplaceEnglishWritingEmail
{
    /// <summary>
    /// A ready-written example email.
    /// </summary>
    public class SampleEmailItem
    {
        [XmlElement("Function")]
        public EmailFunction Function { get; set; }
        [XmlElement("Subject")]
        public string Subject { get; set; }
        [XmlElement("Body")]
        public string Body { get; set; }
    }

    /// <summary>
    /// Maps the embedded SampleEmails.xml.
    /// </summary>
    [XmlRoot("SampleEmails")]
    public class SampleEmailCollection
    {
        [XmlElement("Email")]
        public SampleEmailItem[] Emails { get; set; }

        /// <summary>
        /// Reads the samples afresh on each call.
        /// </summary>
        public static SampleEmailItem[] GetSamples()
        {
            return XMLLoader.GetXmlRoot<SampleEmailCollection>(typeof(SampleEmailCollection).Assembly, "SampleEmails.xml").Emails;
        }
    }
}
