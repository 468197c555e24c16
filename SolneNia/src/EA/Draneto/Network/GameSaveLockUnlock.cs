/*
 * Carries a save lock state as a required is_locked flag and an optional localized reason. Each
 * setter raises a change notification only when the stored value actually changes.
 */
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Network;

[ProtoContract]
public class GameSaveLockUnlock : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;
    private bool _isLocked;
    private LocalizedString _lockReason;

    /// <summary>
    /// IsRequired makes the flag go on the wire even when it is false, so a reader sees an explicit
    /// unlock rather than an absent field.
    /// </summary>
    [ProtoMember(1, IsRequired = true)]
    public bool is_locked
    {
        get => _isLocked;
        set
        {
            if (_isLocked == value) return;
            _isLocked = value;
            OnPropertyChanged("is_locked");
        }
    }

    [ProtoMember(3)]
    public LocalizedString lock_reason
    {
        get => _lockReason;
        set
        {
            if (object.Equals((object)_lockReason, (object)value)) return;
            _lockReason = value;
            OnPropertyChanged("lock_reason");
        }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
}
