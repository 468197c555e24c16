/*
 * Holds one 12-byte asset record of a level of detail: three 32-bit integers read and written in
 * the order sorting, specular level, cast shadow.
 */
using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;

namespace SolneNia.Data.IO.CAS
{
    public class CASPartLodAsset : Serializable
    {
        #region Attributes
        private int sorting;
        private int specular_level;
        private int cast_shadow;
        #endregion

        #region Properties
        /// <summary>
        /// Unlike the other serializable parts here, these setters assign directly and raise no
        /// property change notifications.
        /// </summary>
        public int CastShadow
        {
            get { return cast_shadow; }
            set { cast_shadow = value; }
        }

        public int SpecularLevel
        {
            get { return specular_level; }
            set { specular_level = value; }
        }

        public int Sorting
        {
            get { return sorting; }
            set { sorting = value; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// The stream order is sorting first, not the order the properties and ToString list them
        /// in; resources is not used.
        /// </summary>
        public override void Read(Stream stream, IReferenceList resources = null)
        {
            BinaryReader reader = new BinaryReader(stream);

            sorting = reader.ReadInt32();
            specular_level = reader.ReadInt32();
            cast_shadow = reader.ReadInt32();
        }

        /// <summary>
        /// Writes the three values in the same order Read consumes them.
        /// </summary>
        public override void Write(Stream stream, IReferenceList resources = null)
        {
            BinaryStreamWrapper writer = new BinaryStreamWrapper(stream);

            writer.Write(sorting);
            writer.Write(specular_level);
            writer.Write(cast_shadow);
        }

        public override string ToString()
        {
            return string.Format("CastShadow: {0}, SpecularLevel: {1}, Sorting: {2}", CastShadow, SpecularLevel, Sorting);
        }
        #endregion
    }
}
