/*
 * Carries a protobuf update for a sim with a required sim_id and an optional alert_type. sim_id is
 * a plain field that is always written. alert_type sits in a nullable field, so
 * ShouldSerializealert_type can leave it out until it is assigned and Resetalert_type can clear
 * it.
 */
using MahApps.Metro.Controls;
using ProtoBuf;
using SolneNia.Core;
using SolneNia.Shared;
using System.Collections.Generic;
using System.ComponentModel;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class SimAlertUpdate : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;
        private ulong _sim_id;
        private SimAlertUpdate.AlertType? __pbn__alert_type;

        [ProtoContract]
        public enum AlertType
        {
            /// <summary>
            /// NONE is 0, so an unset alert_type reads as NONE through GetValueOrDefault.
            /// </summary>
            NONE = 0,
            PET_DISTRESS = 1,
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        /// <summary>
        /// FixedSize writes the id as a fixed 8-byte value instead of a varint, so any reader must
        /// expect that encoding for tag 1.
        /// </summary>
        [ProtoMember(1, DataFormat = DataFormat.FixedSize, IsRequired = true)]
        public ulong sim_id
        {
            get
            {
                return this._sim_id;
            }
            set
            {
                var i = this;
                if (this._sim_id == (ulong)value)
                    return;
                this._sim_id = value;
                i.OnPropertyChanged("sim_id");
            }
        }

        [ProtoMember(2), DefaultValue(SimAlertUpdate.AlertType.NONE)]
        public SimAlertUpdate.AlertType alert_type
        {
            get
            {
                return this.__pbn__alert_type.GetValueOrDefault();
            }
            set
            {
                var i = this;
                // Assigning NONE while unset stores it, so it is written.
                if ((int?)this.__pbn__alert_type == (int)value)
                    return;
                this.__pbn__alert_type = new SimAlertUpdate.AlertType?(value);
                i.OnPropertyChanged("alert_type");
            }
        }

        public bool ShouldSerializealert_type()
        {
            return this.__pbn__alert_type.HasValue;
        }

        /// <summary>
        /// Clears the value without raising a notification.
        /// </summary>
        public void Resetalert_type()
        {
            this.__pbn__alert_type = new SimAlertUpdate.AlertType?();
        }
    }
}
