/*
 * Serializes a small record of a ushort U1 followed by a resource key, read and written in that
 * order through the ITG key helpers.
 */
using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.BuyBuild
{
    public class BuildModelEntry : Serializable
    {
        private ushort mU1;
        private IResourceKey mKey;

        public BuildModelEntry()
        {
            Key = new ResourceKey();
        }

        #region Properties

        public ushort U1
        {
            get => mU1;
            set
            {
                if (mU1 == value) return;
                mU1 = value;
                OnPropertyChanged(nameof(U1));
            }
        }

        public IResourceKey Key
        {
            get => mKey;
            set
            {
                if (Equals(mKey, value)) return;
                mKey = value;
                OnPropertyChanged(nameof(Key));
            }
        }

        #endregion

        public override void Read(Stream stream)
        {
            var r = new BinaryStreamWrapper(stream);
            U1 = r.ReadUInt16();
            // The key goes into the existing Key instance rather than being assigned, so the
            // object used is whichever the constructor created or was last assigned to Key.
            r.ReadITG(Key);
        }

        public override void Write(Stream stream)
        {
            var w = new BinaryStreamWrapper(stream);
            w.Write(U1);
            w.WriteITG(Key);
        }
    }
}
