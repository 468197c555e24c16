/*
 * Defines a protobuf-net message for a horse competition selection: an update flag, the chosen sim
 * and horse, and a list of competition metadata. Each setter stores a value only when it differs
 * from the current one and then calls OnPropertyChanged with the property name.
 */
namespace EA.Draneto.Network
{
    using ProtoBuf;
    using System.ComponentModel;
    using System.Collections.Generic;
    using SolneNia.Shared;
    [ProtoContract]
    public class ShowHorseCompetitionSelector : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;
        /// <summary>
        /// Null means the flag was never set. The getter reports that as false, and
        /// ShouldSerializeis_update keeps an unset flag off the wire.
        /// </summary>
        private bool? __pbn__is_update;
        [ProtoMember(1), DefaultValue(false)]
        public bool is_update
        {
            get => this.__pbn__is_update.GetValueOrDefault(false);
            set
            {
                // Assigning false or true to an unset flag marks it as set, so it goes on the wire.
                if (__pbn__is_update == value) return;
                __pbn__is_update = value;
                this.OnPropertyChanged("is_update");}
        }
        /// <summary>
        /// protobuf-net finds this method by its name and calls it before writing tag 1.
        /// Resetis_update returns the flag to unset, so it is omitted again.
        /// </summary>
        public bool ShouldSerializeis_update() => this.__pbn__is_update != null;
        public void Resetis_update()
        {
            this.__pbn__is_update = null;
        }
        private HorseCompetitionAssigneeData _selected_sim;
        [ProtoMember(2)]
        public HorseCompetitionAssigneeData selected_sim
        {
            get => _selected_sim;
            set
            {
                // object.Equals is used here, so assigning the same instance, or null over null,
                // returns early without a notification.
                if (Equals(_selected_sim, value)) return;
                _selected_sim = value;
                this.OnPropertyChanged("selected_sim");}
        }

        private HorseCompetitionAssigneeData _selected_horse;
        [ProtoMember(3)]
        public HorseCompetitionAssigneeData selected_horse
        {
            get => _selected_horse;
            set
            {
                if (Equals(_selected_horse, value)) return;
                _selected_horse = value;
                this.OnPropertyChanged("selected_horse");
            }
        }

        /// <summary>
        /// The list is created here and exposed without a setter, so it is never null. protobuf-net
        /// fills this same instance on read, and adding items raises no notification.
        /// </summary>
        private List<HorseCompetitionMetadata> _competition_metadatas = new List<HorseCompetitionMetadata>();
        [ProtoMember(4)]
        public List<HorseCompetitionMetadata> competition_metadatas => _competition_metadatas;

        /// <summary>
        /// protobuf-net keeps fields with unknown tags in __pbn__extensionData, so they survive a
        /// read followed by a write. With createIfMissing false it can return null when nothing was
        /// stored.
        /// </summary>
        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
    }

}
