/*
 * Holds one geometry state record: a 32-bit state id plus four signed 32-bit values that mark a
 * sub-range of a mesh's indices and vertices. Read and Write move the five fields in one fixed
 * order, 20 bytes in all, so the two must change together. IndexBuffer.GetIndices searches these
 * records by State and uses StartIndex, PrimitiveCount and MinVertexIndex to cut and rebase a
 * slice. Each setter ignores a value equal to the current one and otherwise raises a change
 * notification; none of them touch IsChanged.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using System.IO;

namespace SolneNia.Data.IO.BuyBuild.Geometry
{
    public class GeometryState : Serializable
    {
        /// <summary>
        /// StateName is derived from this value, so the setter announces StateName as well as
        /// State.
        /// </summary>
        public uint State
        {
            get => _State;
            set
            {
                if (_State == value)
                    return;

                _State = value;

                OnPropertyChanged(nameof(StateName));
                OnPropertyChanged(nameof(State));
            }
        }

        public string StateName => GeostateNameProvider.GetName(State);

        /// <summary>
        /// GetIndices passes this to Array.Copy as the source offset into the decoded index list.
        /// </summary>
        public int StartIndex
        {
            get => _StartIndex;
            set
            {
                if (_StartIndex == value)
                    return;

                _StartIndex = value;

                OnPropertyChanged(nameof(StartIndex));
            }
        }

        /// <summary>
        /// GetIndices subtracts this from each index it returns for the state, e.g. index 102 with
        /// MinVertexIndex 100 becomes 2.
        /// </summary>
        public int MinVertexIndex
        {
            get => _MinVertexIndex;
            set
            {
                if (_MinVertexIndex == value)
                    return;

                _MinVertexIndex = value;

                OnPropertyChanged(nameof(MinVertexIndex));
            }
        }

        public int VertexCount
        {
            get => _VertexCount;
            set
            {
                if (_VertexCount == value)
                    return;

                _VertexCount = value;

                OnPropertyChanged(nameof(VertexCount));
            }
        }

        /// <summary>
        /// GetIndices copies three indices per primitive, so 4 primitives take 12 entries.
        /// </summary>
        public int PrimitiveCount
        {
            get => _PrimitiveCount;
            set
            {
                if (_PrimitiveCount == value)
                    return;

                _PrimitiveCount = value;

                OnPropertyChanged(nameof(PrimitiveCount));
            }
        }

        private uint _State;
        private int _StartIndex;
        private int _MinVertexIndex;
        private int _VertexCount;
        private int _PrimitiveCount;

        /// <summary>
        /// Each value goes through its setter, so only fields that differ from the current ones
        /// raise notifications.
        /// </summary>
        public override void Read(Stream stream)
        {
            BinaryStreamWrapper wrapper = new BinaryStreamWrapper(stream);

            State = wrapper.ReadUInt32();
            StartIndex = wrapper.ReadInt32();
            MinVertexIndex = wrapper.ReadInt32();
            VertexCount = wrapper.ReadInt32();
            PrimitiveCount = wrapper.ReadInt32();
        }

        public override void Write(Stream stream)
        {
            BinaryStreamWrapper wrapper = new BinaryStreamWrapper(stream);

            wrapper.Write(State);
            wrapper.Write(StartIndex);
            wrapper.Write(MinVertexIndex);
            wrapper.Write(VertexCount);
            wrapper.Write(PrimitiveCount);
        }

        public override string ToString()
        {
            return $"{StateName}: StartIndex: {StartIndex}, MinVertexIndex: {MinVertexIndex}, VertexCount: {VertexCount}, PrimitiveCount: {PrimitiveCount}";
        }
    }
}
