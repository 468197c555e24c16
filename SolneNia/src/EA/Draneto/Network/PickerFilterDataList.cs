using System.Collections.Generic;
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Network
{
    /// <summary>
    /// Protobuf message of picker filter entries plus optional flags; unset flags read as false or
    /// 0 but are left out on write.
    /// </summary>
    [ProtoContract()]
    public class PickerFilterDataList : BRADATOProtoBuf, IExtensible
    {
        /// <summary>
        /// List is created up front and exposed get-only, so callers never see null and fill it in
        /// place. Changes to its contents raise no notification.
        /// </summary>
        private List<PickerFilterData> _filter_data = new List<PickerFilterData>();
        [ProtoMember(1)]
        public List<PickerFilterData> filter_data
        {
            get { return this._filter_data; }
        }

        private uint? __pbn__use_dropdown_filter;

        [ProtoMember(2)]
        public uint use_dropdown_filter
        {
            get => __pbn__use_dropdown_filter ?? default;
            set
            {
                // Compares the backing field: assigning 0 to an unset field stores it, so it is
                // written.
                if (__pbn__use_dropdown_filter == value)
                    return;
                __pbn__use_dropdown_filter = value;
                OnPropertyChanged("use_dropdown_filter");
            }
        }
        /// <summary>
        /// The ShouldSerialize and Reset pairs follow the protobuf-net naming convention. Reset
        /// returns a field to unset without raising a change notification.
        /// </summary>
        public bool ShouldSerializeuse_dropdown_filter() => __pbn__use_dropdown_filter != null;
        public void Resetuse_dropdown_filter() => __pbn__use_dropdown_filter = null;

        private bool? __pbn__add_all_category;

        [ProtoMember(3)]
        public bool add_all_category
        {
            get => __pbn__add_all_category ?? default;
            set
            {
                // Assigning false to an unset flag marks it set, so the flag is written.
                if (__pbn__add_all_category == value)
                    return;
                __pbn__add_all_category = value;
                OnPropertyChanged("add_all_category");
            }
        }
        public bool ShouldSerializeadd_all_category() => __pbn__add_all_category != null;
        public void Resetadd_all_category() => __pbn__add_all_category = null;

        private bool? __pbn__sort_filter_categories;

        [ProtoMember(4)]
        public bool sort_filter_categories
        {
            get => __pbn__sort_filter_categories ?? default;
            set
            {
                if (__pbn__sort_filter_categories == value)
                    return;
                __pbn__sort_filter_categories = value;
                OnPropertyChanged("sort_filter_categories");
            }
        }
        public bool ShouldSerializesort_filter_categories() => __pbn__sort_filter_categories != null;
        public void Resetsort_filter_categories() => __pbn__sort_filter_categories = null;

        private bool? __pbn__remove_empty_filter_categories;

        [ProtoMember(5)]
        public bool remove_empty_filter_categories
        {
            get => __pbn__remove_empty_filter_categories ?? default;
            set
            {
                if (__pbn__remove_empty_filter_categories == value)
                    return;
                __pbn__remove_empty_filter_categories = value;
                OnPropertyChanged("remove_empty_filter_categories");
            }
        }
        public bool ShouldSerializeremove_empty_filter_categories() => __pbn__remove_empty_filter_categories != null;
        public void Resetremove_empty_filter_categories() => __pbn__remove_empty_filter_categories = null;

        private bool? __pbn__use_sim_inventory_filter_categories;

        [ProtoMember(6)]
        public bool use_sim_inventory_filter_categories
        {
            get => __pbn__use_sim_inventory_filter_categories ?? default;
            set
            {
                if (__pbn__use_sim_inventory_filter_categories == value)
                    return;
                __pbn__use_sim_inventory_filter_categories = value;
                OnPropertyChanged("use_sim_inventory_filter_categories");
            }
        }
        public bool ShouldSerializeuse_sim_inventory_filter_categories() => __pbn__use_sim_inventory_filter_categories != null;
        public void Resetuse_sim_inventory_filter_categories() => __pbn__use_sim_inventory_filter_categories = null;

        /// <summary>
        /// Holds unknown fields read from input, so they are written back out on save.
        /// </summary>
        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
}
