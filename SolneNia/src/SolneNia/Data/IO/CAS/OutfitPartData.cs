/*
 * Bindable model of one part placed in an outfit: the part's resource key, body type, colour
 * shift, object id and layer. Its text form prefers the part's resource name, found by key
 * instance.
 */
using SolneNia.Data.IO.Core;
using System.ComponentModel;

namespace SolneNia.Data.IO.CAS
{
    public class OutfitPartData : DataObject
    {
        private ResourceKey _partKey;
        public ResourceKey PartKey
        {
            get => _partKey;
            set
            {
                // Uses the key type's own `Equals`, so a distinct but equal key raises no
                // notification.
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

        private ulong _colorShift;
        public ulong ColorShift
        {
            get => _colorShift;
            set
            {
                if (_colorShift == value) return;
                _colorShift = value;
                OnPropertyChanged();
            }
        }

        private ulong _objectId;
        public ulong ObjectId
        {
            get => _objectId;
            set
            {
                if (_objectId == value) return;
                _objectId = value;
                OnPropertyChanged();
            }
        }

        private byte _layerId;
        public byte LayerId
        {
            get => _layerId;
            set
            {
                if (_layerId == value) return;
                _layerId = value;
                OnPropertyChanged();
            }
        }

        public override string ToString()
        {
            // Looks up the part resource whose instance matches this key. When the lookup gives
            // null or a null name, it falls back to the body type's enum name, so an entry always
            // shows some label.
            return BRADATO.Query.Find<CASPartResource>(PartKey.Instance)?.Name ?? BodyType.ToString();
        }
    }
}
