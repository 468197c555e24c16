/*
 * Carries a protobuf list of 64-bit ids, keeps unknown fields through the extension object, and
 * notifies when the array is replaced.
 */
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto;

[ProtoContract]
public class IdList : BRADATOProtoBuf, IExtensible {
    private IExtension __pbn__extensionData;
    private ulong[] _ids;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    [ProtoMember(1, DataFormat = DataFormat.FixedSize)]
    public ulong[] ids {
        get { return _ids; }
        set {
            // Arrays compare by reference, so editing elements in place never notifies.
            if (!Equals(_ids, value)) {
                _ids = value;
                OnPropertyChanged("ids");
            }
        }
    }
}
