/*
 * Holds one directory entry whose Path and Recursive values serialize as XML attributes rather
 * than child elements.
 */
using System.Xml.Serialization;

namespace SolneNia.Data.FileDb
{
    public class AssetPathDirectory
    {
        [XmlAttribute]
        public string Path { get; set; }

        [XmlAttribute]
        public bool Recursive { get; set; }
    }
}
