/*
 * Describes a tan update for protobuf-net: an optional unsigned tan_level at field 1, a list of
 * PartData entries at field 2 and an optional force_update flag at field 3. None of the three is
 * required. The two scalars use nullable backing fields to tell unset apart from 0 or false, and
 * an empty list puts nothing on the wire.
 */
using EA.Draneto.Persistence;
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace EA.Draneto.Network
{

    [global::ProtoBuf.ProtoContract()]
    public class SetTanLevel : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private uint? __pbn__tan_level;
        /// <summary>
        /// tan_level is optional: unset reads 0 and is not written; assigning 0 while unset stores
        /// it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1)]
        public uint tan_level
        {
            get { return __pbn__tan_level ?? default; }
            set { if (this.__pbn__tan_level == value) return; this.__pbn__tan_level = value; this.OnPropertyChanged("tan_level"); }
        }
        /// <summary>
        /// Decides whether field 1 is written. It is false on a new instance or after
        /// Resettan_level, and true once any value has been assigned.
        /// </summary>
        public bool ShouldSerializetan_level() => __pbn__tan_level != null;
        public void Resettan_level() => __pbn__tan_level = null;

        /// <summary>
        /// The list is created with the object and never replaced, so outfit_part_data_list is
        /// never null. Callers add to it in place, and protobuf-net adds read items into this same
        /// list. Changing its contents does not call OnPropertyChanged.
        /// </summary>
        private readonly global::System.Collections.Generic.List<PartData> _outfit_part_data_list = new global::System.Collections.Generic.List<PartData>();
        [global::ProtoBuf.ProtoMember(2)]
        public global::System.Collections.Generic.List<PartData> outfit_part_data_list => _outfit_part_data_list;

        private bool? __pbn__force_update;
        [global::ProtoBuf.ProtoMember(3)]
        public bool force_update
        {
            get { return __pbn__force_update ?? default; }
            set { if (this.__pbn__force_update == value) return; this.__pbn__force_update = value; this.OnPropertyChanged("force_update"); }
        }
        /// <summary>
        /// force_update follows the same rule: assigning false on a new instance stores it, so
        /// field 3 is written as false.
        /// </summary>
        public bool ShouldSerializeforce_update() => __pbn__force_update != null;
        public void Resetforce_update() => __pbn__force_update = null;

    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
