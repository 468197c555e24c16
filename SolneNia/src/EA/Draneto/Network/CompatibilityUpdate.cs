/*
 * Defines a protobuf-net message holding a level, two ResourceKey icons and two LocalizedString
 * texts under field numbers 1 to 5. Each setter stores a new value and calls the inherited
 * OnPropertyChanged with the property name only when the value differs from the stored one.
 * Unknown fields read from the wire are kept in the extension object.
 */
using SolneNia.Shared;

namespace EA.Draneto.Network
{
    [global::ProtoBuf.ProtoContract()]
    public class CompatibilityUpdate : BRADATOProtoBuf, global::ProtoBuf.IExtensible {
        /// <summary>
        /// Stays null until GetExtensionObject is called with createIfMissing true.
        /// </summary>
        private global::ProtoBuf.IExtension __pbn__extensionData;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Null means unset; the getter then reports 0, so an unset level and a stored 0 read alike
        /// but serialize differently.
        /// </summary>
        private ulong? __pbn__level;
        [global::ProtoBuf.ProtoMember(1)]
        public ulong level {
          get => __pbn__level ?? 0;
          set {
            var owner = this;
            // Compares the backing field, so assigning 0 to an unset level stores it.
            if (__pbn__level == value)
              return;
            this.__pbn__level = value;
            owner.OnPropertyChanged("level");
          }
        }
        /// <summary>
        /// protobuf-net checks this before writing field 1, so a stored 0 is written but an unset
        /// level is not.
        /// </summary>
        public bool ShouldSerializelevel() => this.__pbn__level.HasValue;
        /// <summary>
        /// Returns level to unset without raising OnPropertyChanged.
        /// </summary>
        public void Resetlevel() => this.__pbn__level = new ulong?();

        private ResourceKey __pbn__icon;
        [global::ProtoBuf.ProtoMember(2)]
        public ResourceKey icon {
          get => __pbn__icon;
          set {
            var owner = this;
            if (object.Equals((object) __pbn__icon, (object) value))
              return;
            __pbn__icon = value;
            owner.OnPropertyChanged("icon");
          }
        }

        private ResourceKey __pbn__small_icon;
        [global::ProtoBuf.ProtoMember(3)]
        public ResourceKey small_icon {
          get => __pbn__small_icon;
          set {
            var owner = this;
            if (object.Equals((object) __pbn__small_icon, (object) value))
              return;
            __pbn__small_icon = value;
            owner.OnPropertyChanged("small_icon");
          }
        }

        private LocalizedString __pbn__name;
        [global::ProtoBuf.ProtoMember(4)]
        public LocalizedString name {
          get => __pbn__name;
          set {
            var owner = this;
            if (object.Equals((object) __pbn__name, (object) value))
              return;
            __pbn__name = value;
            owner.OnPropertyChanged("name");
          }
        }

        private LocalizedString __pbn__desc;
        [global::ProtoBuf.ProtoMember(5)]
        public LocalizedString desc {
          get => __pbn__desc;
          set {
            var owner = this;
            // Static object.Equals treats two nulls as equal, so setting null on an empty desc
            // raises no change.
            if (object.Equals((object) __pbn__desc, (object) value))
              return;
            __pbn__desc = value;
            owner.OnPropertyChanged("desc");
          }
        }
    }
}
