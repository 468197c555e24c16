/*
 * Holds a world locator followed by one unsigned 32-bit value, and raises a change notification
 * whenever either property is set to a different value.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using System.IO;
using System.Numerics;

namespace SolneNia.Data.IO
{
    public class WorldObject2 : Serializable
    {
        private WorldLocator _locator;
        private uint _u1;

        public WorldObject2()
        {
            Locator = new WorldLocator();
        }

        public WorldLocator Locator
        {
            get => _locator;
            set
            {
                if (Equals(_locator, value))
                    return;
                _locator = value;
                OnPropertyChanged(nameof(Locator));
            }
        }

        public uint U1
        {
            get => _u1;
            set
            {
                if (_u1 == value)
                    return;
                _u1 = value;
                OnPropertyChanged(nameof(U1));
            }
        }

        public override void Read(Stream stream)
        {
            BinaryStreamWrapper reader = new BinaryStreamWrapper(stream);
            // Reads into the existing locator object instead of replacing it, so no Locator
            // notification is raised; it must come before U1 to match the order Write uses.
            Locator.Read(stream);
            U1 = reader.ReadUInt32();
        }

        public override void Write(Stream stream)
        {
            BinaryStreamWrapper reader = new BinaryStreamWrapper(stream);
            Locator.Write(stream);
            reader.Write(U1);
        }

        /// <summary>
        /// The text comes from the locator alone, so U1 does not appear in it.
        /// </summary>
        public override string ToString()
        {
            return Locator.ToString();
        }
    }
}
