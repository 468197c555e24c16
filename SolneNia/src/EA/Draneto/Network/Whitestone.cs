/*
 * Declares protobuf-net message contracts: a transfer dialog with a required amount and a list of
 * per-lot entries, a picker response with optional text and a list of picker items, and a view
 * update entry pairing two required nested messages. Every setter stores the value and calls
 * OnPropertyChanged with the property name only when the backing field differs. Optional scalars
 * keep presence in nullable fields that ShouldSerialize methods test, and Reset methods clear that
 * presence without notifying. Unknown wire fields are kept in each class's extension store.
 */
using EA.Draneto.Network;
using ProtoBuf;
using SolneNia.Shared;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace EA.Draneto.Network;

[ProtoContract]
public class BalanceTransferDialog : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;
    private uint _transfer_amount;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    /// <summary>
    /// Required uint: written as a varint even when 0, and no negative amount can be held.
    /// </summary>
    [ProtoMember(1, IsRequired = true)]
    public uint transfer_amount
    {
        get
        {
            return this._transfer_amount;
        }
        set
        {
            var self = this;
            if (this._transfer_amount != value)
            {
                this._transfer_amount = value;
                self.OnPropertyChanged("transfer_amount");
            }
        }
    }

    /// <summary>
    /// Get-only and never null; deserialised lot entries are appended here in the order they are
    /// read.
    /// </summary>
    [ProtoMember(2)]
    public List<BalanceTransferLotData> lot_data { get; } = [];
}

[ProtoContract]
public class BalanceTransferLotData : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;
    private LocalizedString _lot_name;
    private ulong? __pbn__zone_id;
    private int? __pbn__balance;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    /// <summary>
    /// Compared with object.Equals, so assigning null over null raises nothing, and equality of
    /// non-null names rests on LocalizedString's Equals.
    /// </summary>
    [ProtoMember(1, IsRequired = true)]
    public LocalizedString lot_name
    {
        get
        {
            return this._lot_name;
        }
        set
        {
            var self = this;
            if (!object.Equals(this._lot_name, value))
            {
                this._lot_name = value;
                self.OnPropertyChanged("lot_name");
            }
        }
    }

    /// <summary>
    /// Varint ulong; unset and an assigned 0 both read 0, and ShouldSerializezone_id tells them
    /// apart.
    /// </summary>
    [ProtoMember(2)]
    public ulong zone_id
    {
        get
        {
            return this.__pbn__zone_id.GetValueOrDefault();
        }
        set
        {
            var self = this;
            if (this.__pbn__zone_id != value)
            {
                this.__pbn__zone_id = value;
                self.OnPropertyChanged("zone_id");
            }
        }
    }

    public bool ShouldSerializezone_id()
    {
        return this.__pbn__zone_id != null;
    }

    public void Resetzone_id()
    {
        this.__pbn__zone_id = null;
    }

    /// <summary>
    /// Signed, so a lot can carry a negative balance; written as a plain int32 varint, any negative
    /// value takes ten bytes on the wire.
    /// </summary>
    [ProtoMember(3)]
    public int balance
    {
        get
        {
            return this.__pbn__balance.GetValueOrDefault();
        }
        set
        {
            var self = this;
            if (this.__pbn__balance != value)
            {
                this.__pbn__balance = value;
                self.OnPropertyChanged("balance");
            }
        }
    }

    public bool ShouldSerializebalance()
    {
        return this.__pbn__balance != null;
    }

    public void Resetbalance()
    {
        this.__pbn__balance = null;
    }
}

/// <summary>
/// Tags run opposite to declaration order: picker_responses is tag 1 and text_input is tag 2.
/// </summary>
[ProtoContract]
public class MultiPickerResponse : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;
    private string __pbn__text_input;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    /// <summary>
    /// The getter never returns null: an unset value reads as "", matching DefaultValue, so only
    /// ShouldSerializetext_input shows whether text was set.
    /// </summary>
    [ProtoMember(2)]
    [DefaultValue("")]
    public string text_input
    {
        get
        {
            return this.__pbn__text_input ?? "";
        }
        set
        {
            var self = this;
            // This compares the raw backing field, not the getter. Assigning "" to an unset value
            // turns null into "", raises a notification and marks the field present. Ordinal
            // comparison is exact by character and ignores culture.
            if (!string.Equals(this.__pbn__text_input, value, StringComparison.Ordinal))
            {
                this.__pbn__text_input = value;
                self.OnPropertyChanged("text_input");
            }
        }
    }

    public bool ShouldSerializetext_input()
    {
        return this.__pbn__text_input != null;
    }

    /// <summary>
    /// Sets the field back to null without notifying; the getter then yields "" again.
    /// </summary>
    public void Resettext_input()
    {
        this.__pbn__text_input = null;
    }

    /// <summary>
    /// Never null; protobuf-net adds items to it in place during deserialisation.
    /// </summary>
    [ProtoMember(1)]
    public List<MultiPickerResponseItem> picker_responses { get; } = [];
}

[ProtoContract]
public class MultiPickerResponseItem : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;
    private ulong[] _choices;
    private uint? __pbn__picker_id;
    private uint[] _control_ids;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    /// <summary>
    /// No FixedSize here, so each ulong is written as a varint; compared by reference, so changing
    /// an element in place raises nothing.
    /// </summary>
    [ProtoMember(1)]
    public ulong[] choices
    {
        get
        {
            return this._choices;
        }
        set
        {
            var self = this;
            if (!object.Equals(this._choices, value))
            {
                this._choices = value;
                // nameof(choices) gives the same "choices" string the other setters pass as
                // literals, and it follows the property if it is renamed.
                self.OnPropertyChanged(nameof(choices));
            }
        }
    }

    /// <summary>
    /// Unset and an assigned 0 both read 0; ShouldSerializepicker_id tells them apart.
    /// </summary>
    [ProtoMember(2)]
    public uint picker_id
    {
        get
        {
            return this.__pbn__picker_id.GetValueOrDefault();
        }
        set
        {
            var self = this;
            if (this.__pbn__picker_id != value)
            {
                this.__pbn__picker_id = value;
                self.OnPropertyChanged("picker_id");
            }
        }
    }

    public bool ShouldSerializepicker_id()
    {
        return this.__pbn__picker_id != null;
    }

    public void Resetpicker_id()
    {
        this.__pbn__picker_id = null;
    }

    /// <summary>
    /// uint[] compared by reference like choices; a null array writes nothing.
    /// </summary>
    [ProtoMember(3)]
    public uint[] control_ids
    {
        get
        {
            return this._control_ids;
        }
        set
        {
            var self = this;
            if (!object.Equals(this._control_ids, value))
            {
                this._control_ids = value;
                self.OnPropertyChanged("control_ids");
            }
        }
    }
}

/// <summary>
/// Both members are nested messages compared with object.Equals, so whether an assignment notifies
/// rests on those types' Equals.
/// </summary>
[ProtoContract]
public class ViewUpdateEntry : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;
    private OperationChannel _primary_channel;
    private OperationList _operation_list;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    /// <summary>
    /// Assigning a new instance replaces the whole channel and notifies; changing a member of the
    /// held instance raises nothing here.
    /// </summary>
    [ProtoMember(1, IsRequired = true)]
    public OperationChannel primary_channel
    {
        get
        {
            return this._primary_channel;
        }
        set
        {
            var self = this;
            if (!object.Equals(this._primary_channel, value))
            {
                this._primary_channel = value;
                self.OnPropertyChanged("primary_channel");
            }
        }
    }

    [ProtoMember(2, IsRequired = true)]
    public OperationList operation_list
    {
        get
        {
            return this._operation_list;
        }
        set
        {
            var self = this;
            if (!object.Equals(this._operation_list, value))
            {
                this._operation_list = value;
                self.OnPropertyChanged("operation_list");
            }
        }
    }
}
