/*
 * Carries a required spin_speed float at protobuf field 1 and an optional transition_speed float
 * at field 2. transition_speed lives in a nullable backing field whose null state means unset.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace EA.Draneto.Network
{

    [global::ProtoBuf.ProtoContract()]
    public class SetPinWheelSpinSpeed : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private float _spin_speed;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public float spin_speed
        {
            get { return this._spin_speed; }
            // spin_speed is required, so unlike transition_speed it is written even when 0.
            set { if (this._spin_speed == value) return; this._spin_speed = value; this.OnPropertyChanged("spin_speed"); }
        }

        private float? __pbn__transition_speed;
        [global::ProtoBuf.ProtoMember(2)]
        public float transition_speed
        {
            get { return __pbn__transition_speed ?? default; }
            // Assigning 0 while unset stores transition_speed, so it is written.
            set { if (this.__pbn__transition_speed == value) return; this.__pbn__transition_speed = value; this.OnPropertyChanged("transition_speed"); }
        }
        /// <summary>
        /// Returns true once any value, 0 included, has been assigned. protobuf-net then writes
        /// field 2.
        /// </summary>
        public bool ShouldSerializetransition_speed() => __pbn__transition_speed != null;
        /// <summary>
        /// Clears transition_speed to unset without a change notification, so it reads 0 and is
        /// skipped when writing.
        /// </summary>
        public void Resettransition_speed() => __pbn__transition_speed = null;

    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
