/*
 * Defines a protobuf-net message that carries a name as field 1 and a list of situation results as
 * field 2. Fields that this type does not know are kept in extension storage, so they survive a
 * round trip. Changing the name raises a change notification.
 */
namespace DRASANEX.Draneto.Persistence
{
#pragma warning disable CS0162, CS1591, CS1573, CS1712

    [global::ProtoBuf.ProtoContract()]
    public class EventData_SituationData : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private string __pbn__name;

        [global::ProtoBuf.ProtoMember(1), global::System.ComponentModel.DefaultValueAttribute("")]
        public string name
        {
            // A null backing field reads as "", which matches the declared default.
            get { return __pbn__name ?? ""; }
            set
            {
                var newValue = value;
                // Compares against the raw field, so assigning "" while it is null still notifies
                // and marks the name as set.
                if (__pbn__name != value)
                {
                    __pbn__name = newValue;
                    OnPropertyChanged(nameof(name));
                }
            }
        }
        /// <summary>
        /// The name is serialized once assigned, even when it is "". Resetname clears it without
        /// notifying.
        /// </summary>
        public bool ShouldSerializename() => __pbn__name != null;
        public void Resetname() => __pbn__name = null;

        /// <summary>
        /// Get-only, so deserialization appends into this existing list.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2)]
        public global::System.Collections.Generic.List<global::EA.Draneto.Persistence.EventData_SituationEnums> results { get; } = new global::System.Collections.Generic.List<global::EA.Draneto.Persistence.EventData_SituationEnums>();
    }

#pragma warning restore CS0162, CS1591, CS1573, CS1712
}
