/*
 * Holds the saved state of one career gig as a protobuf-net contract with twelve numbered fields.
 * Each scalar keeps a nullable backing field, so a value never set can be told apart from one set
 * to its default. Getters show unset as 0, false or an empty string, and the matching
 * ShouldSerialize methods let the serializer leave unset fields out. Objectives nest below as
 * MissionObjectiveData items, which in turn hold MissionCreatedSituations. A setter that changes
 * its value calls OnPropertyChanged with the property name.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using SolneNia.Shared;

namespace EA.Draneto.Persistence;

[ProtoContract]
public class CareerGigData : BRADATOProtoBuf, IExtensible
{
    /// <summary>
    /// Holds any fields read from the stream that no member maps to. GetExtensionObject creates it
    /// only when createIfMissing is true.
    /// </summary>
    private IExtension __pbn__extensionData;
    /// <summary>
    /// Null means never set or reset. ShouldSerializegig_type reports that null, and the getter
    /// shows it as 0.
    /// </summary>
    private ulong? __pbn__gig_type;
    private ulong? __pbn__gig_time;
    /// <summary>
    /// The list is created up front and has no setter, so it is never null and decoded items are
    /// added to this same instance.
    /// </summary>
    private List<MissionObjectiveData> _mission_objective_data = new List<MissionObjectiveData>();
    /// <summary>
    /// The three arrays have no presence methods: null stands for unset, and there is no
    /// ShouldSerialize or Reset for them.
    /// </summary>
    private ulong[] _cast_list;
    private ulong? __pbn__customer_sim_id;
    private bool? __pbn__gig_attended;
    private ulong[] _client_preferences;
    private ulong[] _known_client_preferences;
    private ulong? __pbn__client_lot_id;
    private uint? __pbn__budget_spent;
    private uint? __pbn__gig_budget;
    private string __pbn__client_hh_name;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    [ProtoMember(1)]
    public ulong gig_type
    {
        get => __pbn__gig_type ?? 0;
        // Compares the backing field, so assigning 0 to an unset field stores it and it is written.
        set { if (__pbn__gig_type == value) return; __pbn__gig_type = value; OnPropertyChanged(nameof(gig_type)); }
    }
    public bool ShouldSerializegig_type() => __pbn__gig_type != null;
    /// <summary>
    /// Reset does not call OnPropertyChanged, unlike the setter. Afterwards the getter returns 0
    /// and the field is left out of the next save.
    /// </summary>
    public void Resetgig_type() => __pbn__gig_type = null;

    [ProtoMember(2)]
    public ulong gig_time
    {
        get => __pbn__gig_time ?? 0;
        set { if (__pbn__gig_time == value) return; __pbn__gig_time = value; OnPropertyChanged(nameof(gig_time)); }
    }
    public bool ShouldSerializegig_time() => __pbn__gig_time != null;
    public void Resetgig_time() => __pbn__gig_time = null;

    [ProtoMember(3)]
    public ulong[] cast_list
    {
        get
        {
            return _cast_list;
        }
        set
        {
            // Static object.Equals compares array references. A new array with the same contents
            // still counts as a change, while editing elements in place raises nothing.
            if (Equals(_cast_list, value))
                return;
            _cast_list = value;
            OnPropertyChanged(nameof(cast_list));
        }
    }

    /// <summary>
    /// FixedSize writes the id as an 8-byte fixed64 instead of a varint, so every value costs 8
    /// bytes, however small.
    /// </summary>
    [ProtoMember(4, DataFormat = DataFormat.FixedSize)]
    public ulong customer_sim_id
    {
        get => __pbn__customer_sim_id ?? 0;
        set { if (__pbn__customer_sim_id == value) return; __pbn__customer_sim_id = value; OnPropertyChanged(nameof(customer_sim_id)); }
    }
    public bool ShouldSerializecustomer_sim_id() => __pbn__customer_sim_id != null;
    public void Resetcustomer_sim_id() => __pbn__customer_sim_id = null;

    [ProtoMember(5)]
    public bool gig_attended
    {
        get => __pbn__gig_attended ?? false;
        set { if (__pbn__gig_attended == value) return; __pbn__gig_attended = value; OnPropertyChanged(nameof(gig_attended)); }
    }
    public bool ShouldSerializegig_attended() => __pbn__gig_attended != null;
    public void Resetgig_attended() => __pbn__gig_attended = null;

    /// <summary>
    /// Adding or removing objectives changes the list directly and calls no OnPropertyChanged.
    /// </summary>
    [ProtoMember(6)]
    public List<MissionObjectiveData> mission_objective_data => _mission_objective_data;

    [ProtoMember(7)]
    public ulong[] client_preferences
    {
        get
        {
            return _client_preferences;
        }
        set
        {
            if (Equals(_client_preferences, value))
                return;
            _client_preferences = value;
            OnPropertyChanged(nameof(client_preferences));
        }
    }

    [ProtoMember(8)]
    public ulong[] known_client_preferences
    {
        get
        {
            return _known_client_preferences;
        }
        set
        {
            if (Equals(_known_client_preferences, value))
                return;
            _known_client_preferences = value;
            OnPropertyChanged(nameof(known_client_preferences));
        }
    }

    [ProtoMember(9)]
    public ulong client_lot_id
    {
        get => __pbn__client_lot_id ?? 0;
        set { if (__pbn__client_lot_id == value) return; __pbn__client_lot_id = value; OnPropertyChanged(nameof(client_lot_id)); }
    }
    public bool ShouldSerializeclient_lot_id() => __pbn__client_lot_id != null;
    public void Resetclient_lot_id() => __pbn__client_lot_id = null;

    [ProtoMember(10)]
    public uint budget_spent
    {
        get => __pbn__budget_spent ?? 0;
        set { if (__pbn__budget_spent == value) return; __pbn__budget_spent = value; OnPropertyChanged(nameof(budget_spent)); }
    }
    public bool ShouldSerializebudget_spent() => __pbn__budget_spent != null;
    public void Resetbudget_spent() => __pbn__budget_spent = null;

    [ProtoMember(11)]
    public uint gig_budget
    {
        get => __pbn__gig_budget ?? 0;
        set { if (__pbn__gig_budget == value) return; __pbn__gig_budget = value; OnPropertyChanged(nameof(gig_budget)); }
    }
    public bool ShouldSerializegig_budget() => __pbn__gig_budget != null;
    public void Resetgig_budget() => __pbn__gig_budget = null;

    [ProtoMember(12)]
    [DefaultValue("")]
    public string client_hh_name
    {
        // Unset reads as an empty string, yet only a stored value, even "", makes
        // ShouldSerializeclient_hh_name return true.
        get => __pbn__client_hh_name ?? "";
        // Compares the raw field, not the getter. Assigning "" to an unset name therefore records
        // it, and assigning null unsets it.
        set { if (string.Equals(__pbn__client_hh_name, value, StringComparison.Ordinal)) return; __pbn__client_hh_name = value; OnPropertyChanged(nameof(client_hh_name)); }
    }
    public bool ShouldSerializeclient_hh_name() => __pbn__client_hh_name != null;
    public void Resetclient_hh_name() => __pbn__client_hh_name = null;
}
