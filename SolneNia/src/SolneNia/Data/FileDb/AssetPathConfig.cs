/*
 * XML-serializable configuration listing products and directories, with each product's and
 * directory's fields written as XML attributes.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace SolneNia.Data.FileDb
{
    [XmlRoot]
    public class AssetPathConfig
    {
        /// <summary>
        /// Only Products is preset to an empty list, so Directories stays null until it is assigned
        /// or filled by deserialization.
        /// </summary>
        public AssetPathConfig()
        {
            Products = new List<Product>();
        }

        /// <summary>
        /// Serializes as a "Products" element wrapping one "Product" element per entry.
        /// </summary>
        [XmlArray("Products")]
        [XmlArrayItem("Product")]
        public List<Product> Products { get; set; }

        [XmlArray("Directories")]
        [XmlArrayItem("Directory")]
        public List<Directory> Directories { get; set; }

        public class Product
        {
            [XmlAttribute]
            public string Id { get; set; }

            [XmlAttribute]
            public string Name { get; set; }

            [XmlAttribute]
            public string Type { get; set; }
        }

        public class Directory
        {
            [XmlAttribute]
            public string Path { get; set; }

            /// <summary>
            /// Parsed from the attribute text as an XML boolean.
            /// </summary>
            [XmlAttribute]
            public bool Recursive { get; set; }
        }
    }
}
