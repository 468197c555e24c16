/*
 * Defines two protobuf-serialized records: one holds zone preference entries, the other holds the
 * active scenario, whose setter raises a change notification only when the value differs.
 */
using ProtoBuf;
using SolneNia.Core;
using SolneNia.Shared;
using SolneNia.UI;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using DRASANEX.Draneto.Persistence;

namespace EA.Draneto.Persistence
{
    [ProtoContract]
    public class ObjectPreferenceTracker : BRADATOProtoBuf, IExtensible
    {
        /// <summary>
        /// Keeps protobuf fields that map to no member, so they survive a read-then-write round
        /// trip; it is created on demand through GetExtensionObject.
        /// </summary>
        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Getter-only and initialized here, so deserialization adds to this list and it is never
        /// null.
        /// </summary>
        [ProtoMember(1)]
        public List<ZonePreferenceData> zone_preference_datas { get; } = new List<ZonePreferenceData>();
    }

    [ProtoContract]
    public class GameplayScenarioTrackerData : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private GameplayScenarioData _active_scenario_data;
        [ProtoMember(1)]
        public GameplayScenarioData active_scenario_data
        {
            get => _active_scenario_data;
            set
            {
                // The static object.Equals counts two nulls as equal, so setting the same value
                // again, null included, raises no notification.
                if (Equals(_active_scenario_data, value)) return;
                _active_scenario_data = value;
                OnPropertyChanged("active_scenario_data");
            }
        }
    }
}
