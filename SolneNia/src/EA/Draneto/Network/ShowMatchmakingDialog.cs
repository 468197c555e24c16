/*
 * Carries the matchmaking dialog state for one sim through protobuf-net. That state covers trait,
 * age, attraction and woohoo selections, the current and saved profile lists, cooldown and contact
 * limits, resource keys, download and time filters, and several optional flags. Scalars marked
 * IsRequired are written every time. The nullable-backed flags are written only once a setter has
 * stored a value, and arrays and keys only when non-null. Setters skip unchanged values and
 * otherwise call OnPropertyChanged with the property name. The three lists are get-only and change
 * without any notification.
 */
namespace EA.Draneto.Network
{
    using ProtoBuf;
    using System.ComponentModel;
    using System.Collections.Generic;
    using SolneNia.Shared;

    [ProtoContract]
    public class ShowMatchmakingDialog : BRADATOProtoBuf, IExtensible
    {
        /// <summary>
        /// This holds fields whose tags this class does not declare, so they are written back out
        /// unchanged; see GetExtensionObject at the end.
        /// </summary>
        private IExtension __pbn__extensionData;
        /// <summary>
        /// These are nullable backing fields for the optional flags. Null keeps a flag off the
        /// wire, while the public getter reports it as false.
        /// </summary>
        private bool? __pbn__is_update;
        private bool? __pbn__is_exploring;
        private bool? __pbn__gallery_sims_enabled;
        private bool? __pbn__gallery_sims_favorites_only_enabled;
        private bool? __pbn__is_traits_display_update;

        private ulong _sim_id;
        /// <summary>
        /// FixedSize writes the id as eight bytes whatever its size. An id of 5 takes 8 bytes
        /// instead of the 1 a varint needs, and an id above 2^56 takes 8 instead of 9 or 10.
        /// IsRequired makes protobuf-net write it even when it is 0.
        /// </summary>
        [ProtoMember(1, DataFormat = DataFormat.FixedSize, IsRequired = true)]
        public ulong sim_id
        {
            get => _sim_id;
            set {
                if (_sim_id == value) return;
                _sim_id = value;
                this.OnPropertyChanged("sim_id");}
        }

        /// <summary>
        /// This list uses tag 7 although it is declared second. The tag number, not the declaration
        /// order, identifies a field on the wire, so changing a tag breaks reading data written
        /// under the old one.
        /// </summary>
        private List<MatchmakingProfile> _profiles = new List<MatchmakingProfile>();
        [ProtoMember(7)]
        public List<MatchmakingProfile> profiles => _profiles;

        private ulong[] _trait_ids;
        [ProtoMember(2, DataFormat = DataFormat.FixedSize)]
        public ulong[] trait_ids
        {
            get => _trait_ids;
            set {
                // object.Equals compares arrays by reference. A new array with the same contents
                // still replaces the old one and raises the notification, while changing elements
                // in place raises nothing.
                if (Equals(_trait_ids, value)) return;
                _trait_ids = value;
                this.OnPropertyChanged("trait_ids");}
        }

        private uint[] _selected_ages;
        [ProtoMember(3)]
        public uint[] selected_ages
        {
            get => _selected_ages;
            set {
                if (Equals(_selected_ages, value)) return;
                _selected_ages = value;
                this.OnPropertyChanged("selected_ages");}
        }

        private ulong[] _selected_traits;
        [ProtoMember(4, DataFormat = DataFormat.FixedSize)]
        public ulong[] selected_traits
        {
            get => _selected_traits;
            set {
                if (Equals(_selected_traits, value)) return;
                _selected_traits = value;
                this.OnPropertyChanged("selected_traits");}
        }

        private ulong _cooldown_mins_left;
        /// <summary>
        /// This field is required but has no FixedSize, so it is written as a varint every time. A
        /// cooldown of 0 still costs one byte plus its tag.
        /// </summary>
        [ProtoMember(5, IsRequired = true)]
        public ulong cooldown_mins_left
        {
            get => _cooldown_mins_left;
            set {
                if (_cooldown_mins_left == value) return;
                _cooldown_mins_left = value;
                this.OnPropertyChanged("cooldown_mins_left");}
        }

        private int _num_contact_actions;
        [ProtoMember(6, IsRequired = true)]
        public int num_contact_actions
        {
            get => _num_contact_actions;
            set
            {
                if (_num_contact_actions == value) return;
                _num_contact_actions = value;
                this.OnPropertyChanged("num_contact_actions");
            }
        }

        /// <summary>
        /// Tag 8 follows the same optional pattern as the other flags. It is written only after a
        /// set, and Resetis_update makes it unset again.
        /// </summary>
        [ProtoMember(8), DefaultValue(false)]
        public bool is_update
        {
            get => this.__pbn__is_update.GetValueOrDefault(false);
            set {
                if (__pbn__is_update == value) return;
                __pbn__is_update = value;
                this.OnPropertyChanged("is_update");}
        }
        public bool ShouldSerializeis_update() => this.__pbn__is_update != null;
        public void Resetis_update()
        {
            this.__pbn__is_update = null;
        }
        
        /// <summary>
        /// This get-only auto-property has an initializer, so it is never null. protobuf-net
        /// appends tag-9 entries to this instance, which is separate from profiles at tag 7.
        /// </summary>
        [ProtoMember(9)]
        public List<MatchmakingProfile> saved_profiles
        {
            get;
        } = new List<MatchmakingProfile>();

        private int _max_save;
        /// <summary>
        /// Nothing in this class limits saved_profiles to max_save entries; the count and the list
        /// are independent fields.
        /// </summary>
        [ProtoMember(10, IsRequired = true)]
        public int max_save
        {
            get => _max_save;
            set {
                if (_max_save == value) return;
                _max_save = value;
                this.OnPropertyChanged("max_save");}
        }

        private uint[] _attracted_options;
        [ProtoMember(11)]
        public uint[] attracted_options
        {
            get => _attracted_options;
            set {
                if (Equals(_attracted_options, value)) return;
                _attracted_options = value;
                this.OnPropertyChanged("attracted_options");}
        }

        private uint[] _woohoo_options;
        [ProtoMember(12)]
        public uint[] woohoo_options
        {
            get => _woohoo_options;
            set {
                if (Equals(_woohoo_options, value)) return;
                _woohoo_options = value;
                this.OnPropertyChanged("woohoo_options");}
        }

        [ProtoMember(13), DefaultValue(false)]
        public bool is_exploring
        {
            // This getter reports false until a value is stored. After Resetis_exploring it
            // reports false again and the flag is no longer written.
            get => this.__pbn__is_exploring.GetValueOrDefault(false);
            set {
                if (__pbn__is_exploring == value) return;
                __pbn__is_exploring = value;
                this.OnPropertyChanged("is_exploring");}
        }
        public bool ShouldSerializeis_exploring() => this.__pbn__is_exploring != null;
        public void Resetis_exploring()
        {
            this.__pbn__is_exploring = null;
        }
        
        private ResourceKey _res_key;
        /// <summary>
        /// A null key is not written. A non-null key is written as a nested message under tag 14.
        /// </summary>
        [ProtoMember(14)]
        public ResourceKey res_key
        {
            get => _res_key;
            set
            {
                if (Equals(_res_key, value)) return;
                _res_key = value;
                this.OnPropertyChanged("res_key");
            }
        }

        private ulong _min_download_count;
        /// <summary>
        /// This and the next two filters share one encoding: they are required, so always written,
        /// and each takes a fixed eight bytes. Nothing here checks that upload_time_range_start is
        /// at or below update_time_range_end.
        /// </summary>
        [ProtoMember(15, IsRequired = true, DataFormat = DataFormat.FixedSize)]
        public ulong min_download_count
        {
            get => _min_download_count;
            set
            {
                if (_min_download_count == value) return;
                _min_download_count = value;
                this.OnPropertyChanged("min_download_count");
            }
        }

        private ulong _upload_time_range_start;
        [ProtoMember(16, IsRequired = true, DataFormat = DataFormat.FixedSize)]
        public ulong upload_time_range_start
        {
            get => _upload_time_range_start;
            set
            {
                if (_upload_time_range_start == value) return;
                _upload_time_range_start = value;
                this.OnPropertyChanged("upload_time_range_start");
            }
        }

        private ulong _update_time_range_end;
        [ProtoMember(17, IsRequired = true, DataFormat = DataFormat.FixedSize)]
        public ulong update_time_range_end
        {
            get => _update_time_range_end;
            set
            {
                if (_update_time_range_end == value) return;
                _update_time_range_end = value;
                this.OnPropertyChanged("update_time_range_end");
            }
        }

        private ResourceKey _bg_res_key;
        [ProtoMember(18)]
        public ResourceKey bg_res_key
        {
            get => _bg_res_key;
            set
            {
                if (Equals(_bg_res_key, value)) return;
                _bg_res_key = value;
                this.OnPropertyChanged("bg_res_key");
            }
        }

        [ProtoMember(19)]
        public bool gallery_sims_enabled
        {
            // This optional flag reads as false while unset and is written only after a setter
            // stores a value.
            get => this.__pbn__gallery_sims_enabled.GetValueOrDefault(false);
            set {
                if (__pbn__gallery_sims_enabled == value) return;
                __pbn__gallery_sims_enabled = value;
                this.OnPropertyChanged("gallery_sims_enabled");}
        }
        public bool ShouldSerializegallery_sims_enabled() => this.__pbn__gallery_sims_enabled != null;
        public void Resetgallery_sims_enabled()
        {
            this.__pbn__gallery_sims_enabled = null;
        }
        
        private int _max_contact;
        /// <summary>
        /// This is a required int like max_save. Nothing here keeps num_contact_actions at or below
        /// max_contact.
        /// </summary>
        [ProtoMember(20, IsRequired = true)]
        public int max_contact
        {
            get => _max_contact;
            set
            {
                if (_max_contact == value) return;
                _max_contact = value;
                this.OnPropertyChanged("max_contact");
            }
        }

        [ProtoMember(21)]
        public bool gallery_sims_favorites_only_enabled
        {
            get => this.__pbn__gallery_sims_favorites_only_enabled.GetValueOrDefault(false);
            set {
                if (__pbn__gallery_sims_favorites_only_enabled == value) return;
                __pbn__gallery_sims_favorites_only_enabled = value;
                this.OnPropertyChanged("gallery_sims_favorites_only_enabled");}
        }
        public bool ShouldSerializegallery_sims_favorites_only_enabled() => this.__pbn__gallery_sims_favorites_only_enabled != null;
        public void Resetgallery_sims_favorites_only_enabled()
        {
            this.__pbn__gallery_sims_favorites_only_enabled = null;
        }
        
        /// <summary>
        /// An optional flag. It stays off the wire until a setter stores a value, false included.
        /// </summary>
        [ProtoMember(22), DefaultValue(false)]
        public bool is_traits_display_update
        {
            get => this.__pbn__is_traits_display_update.GetValueOrDefault(false);
            set {
                if (__pbn__is_traits_display_update == value) return;
                __pbn__is_traits_display_update = value;
                this.OnPropertyChanged("is_traits_display_update");}
        }
        public bool ShouldSerializeis_traits_display_update() => this.__pbn__is_traits_display_update != null;
        public void Resetis_traits_display_update()
        {
            this.__pbn__is_traits_display_update = null;
        }
        
        [ProtoMember(23)]
        public List<string> remote_ids_on_cooldown
        {
            get;
        } = new List<string>();

        /// <summary>
        /// This gives protobuf-net a place to keep unknown tags, so a read-then-write round trip
        /// preserves them. With createIfMissing false it can return null.
        /// </summary>
        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
    }

}
