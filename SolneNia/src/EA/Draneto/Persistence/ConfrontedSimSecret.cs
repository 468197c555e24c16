/*
 * A protobuf-net message holding a secret id and a blackmailed flag, each kept in a nullable
 * backing field so that an unassigned value is told apart from zero or false. The getters report
 * unset as the default, the ShouldSerialize methods let only assigned fields be written, and the
 * Reset methods return a field to unset.
 */
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;

namespace EA.Draneto.Persistence
{
    [ProtoContract]
    public class ConfrontedSimSecret : SolneNia.Shared.BRADATOProtoBuf, IExtensible
    {
        [ProtoMember(1)]
        public ulong secret_id
        {
            get { return __pbn__secret_id.GetValueOrDefault(); }
            // The setter compares the backing field, so assigning 0 to an unset field stores it; a
            // notification fires and it will be serialized.
            set { if (this.__pbn__secret_id == value) return; __pbn__secret_id = value; OnPropertyChanged(nameof(secret_id)); }
        }
        public bool ShouldSerializesecret_id() => __pbn__secret_id != null;
        /// <summary>
        /// This writes the field directly, so clearing it raises no change notification.
        /// </summary>
        public void Resetsecret_id() => __pbn__secret_id = default(ulong?);
        private ulong? __pbn__secret_id;

        [ProtoMember(2), DefaultValue(default(bool))]
        public bool blackmailed
        {
            get { return __pbn__blackmailed.GetValueOrDefault(); }
            set { if (this.__pbn__blackmailed == value) return; __pbn__blackmailed = value; OnPropertyChanged(nameof(blackmailed)); }
        }
        public bool ShouldSerializeblackmailed() => __pbn__blackmailed != null;
        public void Resetblackmailed() => __pbn__blackmailed = default(bool?);
        private bool? __pbn__blackmailed;

        /// <summary>
        /// protobuf-net keeps fields it does not recognise here, and the extension object is
        /// created only when createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        private IExtension __pbn__extensionData;
    }
}
