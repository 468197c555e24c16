/*
 * Bindable model of a part reference with a key, a body type, a colour-shift mask and one extra
 * byte, displayed by resource name with the body type as fallback.
 */
using SolneNia.Data.IO.Core;
using System.ComponentModel;

namespace SolneNia.Data.IO.CAS
{
    public class PartData : DataObject
    {
        private ResourceKey _partKey;
        public ResourceKey PartKey
        {
            get => _partKey;
            set
            {
                if (Equals(_partKey, value)) return;
                _partKey = value;
                OnPropertyChanged();
            }
        }

        private BodyType _bodyType;
        public BodyType BodyType
        {
            get => _bodyType;
            set
            {
                if (_bodyType == value) return;
                _bodyType = value;
                OnPropertyChanged();
            }
        }

        private ulong _colorShiftMask;
        public ulong ColorShiftMask
        {
            get => _colorShiftMask;
            set
            {
                if (_colorShiftMask == value) return;
                _colorShiftMask = value;
                OnPropertyChanged();
            }
        }

        private byte _b1;
        public byte B1
        {
            get => _b1;
            set
            {
                if (_b1 == value) return;
                _b1 = value;
                OnPropertyChanged();
            }
        }

        public override string ToString()
        {
            // Same lookup as the outfit part: the name of the part resource matching
            // `PartKey.Instance` if one is found, otherwise the `BodyType` name.
            return BRADATO.Query.Find<CASPartResource>(PartKey.Instance)?.Name ?? BodyType.ToString();
        }
    }
}
