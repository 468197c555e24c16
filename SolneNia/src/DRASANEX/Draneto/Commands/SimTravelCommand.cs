/*
 * Defines a protobuf-net command message with a destination zone id and a string of selected sims,
 * both marked required so protobuf-net writes the id even when it is 0. Each setter returns early
 * on an unchanged value, and otherwise stores it and calls OnPropertyChanged.
 */
using ProtoBuf;
using SolneNia.Shared;
using System.Xml.Serialization;

namespace DRASANEX.Draneto.Commands
{
    [ProtoContract]
    public class SimTravelCommand : BRADATOProtoBuf, IExtensible
    {
        private ulong _destZoneID;
        private string _selectedSims;
        private IExtension __pbn__extensionData;

        [ProtoMember(1, IsRequired = true)]
        public ulong destZoneID
        {
            get
            {
                return _destZoneID;
            }
            set
            {
                SimTravelCommand simTravelCommand = this;
                if (_destZoneID == value)
                    return;
                this._destZoneID = value;
                simTravelCommand.OnPropertyChanged("destZoneID");
            }
        }

        /// <summary>
        /// Held as one string; this class does not split or check its contents.
        /// </summary>
        [ProtoMember(2, IsRequired = true)]
        public string selectedSims
        {
            get
            {
                return _selectedSims;
            }
            set
            {
                SimTravelCommand simTravelCommand = this;
                if (string.Equals(_selectedSims, value, System.StringComparison.Ordinal))
                    return;
                this._selectedSims = value;
                simTravelCommand.OnPropertyChanged("selectedSims");
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
        }
    }
}
