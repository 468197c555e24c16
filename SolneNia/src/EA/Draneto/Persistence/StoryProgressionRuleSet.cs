/*
 * Describes a set of story progression rules as protobuf-net messages: the set carries an enabled
 * flag and a list of rules, and each rule carries an id and its own enabled flag. Every scalar is
 * optional, reads as 0 or false while unset, and is written only after it is assigned. Setters
 * skip equal values and otherwise raise a change notice named after the property, while the Reset
 * methods clear a value back to unset without one.
 */
using ProtoBuf;
using SolneNia.Shared;
using System.Collections.Generic;

namespace EA.Draneto.Persistence
{
    [ProtoContract]
    public class StoryProgressionRule : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;
        private ulong? __pbn__rule_id;
        private bool? __pbn__enabled;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        [ProtoMember(1)]
        public ulong rule_id
        {
            // Unset reads as 0, the same as an explicit 0, so ShouldSerializerule_id is the only
            // way to tell an assigned 0 id from a missing one.
            get { return __pbn__rule_id ?? 0; }
            set
            {
                if (__pbn__rule_id == value)
                    return;

                __pbn__rule_id = value;
                OnPropertyChanged("rule_id");
            }
        }
        public bool ShouldSerializerule_id() { return __pbn__rule_id != null; }
        public void Resetrule_id() { __pbn__rule_id = null; }

        [ProtoMember(2)]
        public bool enabled
        {
            // An unset rule reads as disabled. Setting false on an unset rule stores it, so it is
            // written.
            get { return __pbn__enabled ?? false; }
            set
            {
                if (__pbn__enabled == value)
                    return;

                __pbn__enabled = value;
                OnPropertyChanged("enabled");
            }
        }
        public bool ShouldSerializeenabled() { return __pbn__enabled != null; }
        public void Resetenabled() { __pbn__enabled = null; }
    }

    [ProtoContract]
    public class StoryProgressionRuleSet : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;
        private bool? __pbn__enabled;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        /// <summary>
        /// This flag uses field 2 while the rule list takes field 1, so the order of members in the
        /// class does not set the wire numbering.
        /// </summary>
        [ProtoMember(2)]
        public bool enabled
        {
            get { return __pbn__enabled ?? false; }
            set
            {
                if (__pbn__enabled == value)
                    return;

                __pbn__enabled = value;
                OnPropertyChanged("enabled");
            }
        }

        public bool ShouldSerializeenabled() { return __pbn__enabled != null; }
        public void Resetenabled() { __pbn__enabled = null; }

        [ProtoMember(1)]
        public List<StoryProgressionRule> rules { get; } = new List<StoryProgressionRule>();

    }
}
