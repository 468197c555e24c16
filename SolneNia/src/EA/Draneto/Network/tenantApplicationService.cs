using ProtoBuf;
using System.Collections.Generic;
using SolneNia.Shared;

namespace EA.Draneto.Network
{
#region Messages
    /// <summary>
    /// Records whether the household template identified by template_guid has been picked. An unset
    /// guid reads as 0 and an unset flag as false.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class TemplateHouseholdSelectedStatus : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private uint? __pbn__template_guid;
        [global::ProtoBuf.ProtoMember(1)]
        public uint template_guid
        {
            get { return __pbn__template_guid ?? default; }
            set { if (__pbn__template_guid == value) return; __pbn__template_guid = value; OnPropertyChanged("template_guid"); }
        }
        public bool ShouldSerializetemplate_guid() => __pbn__template_guid != null;
        public void Resettemplate_guid() => __pbn__template_guid = null;

        private bool? __pbn__household_selected;
        [global::ProtoBuf.ProtoMember(2)]
        public bool household_selected
        {
            get { return __pbn__household_selected ?? default; }
            // Setting false on an unset flag stores it, so the flag is written; it still reads
            // false.
            set { if (__pbn__household_selected == value) return; __pbn__household_selected = value; OnPropertyChanged("household_selected"); }
        }
        public bool ShouldSerializehousehold_selected() => __pbn__household_selected != null;
        public void Resethousehold_selected() => __pbn__household_selected = null;

    }

    /// <summary>
    /// Persisted state of the tenant application service. The map is stored as a repeated list of
    /// entries, so nothing here stops two entries from sharing one template_guid; an empty list
    /// writes nothing.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class TenantApplicationServicePersistence : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [global::ProtoBuf.ProtoMember(1)]
        public global::System.Collections.Generic.List<EA.Draneto.Network.TemplateHouseholdSelectedStatus> template_selected_map { get; } = new();
    }
#endregion
}
