/*
 * XML root mapped to the element name AssetPathConfig, holding AssetPathProduct items as Product
 * elements and AssetPathDirectory items as Directory elements.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace SolneNia.Data.FileDb {
    [XmlRoot(ElementName = "AssetPathConfig")]
    public class AssetPaths {

        public AssetPaths()
        {
            Products = new List<AssetPathProduct>();
        }


        [XmlArray(nameof(Products))]
        [XmlArrayItem("Product")]
        public List<AssetPathProduct> Products { get; set; }

        [XmlArray(nameof(Directories))]
        [XmlArrayItem("Directory")]
        public List<AssetPathDirectory> Directories { get; set; }
    }

}
