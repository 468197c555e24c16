/*
 * Defines four protobuf-net message contracts on BRADATOProtoBuf that use the same change-checked
 * setters: a request number paired with a zone_id, a camera focus event, and a pair of messages
 * that enable or disable a pending interaction headline. RequestNumberMessage has only required
 * fields, which are always written. The other three classes keep their scalars in nullable backing
 * fields with ShouldSerialize and Reset methods, so each scalar is written only after it has been
 * assigned. Their Vector3 and IconInfo members have no such pair.
 */
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class RequestNumberMessage : BRADATOProtoBuf, IExtensible
    {
        /// <summary>
        /// Keeps wire fields with unknown tags so protobuf-net can write them back on
        /// reserialization; the interface member creates the field only when asked to.
        /// </summary>
        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        #region request
        private ulong _request;
        /// <summary>
        /// Both tags are required, so request and zone_id go out even when 0.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public ulong request
        {
            get => _request;
            set { if (_request == value) return; _request = value; OnPropertyChanged(nameof(request)); }
        }
        #endregion

        #region zone_id
        private ulong _zone_id;
        [ProtoMember(2, IsRequired = true)]
        public ulong zone_id
        {
            get => _zone_id;
            set { if (_zone_id == value) return; _zone_id = value; OnPropertyChanged(nameof(zone_id)); }
        }
        #endregion
    }

    [ProtoContract]
    public class FocusCameraEvent : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        #region id
        private ulong? __pbn__id;
        [ProtoMember(1)]
        public ulong id
        {
            get => __pbn__id ?? default(ulong);
            // An unset id reads as 0. Check ShouldSerializeid to tell an absent id from an explicit
            // 0; assigning 0 while unset stores it.
            set { if (__pbn__id == value) return; __pbn__id = value; OnPropertyChanged(nameof(id)); }
        }
        public bool ShouldSerializeid() => __pbn__id != null;
        /// <summary>
        /// Clears presence directly, bypassing the setter, so no OnPropertyChanged is raised and id
        /// reads 0 again.
        /// </summary>
        public void Resetid() => __pbn__id = default(ulong?);
        #endregion

        #region location
        /// <summary>
        /// location (tag 2) and position (tag 4) are separate fields of the same type; setting one
        /// does not affect the other.
        /// </summary>
        private Vector3 _location;
        [ProtoMember(2)]
        public Vector3 location
        {
            get => _location;
            // Equals(object, object) treats two nulls or the same reference as equal and otherwise
            // uses Vector3's own Equals to decide whether to notify.
            set { if (Equals(_location, value)) return; _location = value; OnPropertyChanged(nameof(location)); }
        }
        #endregion

        #region follow_mode
        private bool? __pbn__follow_mode;
        [ProtoMember(3)]
        public bool follow_mode
        {
            // Unset reads as false; assigning false to an unset field stores it, so it is written.
            get => __pbn__follow_mode ?? default(bool);
            set { if (__pbn__follow_mode == value) return; __pbn__follow_mode = value; OnPropertyChanged(nameof(follow_mode)); }
        }
        /// <summary>
        /// protobuf-net checks this before writing tag 3, so follow_mode is sent only after an
        /// assignment.
        /// </summary>
        public bool ShouldSerializefollow_mode() => __pbn__follow_mode != null;
        public void Resetfollow_mode() => __pbn__follow_mode = default(bool?);
        #endregion

        #region position
        private Vector3 _position;
        [ProtoMember(4)]
        public Vector3 position
        {
            get => _position;
            set { if (Equals(_position, value)) return; _position = value; OnPropertyChanged(nameof(position)); }
        }
        #endregion
    }

    /// <summary>
    /// Tags 2 and 3 here hold si_id and icon_info, while DisablePendingInteractionHeadline uses the
    /// same tags for group_id and canceled, so the two layouts are not interchangeable.
    /// </summary>
    [ProtoContract]
    public class EnablePendingInteractionHeadline : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        #region sim_id
        private ulong? __pbn__sim_id;
        [ProtoMember(1)]
        public ulong sim_id
        {
            get => __pbn__sim_id ?? default(ulong);
            set { if (__pbn__sim_id == value) return; __pbn__sim_id = value; OnPropertyChanged(nameof(sim_id)); }
        }
        public bool ShouldSerializesim_id() => __pbn__sim_id != null;
        public void Resetsim_id() => __pbn__sim_id = default(ulong?);
        #endregion

        #region si_id
        /// <summary>
        /// Tracked apart from sim_id, so either one can be present while the other is absent.
        /// </summary>
        private ulong? __pbn__si_id;
        [ProtoMember(2)]
        public ulong si_id
        {
            get => __pbn__si_id ?? default(ulong);
            set { if (__pbn__si_id == value) return; __pbn__si_id = value; OnPropertyChanged(nameof(si_id)); }
        }
        public bool ShouldSerializesi_id() => __pbn__si_id != null;
        public void Resetsi_id() => __pbn__si_id = default(ulong?);
        #endregion

        #region icon_info
        private IconInfo _icon_info;
        [ProtoMember(3)]
        public IconInfo icon_info
        {
            get => _icon_info;
            set { if (Equals(_icon_info, value)) return; _icon_info = value; OnPropertyChanged(nameof(icon_info)); }
        }
        #endregion
    }

    [ProtoContract]
    public class DisablePendingInteractionHeadline : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        #region sim_id
        private ulong? __pbn__sim_id;
        [ProtoMember(1)]
        public ulong sim_id
        {
            get => __pbn__sim_id ?? default(ulong);
            set { if (__pbn__sim_id == value) return; __pbn__sim_id = value; OnPropertyChanged(nameof(sim_id)); }
        }
        public bool ShouldSerializesim_id() => __pbn__sim_id != null;
        public void Resetsim_id() => __pbn__sim_id = default(ulong?);
        #endregion

        #region group_id
        private ulong? __pbn__group_id;
        [ProtoMember(2)]
        public ulong group_id
        {
            get => __pbn__group_id ?? default(ulong);
            set { if (__pbn__group_id == value) return; __pbn__group_id = value; OnPropertyChanged(nameof(group_id)); }
        }
        public bool ShouldSerializegroup_id() => __pbn__group_id != null;
        public void Resetgroup_id() => __pbn__group_id = default(ulong?);
        #endregion

        #region canceled
        private bool? __pbn__canceled;
        [ProtoMember(3)]
        public bool canceled
        {
            get => __pbn__canceled ?? default(bool);
            // For example, on a fresh message canceled = false stores false, so field 3 goes out as
            // false.
            set { if (__pbn__canceled == value) return; __pbn__canceled = value; OnPropertyChanged(nameof(canceled)); }
        }
        public bool ShouldSerializecanceled() => __pbn__canceled != null;
        /// <summary>
        /// After this reset, canceled reads false and tag 3 is omitted. Output is the same as for a
        /// fresh message and differs from one with an explicit false.
        /// </summary>
        public void Resetcanceled() => __pbn__canceled = default(bool?);
        #endregion
    }
}
