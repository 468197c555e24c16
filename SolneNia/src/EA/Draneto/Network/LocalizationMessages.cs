/*
 * Defines three protobuf-net message contracts for localized text: a date and time split into
 * seven optional unsigned fields, a string identified by a required hash plus a list of tokens,
 * and a batch of such strings. Each property setter stores a value only when it differs from the
 * current one, then raises a change notification through the inherited OnPropertyChanged. The
 * optional date fields use nullable backing values so that the ShouldSerialize methods can tell
 * the serializer whether a field was ever set, and the Reset methods return a field to unset. Each
 * class also holds an extension object that protobuf-net uses to keep fields it does not
 * recognise.
 */
using System.Collections.Generic;

namespace EA.Draneto.Network;

[ProtoBuf.ProtoContract]
public class LocalizedDateAndTimeData : SolneNia.Shared.BRADATOProtoBuf, ProtoBuf.IExtensible
{
    /// <summary>
    /// Stays null until the serializer or a caller asks for it through GetExtensionObject with
    /// createIfMissing set.
    /// </summary>
    private ProtoBuf.IExtension __pbn__extensionData;

    /// <summary>
    /// Null means the field was never set or has been reset. The public getter still reports 0 in
    /// that case, so callers cannot tell unset from zero without ShouldSerializeseconds.
    /// </summary>
    private uint? __pbn__seconds;

    private uint? __pbn__minutes;

    private uint? __pbn__hours;

    private uint? __pbn__date;

    private uint? __pbn__month;

    private uint? __pbn__full_year;

    private uint? __pbn__date_and_time_format_hash;

    [ProtoBuf.ProtoMember(1)]
    public uint seconds
    {
        get
        {
            return  __pbn__seconds.GetValueOrDefault();
        }
        set
        {
            LocalizedDateAndTimeData localizedDateAndTimeData = this;
            // The getter reports 0 for an unset field, but the check reads the backing field, so
            // assigning 0 to an unset field stores it and it is written. Casting both sides to int
            // keeps the equality exact.
            if ((int?)__pbn__seconds != (int)value)
            {
                __pbn__seconds = new uint?(value);
                localizedDateAndTimeData.OnPropertyChanged("seconds");
            }
        }
    }

    [ProtoBuf.ProtoMember(2)]
    public uint minutes
    {
        get
        {
            return  __pbn__minutes.GetValueOrDefault();
        }
        set
        {
            LocalizedDateAndTimeData localizedDateAndTimeData = this;
            // This follows the same rule as the seconds setter. For example, assigning 0 to an
            // unset minutes compares null with 0, which is unequal, so 0 is stored, a notification
            // fires, and ShouldSerializeminutes then returns true.
            if ((int?)__pbn__minutes != (int)value)
            {
                __pbn__minutes = new uint?(value);
                localizedDateAndTimeData.OnPropertyChanged("minutes");
            }
        }
    }

    [ProtoBuf.ProtoMember(3)]
    public uint hours
    {
        get
        {
            return  __pbn__hours.GetValueOrDefault();
        }
        set
        {
            LocalizedDateAndTimeData localizedDateAndTimeData = this;
            if ((int?)__pbn__hours != (int)value)
            {
                __pbn__hours = new uint?(value);
                localizedDateAndTimeData.OnPropertyChanged("hours");
            }
        }
    }

    [ProtoBuf.ProtoMember(4)]
    public uint date
    {
        get
        {
            return  __pbn__date.GetValueOrDefault();
        }
        set
        {
            LocalizedDateAndTimeData localizedDateAndTimeData = this;
            if ((int?)__pbn__date != (int)value)
            {
                __pbn__date = new uint?(value);
                localizedDateAndTimeData.OnPropertyChanged("date");
            }
        }
    }

    [ProtoBuf.ProtoMember(5)]
    public uint month
    {
        get
        {
            return  __pbn__month.GetValueOrDefault();
        }
        set
        {
            LocalizedDateAndTimeData localizedDateAndTimeData = this;
            if ((int?)__pbn__month != (int)value)
            {
                __pbn__month = new uint?(value);
                localizedDateAndTimeData.OnPropertyChanged("month");
            }
        }
    }

    [ProtoBuf.ProtoMember(6)]
    public uint full_year
    {
        get
        {
            return  __pbn__full_year.GetValueOrDefault();
        }
        set
        {
            LocalizedDateAndTimeData localizedDateAndTimeData = this;
            if ((int?)__pbn__full_year != (int)value)
            {
                __pbn__full_year = new uint?(value);
                localizedDateAndTimeData.OnPropertyChanged("full_year");
            }
        }
    }

    [ProtoBuf.ProtoMember(7)]
    public uint date_and_time_format_hash
    {
        get
        {
            return  __pbn__date_and_time_format_hash.GetValueOrDefault();
        }
        set
        {
            LocalizedDateAndTimeData localizedDateAndTimeData = this;
            if ((int?)__pbn__date_and_time_format_hash != (int)value)
            {
                __pbn__date_and_time_format_hash = new uint?(value);
                localizedDateAndTimeData.OnPropertyChanged("date_and_time_format_hash");
            }
        }
    }

    /// <summary>
    /// Passes the field by reference so the library can create the extension object and store it
    /// back here when createIfMissing is true.
    /// </summary>
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    /// <summary>
    /// protobuf-net looks for methods named ShouldSerialize plus the member name before writing
    /// that member. This one returns false only when the field is unset, so an explicitly stored 0
    /// is still written.
    /// </summary>
    public bool ShouldSerializeseconds()
    {
        return __pbn__seconds.HasValue;
    }

    /// <summary>
    /// Clears the stored value. Afterwards the getter reads 0 and the field is left out of
    /// serialized output.
    /// </summary>
    public void Resetseconds()
    {
        __pbn__seconds = null;
    }

    public bool ShouldSerializeminutes()
    {
        return __pbn__minutes.HasValue;
    }

    public void Resetminutes()
    {
        __pbn__minutes = null;
    }

    public bool ShouldSerializehours()
    {
        return __pbn__hours.HasValue;
    }

    public void Resethours()
    {
        __pbn__hours = null;
    }

    public bool ShouldSerializedate()
    {
        return __pbn__date.HasValue;
    }

    public void Resetdate()
    {
        __pbn__date = null;
    }

    public bool ShouldSerializemonth()
    {
        return __pbn__month.HasValue;
    }

    public void Resetmonth()
    {
        __pbn__month = null;
    }

    public bool ShouldSerializefull_year()
    {
        return __pbn__full_year.HasValue;
    }

    public void Resetfull_year()
    {
        __pbn__full_year = null;
    }

    public bool ShouldSerializedate_and_time_format_hash()
    {
        return __pbn__date_and_time_format_hash.HasValue;
    }

    public void Resetdate_and_time_format_hash()
    {
        __pbn__date_and_time_format_hash = null;
    }
}

[ProtoBuf.ProtoContract]
public class LocalizedString : SolneNia.Shared.BRADATOProtoBuf, ProtoBuf.IExtensible
{
    private ProtoBuf.IExtension __pbn__extensionData;

    /// <summary>
    /// Not nullable, and member 1 is marked required, so the hash is always part of the message,
    /// even when it is 0.
    /// </summary>
    private uint _hash;

    /// <summary>
    /// Readonly and exposed with no setter, so tokens are added to this same list in place rather
    /// than by replacing the list.
    /// </summary>
    private readonly List<LocalizedStringToken> _tokens = new List<LocalizedStringToken>();

    [ProtoBuf.ProtoMember(1, IsRequired = true)]
    public uint hash
    {
        get
        {
            return _hash;
        }
        set
        {
            LocalizedString localizedString = this;
            // Casting both sides to int compares the same bits that a uint comparison would, so
            // the result is unchanged. When the hash differs, it is stored and a notification
            // follows.
            if ((int)_hash != (int)value)
            {
                _hash = value;
                localizedString.OnPropertyChanged("hash");
            }
        }
    }

    /// <summary>
    /// A repeated field. When the list is empty, nothing is written for member 2.
    /// </summary>
    [ProtoBuf.ProtoMember(2)]
    public List<LocalizedStringToken> tokens => _tokens;

    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
}

[ProtoBuf.ProtoContract]
public class LocalizedStringValidate : SolneNia.Shared.BRADATOProtoBuf, ProtoBuf.IExtensible
{
    private ProtoBuf.IExtension __pbn__extensionData;

    /// <summary>
    /// The only payload of the batch. It is filled in place like the token list, because the
    /// property has no setter.
    /// </summary>
    private readonly List<LocalizedString> _localized_strings = new List<LocalizedString>();

    [ProtoBuf.ProtoMember(1)]
    public List<LocalizedString> localized_strings => _localized_strings;

    /// <summary>
    /// Works the same way as the other two classes, keeping this batch's unknown fields in its own
    /// extension object.
    /// </summary>
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
}
