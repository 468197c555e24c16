/*
 * Message with a single required id naming a tutorial tip, written to the wire even when 0 because
 * IsRequired is set.
 */
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Network;

[ProtoContract]
public class SatisfyTutorialTip : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;
    private ulong _tutorialTipId;

    [ProtoMember(1, DataFormat = (ProtoBuf.DataFormat)3, IsRequired = true)]
    public ulong tutorial_tip_id
    {
        get => _tutorialTipId;
        set
        {
            // Reassigning the current id returns early, so no notification fires.
            if (_tutorialTipId == value) return;
            _tutorialTipId = value;
            OnPropertyChanged("tutorial_tip_id");
        }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
}
