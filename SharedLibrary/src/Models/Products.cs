/*
 * XML root named Products, holding Product entries that each sit under a Product tag.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace SharedLibrary.Models
{
    [Serializable]
    [XmlRoot("Products")]
    public class Products
    {
        [XmlElement("Product")]
        public List<Product> Items { get; set; }
    }
}
