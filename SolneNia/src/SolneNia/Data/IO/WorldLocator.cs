using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using System.IO;
using System.Numerics;

namespace SolneNia.Data.IO
{
    /// <summary>
    /// Where a placed world object stands, the record that starts a WorldObject2. Its layout is
    /// unverified: it is taken as the object's position alone (three floats), the one thing a
    /// locator must hold.
    /// </summary>
    public class WorldLocator : Serializable
    {
        private Vector3 _position;

        public Vector3 Position
        {
            get => _position;
            set
            {
                if (_position == value)
                    return;
                _position = value;
                OnPropertyChanged(nameof(Position));
            }
        }

        public override void Read(Stream stream)
        {
            BinaryStreamWrapper reader = new BinaryStreamWrapper(stream);
            Position = reader.DeserializeVector3();
        }

        public override void Write(Stream stream)
        {
            BinaryStreamWrapper writer = new BinaryStreamWrapper(stream);
            writer.SerializeVector3(Position);
        }

        public override string ToString()
        {
            return Position.ToString();
        }
    }
}
