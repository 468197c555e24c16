/*
 * Carries the text and enabled flag for a goal's button as a protobuf-net message, with tag 1 for
 * the text and tag 2 for the flag. Both setters skip equal values and otherwise store the value
 * and pass the property name to the inherited OnPropertyChanged. button_text is left out while
 * null, and is_enabled is written only once a value is stored.
 */
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Network;

[ProtoContract]
public class SituationGoalButtonData : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;
    private LocalizedString _buttonText;
    private bool? __pbn__is_enabled;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
        Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    [ProtoMember(1)]
    public LocalizedString button_text
    {
        get => this._buttonText;
        set
        {
            var self = this;
            bool flag = object.Equals(this._buttonText, value);
            if (flag)
            {
                return;
            }

            this._buttonText = value;
            self.OnPropertyChanged(nameof(button_text));
        }
    }

    [ProtoMember(2)]
    public bool is_enabled
    {
        get => this.__pbn__is_enabled.GetValueOrDefault();
        set
        {
            var self = this;
            // Reads false when unset. Assigning false stores it, so it is written.
            bool flag = this.__pbn__is_enabled == value;
            if (flag)
            {
                return;
            }

            this.__pbn__is_enabled = new bool?(value);
            self.OnPropertyChanged(nameof(is_enabled));
        }
    }

    /// <summary>
    /// Returns false until is_enabled is first assigned, and again after Resetis_enabled.
    /// </summary>
    public bool ShouldSerializeis_enabled() => this.__pbn__is_enabled.HasValue;
    public void Resetis_enabled() => this.__pbn__is_enabled = new bool?();
}
