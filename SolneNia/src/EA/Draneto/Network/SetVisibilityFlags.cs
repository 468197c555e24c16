/*
 * Carries one optional unsigned value, visibility_flags, at protobuf field 1. It is kept in a
 * nullable field so that unset and 0 are separate states.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace EA.Draneto.Network
{

    [global::ProtoBuf.ProtoContract()]
    public class SetVisibilityFlags : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private uint? __pbn__visibility_flags;
        /// <summary>
        /// Optional: unset reads as 0 and is not written. Assigning 0 while unset stores it, so it
        /// is written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1)]
        public uint visibility_flags
        {
            get { return __pbn__visibility_flags ?? default; }
            set { if (this.__pbn__visibility_flags == value) return; this.__pbn__visibility_flags = value; this.OnPropertyChanged("visibility_flags"); }
        }
        /// <summary>
        /// protobuf-net writes field 1 only while this returns true, which is whenever any value, 0
        /// included, has been assigned.
        /// </summary>
        public bool ShouldSerializevisibility_flags() => __pbn__visibility_flags != null;
        /// <summary>
        /// Resets to unset with no change notification; the getter then returns 0 again.
        /// </summary>
        public void Resetvisibility_flags() => __pbn__visibility_flags = null;

    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
