/*
 * Defines a protobuf-net message holding a list of Commodity entries (field 1) and a 64-bit save
 * time (field 2). The nested Extensions helpers read it from and append it to PersistableData as
 * extension field 21005.
 */
using System.Collections.Generic;

using static EA.Draneto.Persistence.PersistenceMaster;

using ProtoBuf;

using SolneNia.Shared;

namespace EA.Draneto.Persistence
{
    [ProtoContract]
    public class PersistableCommodityTracker : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;
        private ulong? __pbn__time_of_last_save;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

        [ProtoMember(2)]
        public ulong time_of_last_save
        {
            get
            {
                return this.__pbn__time_of_last_save.GetValueOrDefault();
            }
            set
            {
                // Assigning 0 to an unset field stores it, so the field is present.
                if (this.__pbn__time_of_last_save == value)
                    return;
                this.__pbn__time_of_last_save = new ulong?(value);
                this.OnPropertyChanged("time_of_last_save");
            }
        }

        public bool ShouldSerializetime_of_last_save() => this.__pbn__time_of_last_save.HasValue;

        public void Resettime_of_last_save() => this.__pbn__time_of_last_save = new ulong?();

        /// <summary>
        /// The list is created with the object and has no setter, so it is never null and
        /// deserialization fills this same instance. Adding items calls no OnPropertyChanged.
        /// </summary>
        [ProtoMember(1)]
        public List<Commodity> commodities { get; } = new List<Commodity>();

        public static class Extensions
        {
            /// <summary>
            /// A null PersistableData yields null without any lookup.
            /// </summary>
            public static PersistableCommodityTracker Getpersistable_data(PersistableData obj)
              => obj == null ? null : Extensible.GetValue<PersistableCommodityTracker>(obj, 21005);

            public static void Setpersistable_data(PersistableData obj, PersistableCommodityTracker value)
            {
                // AppendValue adds the message as another occurrence of field 21005 rather than
                // overwriting one already present.
                Extensible.AppendValue<PersistableCommodityTracker>(obj, 21005, value);
            }
        }
    }
}
