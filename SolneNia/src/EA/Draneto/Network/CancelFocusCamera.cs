/*
 * Protobuf message with one optional id; the nullable backing field tells "never set" (omitted
 * from output, read as 0) apart from a set value, which is written even when 0.
 */
using ProtoBuf;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class CancelFocusCamera : SolneNia.Shared.BRADATOProtoBuf, IExtensible
    {
        /// <summary>
        /// Gives the serializer a place to keep fields it does not recognise, so they survive a
        /// read and rewrite.
        /// </summary>
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        private IExtension __pbn__extensionData;
        private ulong? __pbn__id;
        [ProtoMember(1)]
        public ulong id
        {
            get { return __pbn__id ?? default; }
            // Setting 0 on a fresh instance stores the id, although the getter already reports 0.
            set { if (__pbn__id != value) { __pbn__id = value; OnPropertyChanged("id"); } }
        }
        /// <summary>
        /// The serializer checks this: it is false on a fresh instance or after Resetid, and then
        /// field 1 is left out.
        /// </summary>
        public bool ShouldSerializeid() => __pbn__id != null;
        public void Resetid() => __pbn__id = null;

    }
}
