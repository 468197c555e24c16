/*
 * Models a picker dialog as a protobuf-net message: a required type and title, optional ids,
 * selection limits and flags, per-kind payload objects, and lists of rows, filters and per-slot
 * limits. Scalar options keep nullable backing fields, so an unset value differs from an explicit
 * 0 or false. Getters return a fallback, and paired ShouldSerialize and Reset methods let
 * protobuf-net skip unset fields and let callers clear them. Each setter returns early on an equal
 * value; otherwise it stores the value and then calls OnPropertyChanged, so a handler sees the new
 * value. The three lists have no setters and are filled in place without change events.
 */
namespace EA.Draneto.Network
{
  [ProtoBuf.ProtoContract()]
  public class UiDialogPicker : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Members start at 1, so the numeric value 0 names no member. The description_display getter
    /// therefore falls back to DEFAULT rather than to default(DescriptionDisplay).
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public enum DescriptionDisplay
    {
      DEFAULT = 1,
      NO_DESCRIPTION = 2,
      FULL_DESCRIPTION = 3
    }
  
    /// <summary>
    /// Numbered from 1 with no zero member. That is why the backing field dfg is initialised to
    /// RECIPE: a fresh instance then holds a named value rather than 0.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public enum ObjectPickerType
    {
      RECIPE = 1,
      INTERACTION = 2,
      SIM = 3,
      OBJECT = 4,
      PIE_MENU = 5,
      CAREER = 6,
      OUTFIT = 7,
      PURCHASE = 8,
      LOT = 9,
      SIM_CLUB = 10,
      ITEM = 11,
      OBJECT_LARGE = 12,
      DROPDOWN = 13,
      OBJECT_SQUARE = 14,
      ODD_JOBS = 15,
      MISSIONS = 16,
      LARGE_TEXT_FLAIR = 17,
      PHOTO = 18,
      SELL = 19,
      QUESTS = 20,
      OBJECT_TEXT = 21,
      OBJECT_TEXT_ADD = 22,
      FASHION_PURCHASE = 23,
      RELATIONSHIP = 24,
      OBJECT_EXPANDED_INFO = 25,
      OBJECT_CAS_ICON = 26
    }
  
    /// <summary>
    /// Keeps fields from the wire whose tags match no member, such as 5 or 9, which this contract
    /// skips. protobuf-net reaches it through GetExtensionObject below, which creates it only when
    /// createIfMissing is true.
    /// </summary>
    private global::ProtoBuf.IExtension __pbn__extensionData;
    private global::EA.Draneto.Network.LocalizedString dfh;
    /// <summary>
    /// These nullable fields are the unset markers for the scalar options. Null means the option
    /// was never assigned or was reset, and ShouldSerialize then returns false so the field is left
    /// off the wire.
    /// </summary>
    private ulong? __pbn__owner_sim_id;
    private ulong? __pbn__target_sim_id;
    private global::EA.Draneto.Network.RecipePickerData dfi;
    private global::EA.Draneto.Network.SimPickerData dfj;
    private global::EA.Draneto.Network.ObjectPickerData dfk;
    private global::EA.Draneto.Network.OutfitPickerData dfl;
    private uint? __pbn__max_selectable;
    private global::EA.Draneto.Network.PurchasePickerData dfm;
    private global::EA.Draneto.Network.LotPickerData dfn;
    private bool? __pbn__is_sortable;
    private bool? __pbn__hide_row_description;
    private bool? __pbn__use_dropdown_filter;
    private uint? __pbn__min_selectable;
    private global::EA.Draneto.Network.DropdownPickerData dfo;
    private global::EA.Draneto.Network.UiDialogPicker.DescriptionDisplay? __pbn__description_display;
    private global::EA.Draneto.Network.OddJobPickerData dfp;
    private uint? __pbn__control_id_type;
    private uint? __pbn__current_selected;
    private global::EA.Draneto.Network.LocalizedString dfq;
    private global::EA.Draneto.Network.LocalizedString dfr;
    private bool? __pbn__bubble_up_selected;
    private global::EA.Draneto.Network.LocalizedString dfs;
    private bool? __pbn__force_done_button;
    private bool? __pbn__disable_non_selectable_items;
    private global::EA.Draneto.Network.LocalizedString dfu;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    /// <summary>
    /// Required and backed by a plain enum field with no ShouldSerialize pair, so the contract has
    /// no unset state for it. The value is initialised to RECIPE at the end of the class.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public global::EA.Draneto.Network.UiDialogPicker.ObjectPickerType type
    {
      get { return this.dfg; }
      set
      {
        // Enum values compare with ==, so reassigning the current type raises no event.
        if (this.dfg == value)
          return;
        this.dfg = value;
        this.OnPropertyChanged(nameof(type));
      }
    }

    /// <summary>
    /// Also required, but the field is a reference with no null tracking beyond the reference
    /// itself. A null title cannot be told apart from one that was never set.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
    public global::EA.Draneto.Network.LocalizedString title
    {
      get { return this.dfh; }
      set
      {
        // Object.Equals returns true when both are null or when the objects report themselves
        // equal. So assigning null over null, or the same instance again, raises no event.
        if (global::System.Object.Equals(this.dfh, value))
          return;
        this.dfh = value;
        this.OnPropertyChanged(nameof(title));
      }
    }

    [global::ProtoBuf.ProtoMember(3)]
    public ulong owner_sim_id
    {
      get { return this.__pbn__owner_sim_id ?? default; }
      set
      {
        // Comparing the backing field means assigning 0 to an unset field stores it: it is
        // serialized and an event fires.
        if (this.__pbn__owner_sim_id == value)
          return;
        this.__pbn__owner_sim_id = value;
        this.OnPropertyChanged(nameof(owner_sim_id));
      }
    }
    /// <summary>
    /// protobuf-net calls this to decide whether tag 3 is written. Only a stored value, even 0,
    /// makes it true.
    /// </summary>
    public bool ShouldSerializeowner_sim_id() => this.__pbn__owner_sim_id != null;
    /// <summary>
    /// Writes the field directly, bypassing the setter, so no OnPropertyChanged is raised even
    /// though the read value may change to 0.
    /// </summary>
    public void Resetowner_sim_id() => this.__pbn__owner_sim_id = null;

    /// <summary>
    /// Same unset rule as owner_sim_id. For example, a new instance reads 0 and writes nothing;
    /// assigning 0 stores it, raises the event and writes tag 4.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4)]
    public ulong target_sim_id
    {
      get { return this.__pbn__target_sim_id ?? default; }
      set
      {
        if (this.__pbn__target_sim_id == value)
          return;
        this.__pbn__target_sim_id = value;
        this.OnPropertyChanged(nameof(target_sim_id));
      }
    }
    public bool ShouldSerializetarget_sim_id() => this.__pbn__target_sim_id != null;
    public void Resettarget_sim_id() => this.__pbn__target_sim_id = null;

    /// <summary>
    /// The member numbers jump from 4 to 6 here and from 8 to 10 below. Tags 5 and 9 belong to no
    /// property and, if received, go to the extension data.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6)]
    public global::EA.Draneto.Network.RecipePickerData recipe_picker_data
    {
      get { return this.dfi; }
      set
      {
        if (global::System.Object.Equals(this.dfi, value))
          return;
        this.dfi = value;
        this.OnPropertyChanged(nameof(recipe_picker_data));
      }
    }

    [global::ProtoBuf.ProtoMember(7)]
    public global::EA.Draneto.Network.SimPickerData sim_picker_data
    {
      get { return this.dfj; }
      set
      {
        if (global::System.Object.Equals(this.dfj, value))
          return;
        this.dfj = value;
        this.OnPropertyChanged(nameof(sim_picker_data));
      }
    }

    [global::ProtoBuf.ProtoMember(8)]
    public global::EA.Draneto.Network.ObjectPickerData object_picker_data
    {
      get { return this.dfk; }
      set
      {
        if (global::System.Object.Equals(this.dfk, value))
          return;
        this.dfk = value;
        this.OnPropertyChanged(nameof(object_picker_data));
      }
    }
    /// <summary>
    /// Tag 10. Each payload object like this one is an independent reference, and nothing here
    /// clears the others when one is set.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10)]
    public global::EA.Draneto.Network.OutfitPickerData outfit_picker_data
    {
      get { return this.dfl; }
      set
      {
        if (global::System.Object.Equals(this.dfl, value))
          return;
        this.dfl = value;
        this.OnPropertyChanged(nameof(outfit_picker_data));
      }
    }

    /// <summary>
    /// Unset reads 0. For example, assigning 3 stores 3, raises the event and makes
    /// ShouldSerializemax_selectable true. Calling Resetmax_selectable then reads 0 again and
    /// raises nothing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11)]
    public uint max_selectable
    {
      get { return this.__pbn__max_selectable ?? default; }
      set
      {
        if (this.__pbn__max_selectable == value)
          return;
        this.__pbn__max_selectable = value;
        this.OnPropertyChanged(nameof(max_selectable));
      }
    }
    public bool ShouldSerializemax_selectable() => this.__pbn__max_selectable != null;
    public void Resetmax_selectable() => this.__pbn__max_selectable = null;

    [global::ProtoBuf.ProtoMember(12)]
    public global::EA.Draneto.Network.PurchasePickerData shop_picker_data
    {
      get { return this.dfm; }
      set
      {
        if (global::System.Object.Equals(this.dfm, value))
          return;
        this.dfm = value;
        this.OnPropertyChanged(nameof(shop_picker_data));
      }
    }

    [global::ProtoBuf.ProtoMember(13)]
    public global::EA.Draneto.Network.LotPickerData lot_picker_data
    {
      get { return this.dfn; }
      set
      {
        if (global::System.Object.Equals(this.dfn, value))
          return;
        this.dfn = value;
        this.OnPropertyChanged(nameof(lot_picker_data));
      }
    }

    /// <summary>
    /// Like the other bool flags, is_sortable has no DefaultValue attribute; only
    /// ShouldSerializeis_sortable decides whether it is written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(14)]
    public bool is_sortable
    {
      // Unset and explicit false both read false. Assigning false to an unset field stores it, so
      // it is written.
      get { return this.__pbn__is_sortable ?? default; }
      set
      {
        if (this.__pbn__is_sortable == value)
          return;
        this.__pbn__is_sortable = value;
        this.OnPropertyChanged(nameof(is_sortable));
      }
    }
    public bool ShouldSerializeis_sortable() => this.__pbn__is_sortable != null;
    public void Resetis_sortable() => this.__pbn__is_sortable = null;

    /// <summary>
    /// The DefaultValue attribute states false, matching what the getter returns for an unset
    /// field. Whether tag 15 is written still follows the nullable field through
    /// ShouldSerializehide_row_description.
    /// </summary>
    [global::ProtoBuf.ProtoMember(15)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool hide_row_description
    {
      get { return this.__pbn__hide_row_description ?? default; }
      set
      {
        if (this.__pbn__hide_row_description == value)
          return;
        this.__pbn__hide_row_description = value;
        this.OnPropertyChanged(nameof(hide_row_description));
      }
    }
    public bool ShouldSerializehide_row_description() => this.__pbn__hide_row_description != null;
    public void Resethide_row_description() => this.__pbn__hide_row_description = null;

    /// <summary>
    /// Tag 16, which shares the nullable bool pattern of the flags around it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(16)]
    public bool use_dropdown_filter
    {
      get { return this.__pbn__use_dropdown_filter ?? default; }
      set
      {
        if (this.__pbn__use_dropdown_filter == value)
          return;
        this.__pbn__use_dropdown_filter = value;
        this.OnPropertyChanged(nameof(use_dropdown_filter));
      }
    }
    public bool ShouldSerializeuse_dropdown_filter() => this.__pbn__use_dropdown_filter != null;
    public void Resetuse_dropdown_filter() => this.__pbn__use_dropdown_filter = null;

    /// <summary>
    /// Declared before row_picker_data but carrying tag 18, so source order here does not follow
    /// tag order. Wire order comes from the tag numbers, not from where a member is declared.
    /// </summary>
    [global::ProtoBuf.ProtoMember(18)]
    public uint min_selectable
    {
      get { return this.__pbn__min_selectable ?? default; }
      set
      {
        if (this.__pbn__min_selectable == value)
          return;
        this.__pbn__min_selectable = value;
        this.OnPropertyChanged(nameof(min_selectable));
      }
    }
    public bool ShouldSerializemin_selectable() => this.__pbn__min_selectable != null;
    public void Resetmin_selectable() => this.__pbn__min_selectable = null;

    /// <summary>
    /// Created once with the object and exposed without a setter. protobuf-net adds the decoded
    /// rows to this same list, and callers change it in place. Adding or removing rows raises no
    /// OnPropertyChanged.
    /// </summary>
    [global::ProtoBuf.ProtoMember(17)]
    public global::System.Collections.Generic.List<global::EA.Draneto.Network.PickerBaseRowData> row_picker_data { get; } = new();

    /// <summary>
    /// Tag 19, with the same in-place list rule as row_picker_data. An empty list stays allocated
    /// rather than null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(19)]
    public global::System.Collections.Generic.List<global::EA.Draneto.Network.PickerFilterDataList> filter_data { get; } = new();

    [global::ProtoBuf.ProtoMember(20)]
    public global::EA.Draneto.Network.DropdownPickerData dropdown_picker_data
    {
      get { return this.dfo; }
      set
      {
        if (global::System.Object.Equals(this.dfo, value))
          return;
        this.dfo = value;
        this.OnPropertyChanged(nameof(dropdown_picker_data));
      }
    }

    /// <summary>
    /// Unlike the other scalars, an unset value reads DEFAULT (1) instead of the type default 0,
    /// through the fallback in the getter.
    /// </summary>
    [global::ProtoBuf.ProtoMember(21)]
    [global::System.ComponentModel.DefaultValue(UiDialogPicker.DescriptionDisplay.DEFAULT)]
    public global::EA.Draneto.Network.UiDialogPicker.DescriptionDisplay description_display
    {
      get { return this.__pbn__description_display ?? UiDialogPicker.DescriptionDisplay.DEFAULT; }
      set
      {
        // Assigning DEFAULT to an unset field stores it, so it is written; reads yield DEFAULT
        // either way.
        if (this.__pbn__description_display == value)
          return;
        this.__pbn__description_display = value;
        this.OnPropertyChanged(nameof(description_display));
      }
    }
    /// <summary>
    /// True whenever the field holds a value, even DEFAULT, so an explicitly assigned DEFAULT is
    /// written while an unset one is not.
    /// </summary>
    public bool ShouldSerializedescription_display() => this.__pbn__description_display != null;
    public void Resetdescription_display() => this.__pbn__description_display = null;

    [global::ProtoBuf.ProtoMember(22)]
    public global::EA.Draneto.Network.OddJobPickerData odd_job_picker_data
    {
      get { return this.dfp; }
      set
      {
        if (global::System.Object.Equals(this.dfp, value))
          return;
        this.dfp = value;
        this.OnPropertyChanged(nameof(odd_job_picker_data));
      }
    }

    /// <summary>
    /// Tag 23. An unset value reads 0, the same as an explicit 0; only
    /// ShouldSerializecontrol_id_type tells them apart.
    /// </summary>
    [global::ProtoBuf.ProtoMember(23)]
    public uint control_id_type
    {
      get { return this.__pbn__control_id_type ?? default; }
      set
      {
        if (this.__pbn__control_id_type == value)
          return;
        this.__pbn__control_id_type = value;
        this.OnPropertyChanged(nameof(control_id_type));
      }
    }
    public bool ShouldSerializecontrol_id_type() => this.__pbn__control_id_type != null;
    public void Resetcontrol_id_type() => this.__pbn__control_id_type = null;

    /// <summary>
    /// Tag 24. Stored as a uint with no check against row_picker_data, so any value is accepted,
    /// including one past the end of the rows.
    /// </summary>
    [global::ProtoBuf.ProtoMember(24)]
    public uint current_selected
    {
      get { return this.__pbn__current_selected ?? default; }
      set
      {
        if (this.__pbn__current_selected == value)
          return;
        this.__pbn__current_selected = value;
        this.OnPropertyChanged(nameof(current_selected));
      }
    }
    public bool ShouldSerializecurrent_selected() => this.__pbn__current_selected != null;
    public void Resetcurrent_selected() => this.__pbn__current_selected = null;

    [global::ProtoBuf.ProtoMember(25)]
    public global::EA.Draneto.Network.LocalizedString counter_label_text
    {
      get { return this.dfq; }
      set
      {
        if (global::System.Object.Equals(this.dfq, value))
          return;
        this.dfq = value;
        this.OnPropertyChanged(nameof(counter_label_text));
      }
    }

    [global::ProtoBuf.ProtoMember(26)]
    public global::EA.Draneto.Network.LocalizedString help_tooltip
    {
      get { return this.dfr; }
      set
      {
        if (global::System.Object.Equals(this.dfr, value))
          return;
        this.dfr = value;
        this.OnPropertyChanged(nameof(help_tooltip));
      }
    }

    /// <summary>
    /// Tag 27. A flag that reads false until assigned, and is written only after assignment.
    /// </summary>
    [global::ProtoBuf.ProtoMember(27)]
    public bool bubble_up_selected
    {
      get { return this.__pbn__bubble_up_selected ?? default; }
      set
      {
        if (this.__pbn__bubble_up_selected == value)
          return;
        this.__pbn__bubble_up_selected = value;
        this.OnPropertyChanged(nameof(bubble_up_selected));
      }
    }
    public bool ShouldSerializebubble_up_selected() => this.__pbn__bubble_up_selected != null;
    public void Resetbubble_up_selected() => this.__pbn__bubble_up_selected = null;

    [global::ProtoBuf.ProtoMember(28)]
    public global::EA.Draneto.Network.LocalizedString subtitle
    {
      get { return this.dfs; }
      set
      {
        if (global::System.Object.Equals(this.dfs, value))
          return;
        this.dfs = value;
        this.OnPropertyChanged(nameof(subtitle));
      }
    }

    /// <summary>
    /// Tag 29. Resetforce_done_button returns it to unset without raising a change event.
    /// </summary>
    [global::ProtoBuf.ProtoMember(29)]
    public bool force_done_button
    {
      get { return this.__pbn__force_done_button ?? default; }
      set
      {
        if (this.__pbn__force_done_button == value)
          return;
        this.__pbn__force_done_button = value;
        this.OnPropertyChanged(nameof(force_done_button));
      }
    }
    public bool ShouldSerializeforce_done_button() => this.__pbn__force_done_button != null;
    public void Resetforce_done_button() => this.__pbn__force_done_button = null;

    /// <summary>
    /// Tag 30. It follows the same nullable flag pattern, so reading false does not show whether
    /// false was sent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(30)]
    public bool disable_non_selectable_items
    {
      get { return this.__pbn__disable_non_selectable_items ?? default; }
      set
      {
        if (this.__pbn__disable_non_selectable_items == value)
          return;
        this.__pbn__disable_non_selectable_items = value;
        this.OnPropertyChanged(nameof(disable_non_selectable_items));
      }
    }
    public bool ShouldSerializedisable_non_selectable_items() => this.__pbn__disable_non_selectable_items != null;
    public void Resetdisable_non_selectable_items() => this.__pbn__disable_non_selectable_items = null;

    /// <summary>
    /// Tag 31, the third get-only list. It follows the same in-place rule and raises no events.
    /// </summary>
    [global::ProtoBuf.ProtoMember(31)]
    public global::System.Collections.Generic.List<global::EA.Draneto.Network.SlotTypesMaxSelectable> slot_types_max_selectable { get; } = new();

    /// <summary>
    /// Tag 32, the last member number used. Any higher tags received go to the extension data.
    /// </summary>
    [global::ProtoBuf.ProtoMember(32)]
    public global::EA.Draneto.Network.LocalizedString max_selectable_subtitle
    {
      get { return this.dfu; }
      set
      {
        if (global::System.Object.Equals(this.dfu, value))
          return;
        this.dfu = value;
        this.OnPropertyChanged(nameof(max_selectable_subtitle));
      }
    }
    /// <summary>
    /// Declared after the members but initialised before any constructor body runs, so type reads
    /// RECIPE until it is assigned or deserialized.
    /// </summary>
    private global::EA.Draneto.Network.UiDialogPicker.ObjectPickerType dfg = UiDialogPicker.ObjectPickerType.RECIPE;
  }

}
