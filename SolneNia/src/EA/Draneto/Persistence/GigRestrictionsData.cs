/*
 * Stores one zone's restriction settings as a protobuf-net message: a zone id, a level-restriction
 * flag and two optional limits. Setters ignore equal values, and otherwise store the value and
 * raise a change notice named after the property. The limits are written only after they are
 * assigned.
 */
using ProtoBuf;
using SolneNia.Shared;
using System.ComponentModel;

namespace EA.Draneto.Persistence
{
    [ProtoContract]
    public class GigRestrictionsData : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;
        private ulong _zone_id;
        private bool _level_restricted;
        private int? __pbn__level_limit;
        private int? __pbn__tile_limit;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }
        [ProtoMember(1, IsRequired = true)]
        public ulong zone_id
        {
            get { return _zone_id; }
            set
            {
                if (_zone_id == value)
                    return;

                _zone_id = value;
                OnPropertyChanged("zone_id");
            }
        }

        [ProtoMember(2, IsRequired = true)]
        public bool level_restricted
        {
            get { return _level_restricted; }
            set
            {
                if (_level_restricted == value)
                    return;

                _level_restricted = value;
                OnPropertyChanged("level_restricted");
            }
        }

        [ProtoMember(3)]
        public int level_limit
        {
            // Unset reads as 0. Because an unset int? never equals the incoming int, assigning 0
            // to an unset limit still stores it, and the limit is then written.
            get { return __pbn__level_limit ?? 0; }
            set
            {
                if (__pbn__level_limit == value)
                    return;

                __pbn__level_limit = value;
                OnPropertyChanged("level_limit");
            }
        }
        public bool ShouldSerializelevel_limit() { return __pbn__level_limit != null; }
        public void Resetlevel_limit() { __pbn__level_limit = null; }

        /// <summary>
        /// Unset reads as -1, which matches the declared default. For example, an unset limit reads
        /// -1 and is skipped on save; setting 5 stores it, raises a notice and writes it;
        /// Resettile_limit drops it back to -1 with no notice.
        /// </summary>
        [ProtoMember(4)]
        [DefaultValue(-1)]
        public int tile_limit
        {
            get { return __pbn__tile_limit ?? -1; }
            set
            {
                if (__pbn__tile_limit == value)
                    return;

                __pbn__tile_limit = value;
                OnPropertyChanged("tile_limit");
            }
        }
        public bool ShouldSerializetile_limit() { return __pbn__tile_limit != null; }
        public void Resettile_limit() { __pbn__tile_limit = null; }
    }
}
