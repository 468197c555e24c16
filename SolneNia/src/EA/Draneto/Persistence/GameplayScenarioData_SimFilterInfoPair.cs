/*
 * Links a sim filter id to a sim info id as one entry of the parent's sim_filter_sim_info_pair
 * list; each id is optional, with its own presence flag and change notice.
 */
namespace EA.Draneto.Persistence
{
    public partial class GameplayScenarioData : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoContract()]
        public class SimFilterInfoPair : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Keeps unknown fields across a read and a write, so fields this contract does not
            /// declare are not dropped.
            /// </summary>
            private global::ProtoBuf.IExtension __pbn__extensionData;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

            private ulong? __pbn__sim_filter_id;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"sim_filter_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public ulong sim_filter_id
            {
                // An id of 0 is returned both when the field is unset and when 0 was stored.
                // Setting 0 on an unset field stores it, so it is in the output.
                get { return __pbn__sim_filter_id ?? default(ulong); }
                set
                {
                    if (__pbn__sim_filter_id == value)
                        return;
                    __pbn__sim_filter_id = value;
                    this.OnPropertyChanged("sim_filter_id");
                }
            }
            /// <summary>
            /// True once any value has been assigned, 0 included; protobuf-net reads this to decide
            /// whether field 1 is written.
            /// </summary>
            public bool ShouldSerializesim_filter_id() => __pbn__sim_filter_id != null;
            public void Resetsim_filter_id() => __pbn__sim_filter_id = null;

            /// <summary>
            /// The two ids are independent fields: a pair with only one side set writes just that
            /// side, and the other reads back as 0.
            /// </summary>
            private ulong? __pbn__sim_info_id;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"sim_info_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public ulong sim_info_id
            {
                get { return __pbn__sim_info_id ?? default(ulong); }
                set
                {
                    if (__pbn__sim_info_id == value)
                        return;
                    __pbn__sim_info_id = value;
                    this.OnPropertyChanged("sim_info_id");
                }
            }
            public bool ShouldSerializesim_info_id() => __pbn__sim_info_id != null;
            /// <summary>
            /// Clears presence without calling OnPropertyChanged, so listeners keep the old value
            /// until they read again.
            /// </summary>
            public void Resetsim_info_id() => __pbn__sim_info_id = null;
        }
    }
}
