/*
 * Describes a single dialog choice as a protobuf-net message: a required numeric id, optional
 * localized texts, an optional UiDialogChoiceUiRequest, several optional argument messages, an
 * audio event name and an icon. Every setter compares against the stored backing field and calls
 * OnPropertyChanged with the property's name only when the value differs. The serializer decides
 * what to write from the backing fields: choice_id always, ui_request and audio_event_name through
 * their ShouldSerialize methods, and message fields when non-null. Fields read from data that are
 * not declared here are kept in the extension slot.
 */
using EA.Draneto.Network;
namespace DRASANEX.Draneto.Network
{
  /// <summary>
  /// One choice in a dialog. Nullable-backed scalars count as set once read from data or assigned
  /// any value. String and message fields count as set whenever they are non-null.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class UiDialogChoiceMessage : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Slot for fields read from data that this class does not declare; protobuf-net fills it
    /// through GetExtensionObject so they are written back when the object is serialized again.
    /// </summary>
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    /// <summary>
    /// Field 1 is required and backed by a plain uint, so it has no unset state and no
    /// ShouldSerialize or Reset pair; it is written on every serialization, 0 included.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"choice_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint choice_id
    {
      get { return __pbn__choice_id; }
      set { if (this.__pbn__choice_id == value) return; this.__pbn__choice_id = value; this.OnPropertyChanged("choice_id"); }
    }
    private uint __pbn__choice_id;

    /// <summary>
    /// Message-typed fields like this one have no ShouldSerialize method: null means absent and is
    /// not written, and any non-null instance is written even if all its own fields are unset.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"text", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public LocalizedString text
    {
      get { return __pbn__text; }
      // object.Equals defers to LocalizedString's own Equals, so whether an equal but distinct
      // instance is skipped depends on that type; under reference equality each new instance
      // replaces the old one and notifies.
      set { if (object.Equals(this.__pbn__text, value)) return; this.__pbn__text = value; this.OnPropertyChanged("text"); }
    }
    private LocalizedString __pbn__text;

    /// <summary>
    /// Field 3 is an enum written as a varint of its numeric value; the DefaultValue attribute
    /// matches the getter's fallback, NO_REQUEST.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"ui_request", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(UiDialogChoiceMessage.UiDialogChoiceUiRequest.NO_REQUEST)]
    public UiDialogChoiceMessage.UiDialogChoiceUiRequest ui_request
    {
      // The getter cannot tell an absent field from an explicit NO_REQUEST; use
      // ShouldSerializeui_request for that. Example: a fresh instance reads NO_REQUEST with
      // ShouldSerializeui_request false; after reading data with field 3 = 5 it reads
      // SHOW_SKILL_PANEL and the check is true.
      get { return __pbn__ui_request ?? UiDialogChoiceMessage.UiDialogChoiceUiRequest.NO_REQUEST; }
      // Compares the backing field, so assigning NO_REQUEST while unset stores it and raises a
      // notification, and it is then written explicitly.
      set { if (this.__pbn__ui_request == value) return; this.__pbn__ui_request = value; this.OnPropertyChanged("ui_request"); }
    }
    public bool ShouldSerializeui_request() => __pbn__ui_request != null;
    /// <summary>
    /// Clearing through Reset skips OnPropertyChanged, so listeners see no change even though
    /// ui_request may now read as NO_REQUEST instead of its earlier value.
    /// </summary>
    public void Resetui_request() => __pbn__ui_request = null;
    private UiDialogChoiceMessage.UiDialogChoiceUiRequest? __pbn__ui_request;

    /// <summary>
    /// The argument messages in fields 4, 5, 6, 10 and 13 are independent: this class does not tie
    /// any of them to ui_request, and several may be set at once.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"exchange_args", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public UiExchangeArgs exchange_args
    {
      get { return __pbn__exchange_args; }
      set { if (object.Equals(this.__pbn__exchange_args, value)) return; this.__pbn__exchange_args = value; this.OnPropertyChanged("exchange_args"); }
    }
    private UiExchangeArgs __pbn__exchange_args;

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"tutorial_args", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public UiTutorialArgs tutorial_args
    {
      get { return __pbn__tutorial_args; }
      set { if (object.Equals(this.__pbn__tutorial_args, value)) return; this.__pbn__tutorial_args = value; this.OnPropertyChanged("tutorial_args"); }
    }
    private UiTutorialArgs __pbn__tutorial_args;

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"command_with_args", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public UiCommandArgs command_with_args
    {
      get { return __pbn__command_with_args; }
      set { if (object.Equals(this.__pbn__command_with_args, value)) return; this.__pbn__command_with_args = value; this.OnPropertyChanged("command_with_args"); }
    }
    private UiCommandArgs __pbn__command_with_args;

    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"subtext", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public LocalizedString subtext
    {
      get { return __pbn__subtext; }
      set { if (object.Equals(this.__pbn__subtext, value)) return; this.__pbn__subtext = value; this.OnPropertyChanged("subtext"); }
    }
    private LocalizedString __pbn__subtext;

    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"disabled_text", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public LocalizedString disabled_text
    {
      get { return __pbn__disabled_text; }
      set { if (object.Equals(this.__pbn__disabled_text, value)) return; this.__pbn__disabled_text = value; this.OnPropertyChanged("disabled_text"); }
    }
    private LocalizedString __pbn__disabled_text;

    /// <summary>
    /// Field 9 reads as "" when unset, so an empty result from the getter does not mean the field
    /// is absent; check ShouldSerializeaudio_event_name instead.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"audio_event_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string audio_event_name
    {
      get { return __pbn__audio_event_name ?? ""; }
      // This compares the backing field rather than the getter. Assigning "" while unset stores ""
      // and marks the field set. Assigning null clears it like Resetaudio_event_name but, unlike
      // the Reset method, raises a notification.
      set { if (string.Equals(this.__pbn__audio_event_name, value, global::System.StringComparison.Ordinal)) return; this.__pbn__audio_event_name = value; this.OnPropertyChanged("audio_event_name"); }
    }
    /// <summary>
    /// protobuf-net calls this to decide whether to write field 9; it is true for any non-null
    /// value, "" included.
    /// </summary>
    public bool ShouldSerializeaudio_event_name() => __pbn__audio_event_name != null;
    public void Resetaudio_event_name() => __pbn__audio_event_name = null;
    private string __pbn__audio_event_name;

    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"ui_message_args", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public UiSendMessageArgs ui_message_args
    {
      get { return __pbn__ui_message_args; }
      set { if (object.Equals(this.__pbn__ui_message_args, value)) return; this.__pbn__ui_message_args = value; this.OnPropertyChanged("ui_message_args"); }
    }
    private UiSendMessageArgs __pbn__ui_message_args;

    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"tooltip_text", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public LocalizedString tooltip_text
    {
      get { return __pbn__tooltip_text; }
      set { if (object.Equals(this.__pbn__tooltip_text, value)) return; this.__pbn__tooltip_text = value; this.OnPropertyChanged("tooltip_text"); }
    }
    private LocalizedString __pbn__tooltip_text;

    /// <summary>
    /// Follows the same rules as the other message fields: written only when non-null, and a new
    /// value is ignored only when object.Equals reports it equal to the stored one.
    /// </summary>
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"button_icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public IconInfo button_icon
    {
      get { return __pbn__button_icon; }
      set { if (object.Equals(this.__pbn__button_icon, value)) return; this.__pbn__button_icon = value; this.OnPropertyChanged("button_icon"); }
    }
    private IconInfo __pbn__button_icon;

    /// <summary>
    /// Field 13 is the highest field number in this message; a new member needs a number not
    /// already used between 1 and 13.
    /// </summary>
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"show_build_buy_args", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public UiShowBuildBuyArgs show_build_buy_args
    {
      get { return __pbn__show_build_buy_args; }
      set { if (object.Equals(this.__pbn__show_build_buy_args, value)) return; this.__pbn__show_build_buy_args = value; this.OnPropertyChanged("show_build_buy_args"); }
    }
    private UiShowBuildBuyArgs __pbn__show_build_buy_args;

    /// <summary>
    /// Wire values for ui_request. The numbers, not the names, are what is written, so renumbering
    /// a member changes how existing data is read; each ProtoEnum name matches its identifier.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public enum UiDialogChoiceUiRequest
    {
      /// <summary>
      /// Zero is both the getter's fallback for an unset ui_request and the DefaultValue given on
      /// that property.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = @"NO_REQUEST")]
      NO_REQUEST = 0,
      [global::ProtoBuf.ProtoEnum(Name = @"SHOW_LESSONS")]
      SHOW_LESSONS = 1,
      [global::ProtoBuf.ProtoEnum(Name = @"SHOW_ACHIEVEMENTS")]
      SHOW_ACHIEVEMENTS = 2,
      [global::ProtoBuf.ProtoEnum(Name = @"SHOW_GALLERY_ITEM")]
      SHOW_GALLERY_ITEM = 3,
      [global::ProtoBuf.ProtoEnum(Name = @"SHOW_FAMILY_INVENTORY")]
      SHOW_FAMILY_INVENTORY = 4,
      [global::ProtoBuf.ProtoEnum(Name = @"SHOW_SKILL_PANEL")]
      SHOW_SKILL_PANEL = 5,
      [global::ProtoBuf.ProtoEnum(Name = @"SHOW_SUMMARY_PANEL")]
      SHOW_SUMMARY_PANEL = 6,
      [global::ProtoBuf.ProtoEnum(Name = @"SHOW_ASPIRATION_PANEL")]
      SHOW_ASPIRATION_PANEL = 7,
      [global::ProtoBuf.ProtoEnum(Name = @"SHOW_ASPIRATION_UI")]
      SHOW_ASPIRATION_UI = 8,
      [global::ProtoBuf.ProtoEnum(Name = @"SHOW_EVENT_UI")]
      SHOW_EVENT_UI = 9,
      [global::ProtoBuf.ProtoEnum(Name = @"SHOW_CAREER_PANEL")]
      SHOW_CAREER_PANEL = 10,
      [global::ProtoBuf.ProtoEnum(Name = @"SHOW_RELATIONSHIP_PANEL")]
      SHOW_RELATIONSHIP_PANEL = 11,
      [global::ProtoBuf.ProtoEnum(Name = @"SHOW_SIM_INVENTORY")]
      SHOW_SIM_INVENTORY = 12,
      [global::ProtoBuf.ProtoEnum(Name = @"SHOW_REWARD_STORE")]
      SHOW_REWARD_STORE = 13,
      [global::ProtoBuf.ProtoEnum(Name = @"SHOW_MOTIVE_PANEL")]
      SHOW_MOTIVE_PANEL = 14,
      [global::ProtoBuf.ProtoEnum(Name = @"SHOW_STATS")]
      SHOW_STATS = 15,
      [global::ProtoBuf.ProtoEnum(Name = @"SHOW_COLLECTIBLES")]
      SHOW_COLLECTIBLES = 16,
      [global::ProtoBuf.ProtoEnum(Name = @"SHOW_CAREER_UI")]
      SHOW_CAREER_UI = 17,
      [global::ProtoBuf.ProtoEnum(Name = @"TRANSITION_TO_NEIGHBORHOOD_SAVE")]
      TRANSITION_TO_NEIGHBORHOOD_SAVE = 18,
      [global::ProtoBuf.ProtoEnum(Name = @"TRANSITION_TO_MAIN_MENU_NO_SAVE")]
      TRANSITION_TO_MAIN_MENU_NO_SAVE = 19,
      [global::ProtoBuf.ProtoEnum(Name = @"SHOW_SHARE_PLAYER_PROFILE")]
      SHOW_SHARE_PLAYER_PROFILE = 20,
      [global::ProtoBuf.ProtoEnum(Name = @"SHOW_ASPIRATION_SELECTOR")]
      SHOW_ASPIRATION_SELECTOR = 21,
      [global::ProtoBuf.ProtoEnum(Name = @"SHOW_SHARE_MY_LIBRARY")]
      SHOW_SHARE_MY_LIBRARY = 22,
      [global::ProtoBuf.ProtoEnum(Name = @"SHOW_NOTEBOOK")]
      SHOW_NOTEBOOK = 23,
      [global::ProtoBuf.ProtoEnum(Name = @"SEND_COMMAND")]
      SEND_COMMAND = 24,
      [global::ProtoBuf.ProtoEnum(Name = @"CAREER_GO_TO_WORK")]
      CAREER_GO_TO_WORK = 25,
      [global::ProtoBuf.ProtoEnum(Name = @"CAREER_WORK_FROM_HOME")]
      CAREER_WORK_FROM_HOME = 26,
      [global::ProtoBuf.ProtoEnum(Name = @"CAREER_TAKE_PTO")]
      CAREER_TAKE_PTO = 27,
      [global::ProtoBuf.ProtoEnum(Name = @"CAREER_CALL_IN_SICK")]
      CAREER_CALL_IN_SICK = 28,
      [global::ProtoBuf.ProtoEnum(Name = @"SHOW_OCCULT_POWERS_PANEL")]
      SHOW_OCCULT_POWERS_PANEL = 29,
      [global::ProtoBuf.ProtoEnum(Name = @"SHOW_FAME_PERKS_PANEL")]
      SHOW_FAME_PERKS_PANEL = 30,
      [global::ProtoBuf.ProtoEnum(Name = @"SHOW_FACTION_REP_PANEL")]
      SHOW_FACTION_REP_PANEL = 31,
      [global::ProtoBuf.ProtoEnum(Name = @"SEND_UI_MESSAGE")]
      SEND_UI_MESSAGE = 32,
      [global::ProtoBuf.ProtoEnum(Name = @"PIVOTAL_MOMENT_ASK_LATER")]
      PIVOTAL_MOMENT_ASK_LATER = 33,
      [global::ProtoBuf.ProtoEnum(Name = @"SHOW_GHOST_POWERS_PERKS_PANEL")]
      SHOW_GHOST_POWERS_PERKS_PANEL = 34,
      [global::ProtoBuf.ProtoEnum(Name = @"SHOW_SMALL_BUSINESS_PERKS_PANEL")]
      SHOW_SMALL_BUSINESS_PERKS_PANEL = 35,
      [global::ProtoBuf.ProtoEnum(Name = @"SHOW_SMALL_BUSINESS_PANEL")]
      SHOW_SMALL_BUSINESS_PANEL = 36,
      [global::ProtoBuf.ProtoEnum(Name = @"SHOW_BUILD_BUY_WITH_FILTER")]
      SHOW_BUILD_BUY_WITH_FILTER = 37,
      /// <summary>
      /// Values run from 0 to 38 without gaps; a new member needs a number not used above.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = @"SHOW_SMALL_BUSINESS_CONFIGURATOR")]
      SHOW_SMALL_BUSINESS_CONFIGURATOR = 38
    }

  }
}
