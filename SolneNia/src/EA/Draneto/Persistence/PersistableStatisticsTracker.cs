/*
 * Defines a protobuf-net message wrapping a list of Statistic entries (field 1). The nested
 * Extensions helpers read it from and append it to PersistableData as extension field 21006.
 */
using System.Collections.Generic;

using static EA.Draneto.Persistence.PersistenceMaster;

using ProtoBuf;

using SolneNia.Shared;

namespace EA.Draneto.Persistence
{
    [ProtoContract]
    public class PersistableStatisticsTracker : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

        /// <summary>
        /// The list is get-only and initialized here, so it is never null. Deserialized entries are
        /// added to this same list.
        /// </summary>
        [ProtoMember(1)]
        public List<Statistic> statistics { get; } = new List<Statistic>();

        public static class Extensions
        {
            public static PersistableStatisticsTracker Getpersistable_data(PersistableData obj)
              => obj == null ? null : Extensible.GetValue<PersistableStatisticsTracker>(obj, 21006);

            public static void Setpersistable_data(PersistableData obj, PersistableStatisticsTracker value)
            {
                // Appends another occurrence of field 21006 to obj instead of replacing an
                // existing one.
                Extensible.AppendValue<PersistableStatisticsTracker>(obj, 21006, value);
            }
        }
    }
}
