/*
 * XML-serialisable asset path settings: a root object holding a list of products, each with id,
 * name and type attributes, and a list of directories, each with a path and a recursive flag.
 * Lists serialise under their property names, with one element per item named after the nested
 * class.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

#region SolneNia.Data.FileDb.AssetPathConfig

namespace SolneNia.Data.FileDb
{
    [XmlRoot]
    public class AssetPathConfig
    {
        /// <summary>
        /// Only Products is created here; Directories stays null unless the XML or a caller sets
        /// it.
        /// </summary>
        public AssetPathConfig()
        {
            Products = new List<Product>();
        }

        [XmlArray(nameof(Products))]
        [XmlArrayItem(nameof(Product))]
        public List<Product> Products { get; set; }

        [XmlArray(nameof(Directories))]
        [XmlArrayItem(nameof(Directory))]
        public List<Directory> Directories { get; set; }

        public class Directory
        {
            [XmlAttribute]
            public string Path { get; set; }

            [XmlAttribute]
            public bool Recursive { get; set; }
        }

        public class Product
        {
            [XmlAttribute]
            public string Id { get; set; }

            [XmlAttribute]
            public string Name { get; set; }

            [XmlAttribute]
            public string Type { get; set; }
        }
    }
}
#endregion // SolneNia.Data.FileDb.AssetPathConfig
