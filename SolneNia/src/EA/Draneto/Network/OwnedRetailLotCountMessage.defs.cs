using MahApps.Metro.Controls;
using ProtoBuf;
using SolneNia.Core;
using SolneNia.Shared;

namespace EA.Draneto.Network
{
    /// <summary>
    /// Carries a single count. Because the field is required, readers always receive it, even when
    /// it is 0.
    /// </summary>
    [ProtoContract]
    public class OwnedRetailLotCountMessage : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;
        private uint _owned_lot_count;


        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        [ProtoMember(1, IsRequired = true)]
        public uint owned_lot_count
        {
            get
            {
                return this._owned_lot_count;
            }
            set
            {
                var i = this;
                // Casting both sides to int keeps equality, so values above int.MaxValue still
                // compare correctly.
                if ((int)this._owned_lot_count == (int)value)
                    return;
                this._owned_lot_count = value;
                i.OnPropertyChanged("owned_lot_count");
            }
        }
    }
}
