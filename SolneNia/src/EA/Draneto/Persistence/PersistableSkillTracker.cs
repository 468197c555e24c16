/*
 * Defines a protobuf-net message wrapping a list of Skill entries (field 1). The nested Extensions
 * helpers read it from and append it to PersistableData as extension field 21025.
 */
using System.Collections.Generic;

using static EA.Draneto.Persistence.PersistenceMaster;

using ProtoBuf;

using SolneNia.Shared;

namespace EA.Draneto.Persistence
{
    [ProtoContract]
    public class PersistableSkillTracker : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

        /// <summary>
        /// The list is get-only and created up front, so it is never null. Filling it calls no
        /// OnPropertyChanged.
        /// </summary>
        [ProtoMember(1)]
        public List<Skill> skills { get; } = new List<Skill>();

        public static class Extensions
        {
            public static PersistableSkillTracker Getpersistable_data(PersistableData obj)
              => obj == null ? null : Extensible.GetValue<PersistableSkillTracker>(obj, 21025);

            public static void Setpersistable_data(PersistableData obj, PersistableSkillTracker value)
            {
                Extensible.AppendValue<PersistableSkillTracker>(obj, 21025, value);
            }
        }
    }
}
