/*
 * One product of the app, read from XML elements that have the same names. The three-argument
 * constructor leaves the Japanese name empty, so TranslatedText.GetString falls back to English.
 * ProductRegistrationLogic treats a product whose RequiresLogin is false as owned.
 */
using System.Xml.Serialization;

namespace SharedLibrary.Models
{
    public class Product
    {
        public Product()
        { }

        public Product(string name, string productUri, bool requiresLogin)
        {
            Name = new TranslatedText(name, "");
            ProductUri = productUri;
            RequiresLogin = requiresLogin;
        }

        public Product(string name, string nameJapanese, string productUri, bool requiresLogin)
        {
            Name = new TranslatedText(name, nameJapanese);
            ProductUri = productUri;
            RequiresLogin = requiresLogin;
        }

        [XmlElement("Id")]
        public int Id { get; set; }

        [XmlElement("Name")]
        public TranslatedText Name { get; set; }

        [XmlElement("ProductUri")]
        public string ProductUri { get; set; }

        [XmlElement("RequiresLogin")]
        public bool RequiresLogin { get; set; }

        [XmlElement("ColorPaletteId")]
        public int ColorPaletteId { get; set; }
    }
}
