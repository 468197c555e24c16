using ProtoBuf;
using SolneNia.Shared;
using System;
using System.Collections.Generic;
using System.ComponentModel;

#nullable disable
namespace EA.Draneto.Network
{
  /// <summary>
  ///   Event information that pertains to the org panel.
  /// </summary>
  [ProtoContract]
  public class OrganizationEventInfo : global::SolneNia.Shared.BRADATOProtoBuf, IExtensible
  {
    private IExtension __pbn__extensionData;
    private ulong _dramaNodeId;
    private Schedule _schedule;
    private IconInfo _eventInfo;
    private LocalizedString _location;
    private ulong? __pbn__zone_id;

    /// <summary>
    /// Unknown fields read from the wire are kept here and written back out, so round-tripping
    /// keeps data this class does not declare.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    /// <summary>
    ///   id of the drama node storing the data.
    /// </summary>
    [ProtoMember(1, IsRequired = true)]
    public ulong drama_node_id
    {
      // IsRequired makes field 1 always written, including when the id is 0.
      get => this._dramaNodeId;
      set
      {
        OrganizationEventInfo organizationEventInfo = this;
        if ((long) this._dramaNodeId == (long) value)
          return;
        this._dramaNodeId = value;
        organizationEventInfo.OnPropertyChanged(nameof (drama_node_id));
      }
    }

    /// <summary>
    ///   Schedule for this event.
    /// </summary>
    [ProtoMember(2)]
    public Schedule schedule
    {
      get => this._schedule;
      set
      {
        OrganizationEventInfo organizationEventInfo = this;
        // object.Equals treats two nulls as equal, so assigning null over null raises no
        // notification.
        if (object.Equals((object) this._schedule, (object) value))
          return;
        this._schedule = value;
        organizationEventInfo.OnPropertyChanged(nameof (schedule));
      }
    }

    /// <summary>
    ///   UI information about the event.
    /// </summary>
    [ProtoMember(3)]
    public IconInfo event_info
    {
      get => this._eventInfo;
      set
      {
        OrganizationEventInfo organizationEventInfo = this;
        if (object.Equals((object) this._eventInfo, (object) value))
          return;
        this._eventInfo = value;
        organizationEventInfo.OnPropertyChanged(nameof (event_info));
      }
    }

    /// <summary>
    ///   Location string to be displayed.
    /// </summary>
    [ProtoMember(4)]
    public LocalizedString location
    {
      get => this._location;
      set
      {
        OrganizationEventInfo organizationEventInfo = this;
        if (object.Equals((object) this._location, (object) value))
          return;
        this._location = value;
        organizationEventInfo.OnPropertyChanged(nameof (location));
      }
    }

    [ProtoMember(5)]
    public ulong zone_id
    {
      // Reads as 0 when the field is absent, so 0 here can mean either "not sent" or "sent as 0";
      // only ShouldSerializezone_id tells them apart.
      get => this.__pbn__zone_id.GetValueOrDefault();
      set
      {
        OrganizationEventInfo organizationEventInfo = this;
        // Compares the raw field, not the getter. Assigning 0 to an unset zone_id therefore stores
        // it, so it is written.
        if ((long?) this.__pbn__zone_id == (long) value)
          return;
        this.__pbn__zone_id = new ulong?(value);
        organizationEventInfo.OnPropertyChanged(nameof (zone_id));
      }
    }

    /// <summary>
    /// protobuf-net calls this to decide whether to write field 5. The field is written once any
    /// value has been assigned.
    /// </summary>
    public bool ShouldSerializezone_id() => this.__pbn__zone_id.HasValue;

    /// <summary>
    /// Clears presence without raising PropertyChanged, even when the getter's result drops from,
    /// say, 7 to 0.
    /// </summary>
    public void Resetzone_id() => this.__pbn__zone_id = new ulong?();
  }

  /// <summary>
  ///   Sent from game to UI with data to be displayed on
  ///   the Organization Panel.
  /// </summary>
  [ProtoContract]
  public class OrganizationEventUpdate : global::SolneNia.Shared.BRADATOProtoBuf, IExtensible
  {
    private IExtension __pbn__extensionData;
    private ulong _orgId;
    private LocalizedString _noEventsAreScheduledString;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    /// <summary>
    ///   Id of the organization whose events will be updated.
    /// </summary>
    [ProtoMember(1, IsRequired = true)]
    public ulong org_id
    {
      get => this._orgId;
      set
      {
        OrganizationEventUpdate organizationEventUpdate = this;
        if ((long) this._orgId == (long) value)
          return;
        this._orgId = value;
        organizationEventUpdate.OnPropertyChanged(nameof (org_id));
      }
    }

    /// <summary>
    ///   Event information of any events that have not already happened and are
    ///   scheduled mid-drama.
    /// </summary>
    [ProtoMember(2)]
    public List<OrganizationEventInfo> events { get; } = new List<OrganizationEventInfo>();

    /// <summary>
    ///   Text to say in place of an icon if there are no events scheduled currently.
    /// </summary>
    [ProtoMember(3)]
    public LocalizedString no_events_are_scheduled_string
    {
      get => this._noEventsAreScheduledString;
      set
      {
        OrganizationEventUpdate organizationEventUpdate = this;
        if (object.Equals((object) this._noEventsAreScheduledString, (object) value))
          return;
        this._noEventsAreScheduledString = value;
        organizationEventUpdate.OnPropertyChanged(nameof (no_events_are_scheduled_string));
      }
    }
  }

  /// <summary>
  ///   Sent from Game to UI with data to be displayed on
  ///   the governance panel
  /// </summary>
  [ProtoContract]
  public class CivicPolicyPanelData : global::SolneNia.Shared.BRADATOProtoBuf, IExtensible
  {
    private IExtension __pbn__extensionData;
    private bool? __pbn__voting_open;
    private ulong? __pbn__repeal_policy_id;
    private uint? __pbn__repeal_policy_sigs;
    private LocalizedString _scheduleText;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    /// <summary>
    ///   True if we are currently in voting period.
    /// </summary>
    [ProtoMember(1)]
    public bool voting_open
    {
      // An absent field reads as false, the same as an explicit false.
      get => this.__pbn__voting_open.GetValueOrDefault();
      set
      {
        CivicPolicyPanelData policyPanelData = this;
        // Setting false on an unset field stores it, so the field is serialized.
        if (this.__pbn__voting_open == value)
          return;
        this.__pbn__voting_open = new bool?(value);
        policyPanelData.OnPropertyChanged(nameof (voting_open));
      }
    }

    public bool ShouldSerializevoting_open() => this.__pbn__voting_open.HasValue;

    /// <summary>
    /// Raises no change notification, although voting_open may go from true to false.
    /// </summary>
    public void Resetvoting_open() => this.__pbn__voting_open = new bool?();

    /// <summary>
    ///   The policy that is currently in effect and has been chosen to be repealed.
    /// </summary>
    [ProtoMember(2)]
    public ulong repeal_policy_id
    {
      get => this.__pbn__repeal_policy_id.GetValueOrDefault();
      set
      {
        CivicPolicyPanelData policyPanelData = this;
        if ((long?) this.__pbn__repeal_policy_id == (long) value)
          return;
        this.__pbn__repeal_policy_id = new ulong?(value);
        policyPanelData.OnPropertyChanged(nameof (repeal_policy_id));
      }
    }

    public bool ShouldSerializerepeal_policy_id() => this.__pbn__repeal_policy_id.HasValue;

    public void Resetrepeal_policy_id() => this.__pbn__repeal_policy_id = new ulong?();

    /// <summary>
    ///   The number of continued sigs for the current repeal policy.
    /// </summary>
    [ProtoMember(3)]
    public uint repeal_policy_sigs
    {
      get => this.__pbn__repeal_policy_sigs.GetValueOrDefault();
      set
      {
        CivicPolicyPanelData policyPanelData = this;
        // The int casts keep equality unchanged because the bits are reinterpreted, not converted.
        if ((int?) this.__pbn__repeal_policy_sigs == (int) value)
          return;
        this.__pbn__repeal_policy_sigs = new uint?(value);
        policyPanelData.OnPropertyChanged(nameof (repeal_policy_sigs));
      }
    }

    public bool ShouldSerializerepeal_policy_sigs() => this.__pbn__repeal_policy_sigs.HasValue;

    public void Resetrepeal_policy_sigs() => this.__pbn__repeal_policy_sigs = new uint?();

    /// <summary>
    ///   Localized text to inform the user about when the next voting period will open.
    /// </summary>
    [ProtoMember(4)]
    public LocalizedString schedule_text
    {
      get => this._scheduleText;
      set
      {
        CivicPolicyPanelData policyPanelData = this;
        if (object.Equals((object) this._scheduleText, (object) value))
          return;
        this._scheduleText = value;
        policyPanelData.OnPropertyChanged(nameof (schedule_text));
      }
    }
  }

  /// <summary>
  ///   A message that allows the code to send an arbitrary string to the
  ///   UI, which can then in turn send a message through its own code.
  /// </summary>
  [ProtoContract]
  public class SendUIMessage : global::SolneNia.Shared.BRADATOProtoBuf, IExtensible
  {
    private IExtension __pbn__extensionData;
    private string __pbn__message_name;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    [ProtoMember(1)]
    [DefaultValue("")]
    public string message_name
    {
      // A null backing field reads as "", which matches the DefaultValue attribute.
      get => this.__pbn__message_name ?? "";
      set
      {
        SendUIMessage sendUiMessage = this;
        // Compares the raw field, not the getter. Any non-null value assigned to an unset field
        // marks it present, even one equal to the getter's fallback. Assigning null clears
        // presence and still raises a notification.
        if (string.Equals(this.__pbn__message_name, value, StringComparison.Ordinal))
          return;
        this.__pbn__message_name = value;
        sendUiMessage.OnPropertyChanged(nameof (message_name));
      }
    }

    /// <summary>
    /// Written only when the backing field is non-null, not whenever the getter returns text.
    /// </summary>
    public bool ShouldSerializemessage_name() => this.__pbn__message_name != null;

    public void Resetmessage_name() => this.__pbn__message_name = (string) null;
  }

  /// <summary>
  /// Tell the UI whether or not a certain trait is at risk (e.g. highlight in the whims panel).
  /// </summary>
  [ProtoContract]
  public class SetTraitAtRiskState : global::SolneNia.Shared.BRADATOProtoBuf, IExtensible
  {
    private IExtension __pbn__extensionData;
    private ulong _traitId;
    private bool _atRisk;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    [ProtoMember(1, IsRequired = true)]
    public ulong trait_id
    {
      get => this._traitId;
      set
      {
        SetTraitAtRiskState traitAtRiskState = this;
        if ((long) this._traitId == (long) value)
          return;
        this._traitId = value;
        traitAtRiskState.OnPropertyChanged(nameof (trait_id));
      }
    }

    [ProtoMember(2, IsRequired = true)]
    public bool at_risk
    {
      get => this._atRisk;
      set
      {
        SetTraitAtRiskState traitAtRiskState = this;
        if (this._atRisk == value)
          return;
        this._atRisk = value;
        traitAtRiskState.OnPropertyChanged(nameof (at_risk));
      }
    }
  }

  /// <summary>
  ///   Turns the Camera on/off only for a single sim
  /// </summary>
  [ProtoContract]
  public class ToggleCustomCamera : global::SolneNia.Shared.BRADATOProtoBuf, IExtensible
  {
    private IExtension __pbn__extensionData;
    private ulong _simId;
    private bool _cameraOn;
    private uint _cameraMode;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    /// <summary>
    ///   The Sim id that we want to turn the camera for. Provide 0 for no specific sim.
    /// </summary>
    [ProtoMember(1, DataFormat = DataFormat.FixedSize, IsRequired = true)]
    public ulong sim_id
    {
      get => this._simId;
      set
      {
        ToggleCustomCamera toggleCustomCamera = this;
        // The long casts preserve equality; for example, ulong.MaxValue and -1 match only each
        // other.
        if ((long) this._simId == (long) value)
          return;
        this._simId = value;
        toggleCustomCamera.OnPropertyChanged(nameof (sim_id));
      }
    }

    /// <summary>
    ///   True if the camera should be on, false if the camera is to be turned off.
    /// </summary>
    [ProtoMember(2, IsRequired = true)]
    public bool camera_on
    {
      get => this._cameraOn;
      set
      {
        ToggleCustomCamera toggleCustomCamera = this;
        if (this._cameraOn == value)
          return;
        this._cameraOn = value;
        toggleCustomCamera.OnPropertyChanged(nameof (camera_on));
      }
    }

    /// <summary>
    ///   Designates which camera mode we should toggle on/off.
    /// </summary>
    [ProtoMember(3, IsRequired = true)]
    public uint camera_mode
    {
      get => this._cameraMode;
      set
      {
        ToggleCustomCamera toggleCustomCamera = this;
        if ((int) this._cameraMode == (int) value)
          return;
        this._cameraMode = value;
        toggleCustomCamera.OnPropertyChanged(nameof (camera_mode));
      }
    }
  }
}
