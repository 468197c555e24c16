/*
 * Protobuf-net contract holding a roommate ad and a list of roommate entries, keeping unrecognised
 * wire fields in an extension object so they survive a read-write round trip.
 */
using System.Collections.Generic;
using ProtoBuf;
using SolneNia.Shared;
using System.Xml.Serialization;

namespace EA.Draneto.Persistence {
    [ProtoContract]
    public class PersistableRoommateService : BRADATOProtoBuf, IExtensible {
        private IExtension __pbn__extensionData;
        private  RoommateAdInfo adInfo;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }
        
        /// <summary>
        /// The setter skips OnPropertyChanged when the new value equals the current one by
        /// object.Equals.
        /// </summary>
        [ProtoMember(2)]
        public RoommateAdInfo ad_info {
            get => this.adInfo;
            set {
                if (object.Equals((object) this.adInfo, (object) value))
                    return;
                this.adInfo = value;
            OnPropertyChanged("ad_info");
            }
        }
        

        [ProtoMember(1)]
        public List<RoommateData> roommate_datas { get; } = new List<RoommateData>();
    }
}
