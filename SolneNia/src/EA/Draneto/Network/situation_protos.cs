/*
 * Defines protobuf-net message contracts for situation data: job slots and their limits, level
 * rewards, level progress, job assignments, per-sim scores and the sims offered for a job. Every
 * class derives from BRADATOProtoBuf and uses the same setter shape. An equal value returns early;
 * otherwise the backing field is replaced and OnPropertyChanged is called with the property's
 * name. Optional scalar members keep a nullable backing field, which protobuf-net checks through
 * the matching ShouldSerialize method, and the matching Reset method sets it back to unset. Fields
 * read from the wire that have no member are held in each class's extension object.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ProtoBuf;

namespace EA.Draneto.Network
{
	/// <summary>
	/// Describes one job slot: its resource id, icon, hireable flag and the min_required and
	/// max_allowed counts, plus an optional cost, tooltip, guest flag and border image. Fields 1 to
	/// 5 are IsRequired, so protobuf-net writes them even when they hold 0 or false.
	/// </summary>
	[global::ProtoBuf.ProtoContract]
	public class SituationJobData : SolneNia.Shared.BRADATOProtoBuf, IExtensible
	{
		/// <summary>
		/// Store for fields read from the wire that match no ProtoMember here, so they are kept
		/// when the object is written again.
		/// </summary>
		private IExtension __pbn__extensionData;

		/// <summary>
		/// Explicit interface member, so it is not on the public surface. Passing the field by ref
		/// lets Extensible create and store it on first use when createIfMissing is true.
		/// </summary>
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
		}

		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public ulong job_resource_id
		{
			get
			{
				return this._jobResourceId;
			}
			set
			{
				// The local is only an alias for this, so the check and the assignment act on the
				// same instance.
				SituationJobData situationJobData = this;
				// Equal values return before OnPropertyChanged, so listeners hear only real
				// changes. For example, setting 42 twice notifies once.
				if (situationJobData._jobResourceId == value)
				{
					return;
				}
				situationJobData._jobResourceId = value;
				this.OnPropertyChanged("job_resource_id");
			}
		}

		/// <summary>
		/// Required, so it is written on every serialization. The setter's object.Equals treats two
		/// nulls as equal and otherwise defers to IconInfo's own Equals.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public IconInfo icon_info
		{
			get
			{
				return this._iconInfo;
			}
			set
			{
				SituationJobData situationJobData = this;
				if (object.Equals(situationJobData._iconInfo, value))
				{
					return;
				}
				situationJobData._iconInfo = value;
				this.OnPropertyChanged("icon_info");
			}
		}

		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public bool is_hireable
		{
			get
			{
				return this._isHireable;
			}
			set
			{
				SituationJobData situationJobData = this;
				if (situationJobData._isHireable == value)
				{
					return;
				}
				situationJobData._isHireable = value;
				this.OnPropertyChanged("is_hireable");
			}
		}

		/// <summary>
		/// Nothing here ties min_required to max_allowed. Each setter stores its value as given,
		/// with no cross-check between the two.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
		public uint min_required
		{
			get
			{
				return this._minRequired;
			}
			set
			{
				SituationJobData situationJobData = this;
				if (situationJobData._minRequired == value)
				{
					return;
				}
				situationJobData._minRequired = value;
				this.OnPropertyChanged("min_required");
			}
		}

		[global::ProtoBuf.ProtoMember(5, IsRequired = true)]
		public uint max_allowed
		{
			get
			{
				return this._maxAllowed;
			}
			set
			{
				SituationJobData situationJobData = this;
				if (situationJobData._maxAllowed == value)
				{
					return;
				}
				situationJobData._maxAllowed = value;
				this.OnPropertyChanged("max_allowed");
			}
		}

		/// <summary>
		/// Optional member. Unset reads as 0 but is left out of the output, while an explicit 0 is
		/// written; only ShouldSerializehire_cost tells the two apart.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6)]
		public uint hire_cost
		{
			get
			{
				return this.__pbn__hire_cost ?? 0U;
			}
			set
			{
				SituationJobData situationJobData = this;
				// Compares the backing field, not the getter that turns unset into 0. Assigning 0
				// to an unset hire_cost therefore stores it, so it is serialized as an explicit 0.
				if (situationJobData.__pbn__hire_cost == value)
				{
					return;
				}
				situationJobData.__pbn__hire_cost = new uint?(value);
				this.OnPropertyChanged("hire_cost");
			}
		}

		/// <summary>
		/// protobuf-net calls the method named ShouldSerialize plus the member name before writing
		/// it. Returning false here leaves field 6 out.
		/// </summary>
		public bool ShouldSerializehire_cost()
		{
			return this.__pbn__hire_cost != null;
		}

		/// <summary>
		/// Returns hire_cost to unset without calling OnPropertyChanged, even though the getter's
		/// result can change, for example from 50 to 0.
		/// </summary>
		public void Resethire_cost()
		{
			this.__pbn__hire_cost = null;
		}

		/// <summary>
		/// Not IsRequired and not nullable-backed, so protobuf-net writes help_tooltip only when it
		/// is non-null.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7)]
		public LocalizedString help_tooltip
		{
			get
			{
				return this._helpTooltip;
			}
			set
			{
				SituationJobData situationJobData = this;
				if (object.Equals(situationJobData._helpTooltip, value))
				{
					return;
				}
				situationJobData._helpTooltip = value;
				this.OnPropertyChanged("help_tooltip");
			}
		}

		/// <summary>
		/// Follows the hire_cost pattern with false as the unset value. An explicit false is
		/// written, while an unset one is not.
		/// </summary>
		[global::ProtoBuf.ProtoMember(8)]
		public bool is_guest
		{
			get
			{
				return this.__pbn__is_guest ?? false;
			}
			set
			{
				SituationJobData situationJobData = this;
				if (situationJobData.__pbn__is_guest == value)
				{
					return;
				}
				situationJobData.__pbn__is_guest = new bool?(value);
				this.OnPropertyChanged("is_guest");
			}
		}

		public bool ShouldSerializeis_guest()
		{
			return this.__pbn__is_guest != null;
		}

		/// <summary>
		/// Clears is_guest back to unset without a change notification, so bound listeners keep
		/// their last value.
		/// </summary>
		public void Resetis_guest()
		{
			this.__pbn__is_guest = null;
		}

		[global::ProtoBuf.ProtoMember(9)]
		public ResourceKey border_image
		{
			get
			{
				return this._borderImage;
			}
			set
			{
				SituationJobData situationJobData = this;
				if (object.Equals(situationJobData._borderImage, value))
				{
					return;
				}
				situationJobData._borderImage = value;
				this.OnPropertyChanged("border_image");
			}
		}

		/// <summary>
		/// The ProtoMember numbers on the properties, not the order of these fields, decide the
		/// wire tags.
		/// </summary>
		private ulong _jobResourceId;

		private IconInfo _iconInfo;

		private bool _isHireable;

		private uint _minRequired;

		private uint _maxAllowed;

		/// <summary>
		/// Null means hire_cost was never assigned or was reset. Both the getter and
		/// ShouldSerializehire_cost read this field.
		/// </summary>
		private uint? __pbn__hire_cost;

		private LocalizedString _helpTooltip;

		private bool? __pbn__is_guest;

		private ResourceKey _borderImage;
	}

	/// <summary>
	/// Pairs a required level number with a repeated list of localized display names.
	/// </summary>
	[global::ProtoBuf.ProtoContract]
	public class SituationLevelReward : SolneNia.Shared.BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
		}

		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public uint level
		{
			get
			{
				return this._level;
			}
			set
			{
				SituationLevelReward situationLevelReward = this;
				if (situationLevelReward._level == value)
				{
					return;
				}
				situationLevelReward._level = value;
				this.OnPropertyChanged("level");
			}
		}

		/// <summary>
		/// Get-only and created with the instance, so it is never null. protobuf-net adds decoded
		/// items to this list, an empty list writes nothing for field 2, and edits to the list
		/// raise no OnPropertyChanged.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2)]
		public List<LocalizedString> display_name { get; } = new List<LocalizedString>();

		private uint _level;
	}

	/// <summary>
	/// Carries a situation session id with two id arrays. Nothing here checks that sim_ids and
	/// job_resource_ids have matching lengths.
	/// </summary>
	[global::ProtoBuf.ProtoContract]
	public class SituationAssignJob : SolneNia.Shared.BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
		}

		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public uint situation_session_id
		{
			get
			{
				return this._situationSessionId;
			}
			set
			{
				SituationAssignJob situationAssignJob = this;
				if (situationAssignJob._situationSessionId == value)
				{
					return;
				}
				situationAssignJob._situationSessionId = value;
				this.OnPropertyChanged("situation_session_id");
			}
		}

		/// <summary>
		/// FixedSize writes each sim id as an 8-byte fixed64 value. job_resource_ids below uses
		/// varint instead, so the two arrays are encoded differently on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, DataFormat = DataFormat.FixedSize)]
		public ulong[] sim_ids
		{
			get
			{
				return this._simIds;
			}
			set
			{
				SituationAssignJob situationAssignJob = this;
				// object.Equals on arrays compares references. Assigning a new array with the same
				// contents still notifies, and changing elements in place does not.
				if (object.Equals(situationAssignJob._simIds, value))
				{
					return;
				}
				situationAssignJob._simIds = value;
				this.OnPropertyChanged("sim_ids");
			}
		}

		/// <summary>
		/// Default varint encoding, so small ids take fewer bytes; for example, 300 takes two
		/// bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3)]
		public ulong[] job_resource_ids
		{
			get
			{
				return this._jobResourceIds;
			}
			set
			{
				SituationAssignJob situationAssignJob = this;
				if (object.Equals(situationAssignJob._jobResourceIds, value))
				{
					return;
				}
				situationAssignJob._jobResourceIds = value;
				this.OnPropertyChanged("job_resource_ids");
			}
		}

		private uint _situationSessionId;

		/// <summary>
		/// Both arrays start as null, and the getters return null until a value is assigned.
		/// </summary>
		private ulong[] _simIds;

		private ulong[] _jobResourceIds;
	}

	/// <summary>
	/// account_id, career_id, career_track_id and cell_disabled follow the same rule as hire_cost:
	/// assigning the default to an unset field stores it.
	/// </summary>
	[global::ProtoBuf.ProtoContract]
	public class SituationJobSim : SolneNia.Shared.BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
		}

		/// <summary>
		/// Required and fixed64, so every SituationJobSim writes an 8-byte sim_id, even when it is
		/// 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, DataFormat = DataFormat.FixedSize, IsRequired = true)]
		public ulong sim_id
		{
			get
			{
				return this._simId;
			}
			set
			{
				SituationJobSim situationJobSim = this;
				if (situationJobSim._simId == value)
				{
					return;
				}
				situationJobSim._simId = value;
				this.OnPropertyChanged("sim_id");
			}
		}

		[global::ProtoBuf.ProtoMember(2, DataFormat = DataFormat.FixedSize)]
		public ulong account_id
		{
			get
			{
				return this.__pbn__account_id ?? 0UL;
			}
			set
			{
				SituationJobSim situationJobSim = this;
				// Same rule as hire_cost: setting 0 while unset stores it and raises a
				// notification.
				if (situationJobSim.__pbn__account_id == value)
				{
					return;
				}
				situationJobSim.__pbn__account_id = new ulong?(value);
				this.OnPropertyChanged("account_id");
			}
		}

		/// <summary>
		/// protobuf-net checks this before writing field 2. After Resetaccount_id it returns false,
		/// and account_id is omitted while the getter reads 0.
		/// </summary>
		public bool ShouldSerializeaccount_id()
		{
			return this.__pbn__account_id != null;
		}

		/// <summary>
		/// Sets account_id back to unset without calling OnPropertyChanged.
		/// </summary>
		public void Resetaccount_id()
		{
			this.__pbn__account_id = null;
		}

		[global::ProtoBuf.ProtoMember(3, DataFormat = DataFormat.FixedSize)]
		public ulong career_id
		{
			get
			{
				return this.__pbn__career_id ?? 0UL;
			}
			set
			{
				SituationJobSim situationJobSim = this;
				// Setting 0 while unset stores career_id, so it is written.
				if (situationJobSim.__pbn__career_id == value)
				{
					return;
				}
				situationJobSim.__pbn__career_id = new ulong?(value);
				this.OnPropertyChanged("career_id");
			}
		}

		public bool ShouldSerializecareer_id()
		{
			return this.__pbn__career_id != null;
		}

		public void Resetcareer_id()
		{
			this.__pbn__career_id = null;
		}

		[global::ProtoBuf.ProtoMember(4, DataFormat = DataFormat.FixedSize)]
		public ulong career_track_id
		{
			get
			{
				return this.__pbn__career_track_id ?? 0UL;
			}
			set
			{
				SituationJobSim situationJobSim = this;
				// Setting 0 while unset stores career_track_id, so it is written.
				if (situationJobSim.__pbn__career_track_id == value)
				{
					return;
				}
				situationJobSim.__pbn__career_track_id = new ulong?(value);
				this.OnPropertyChanged("career_track_id");
			}
		}

		public bool ShouldSerializecareer_track_id()
		{
			return this.__pbn__career_track_id != null;
		}

		public void Resetcareer_track_id()
		{
			this.__pbn__career_track_id = null;
		}

		[global::ProtoBuf.ProtoMember(5)]
		public bool cell_disabled
		{
			get
			{
				return this.__pbn__cell_disabled ?? false;
			}
			set
			{
				SituationJobSim situationJobSim = this;
				// Setting false while unset stores cell_disabled, so it is written.
				if (situationJobSim.__pbn__cell_disabled == value)
				{
					return;
				}
				situationJobSim.__pbn__cell_disabled = new bool?(value);
				this.OnPropertyChanged("cell_disabled");
			}
		}

		public bool ShouldSerializecell_disabled()
		{
			return this.__pbn__cell_disabled != null;
		}

		public void Resetcell_disabled()
		{
			this.__pbn__cell_disabled = null;
		}

		/// <summary>
		/// Written only when non-null. Nothing here links it to cell_disabled, so a tooltip can be
		/// set while cell_disabled is false or unset.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6)]
		public LocalizedString cell_disabled_tooltip
		{
			get
			{
				return this._cellDisabledTooltip;
			}
			set
			{
				SituationJobSim situationJobSim = this;
				if (object.Equals(situationJobSim._cellDisabledTooltip, value))
				{
					return;
				}
				situationJobSim._cellDisabledTooltip = value;
				this.OnPropertyChanged("cell_disabled_tooltip");
			}
		}

		private ulong _simId;

		/// <summary>
		/// Nullable backing fields mark the optional members. Null means unset, which the getters
		/// turn into 0 or false.
		/// </summary>
		private ulong? __pbn__account_id;

		private ulong? __pbn__career_id;

		private ulong? __pbn__career_track_id;

		private bool? __pbn__cell_disabled;

		private LocalizedString _cellDisabledTooltip;
	}

	/// <summary>
	/// Lists the sims for one job in one situation session. It holds bare ids in sim_ids and full
	/// SituationJobSim entries in sims, plus an optional lock flag and a requirements text.
	/// </summary>
	[global::ProtoBuf.ProtoContract]
	public class SituationJobSims : SolneNia.Shared.BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
		}

		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public uint situation_session_id
		{
			get
			{
				return this._situationSessionId;
			}
			set
			{
				SituationJobSims situationJobSims = this;
				if (situationJobSims._situationSessionId == value)
				{
					return;
				}
				situationJobSims._situationSessionId = value;
				this.OnPropertyChanged("situation_session_id");
			}
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public ulong job_resource_id
		{
			get
			{
				return this._jobResourceId;
			}
			set
			{
				SituationJobSims situationJobSims = this;
				if (situationJobSims._jobResourceId == value)
				{
					return;
				}
				situationJobSims._jobResourceId = value;
				this.OnPropertyChanged("job_resource_id");
			}
		}

		/// <summary>
		/// fixed64 encoding, as in SituationAssignJob.sim_ids. Assigning a new array notifies even
		/// if its contents match the old one.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, DataFormat = DataFormat.FixedSize)]
		public ulong[] sim_ids
		{
			get
			{
				return this._simIds;
			}
			set
			{
				SituationJobSims situationJobSims = this;
				if (object.Equals(situationJobSims._simIds, value))
				{
					return;
				}
				situationJobSims._simIds = value;
				this.OnPropertyChanged("sim_ids");
			}
		}

		[global::ProtoBuf.ProtoMember(4)]
		public bool lock_selection
		{
			get
			{
				return this.__pbn__lock_selection ?? false;
			}
			set
			{
				SituationJobSims situationJobSims = this;
				// Setting false while unset stores lock_selection, so it is written.
				if (situationJobSims.__pbn__lock_selection == value)
				{
					return;
				}
				situationJobSims.__pbn__lock_selection = new bool?(value);
				this.OnPropertyChanged("lock_selection");
			}
		}

		/// <summary>
		/// Returns true once lock_selection has been assigned, including an assigned false, so that
		/// value is written.
		/// </summary>
		public bool ShouldSerializelock_selection()
		{
			return this.__pbn__lock_selection != null;
		}

		/// <summary>
		/// Clears lock_selection to unset without notifying listeners.
		/// </summary>
		public void Resetlock_selection()
		{
			this.__pbn__lock_selection = null;
		}

		/// <summary>
		/// requirements has field number 6 although it is declared before sims (field 5).
		/// protobuf-net writes members in field-number order, so sims comes first on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6)]
		public LocalizedString requirements
		{
			get
			{
				return this._requirements;
			}
			set
			{
				SituationJobSims situationJobSims = this;
				if (object.Equals(situationJobSims._requirements, value))
				{
					return;
				}
				situationJobSims._requirements = value;
				this.OnPropertyChanged("requirements");
			}
		}

		/// <summary>
		/// Never null. Nested SituationJobSim messages are added here when read, and adding or
		/// removing entries raises no notification.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5)]
		public List<SituationJobSim> sims { get; } = new List<SituationJobSim>();

		private uint _situationSessionId;

		private ulong _jobResourceId;

		private ulong[] _simIds;

		private bool? __pbn__lock_selection;

		private LocalizedString _requirements;
	}

	/// <summary>
	/// sim_id and score are required and always written. job_icon_info is written only when
	/// non-null, and version_id only after a value has been assigned.
	/// </summary>
	[global::ProtoBuf.ProtoContract]
	public class SituationSimScore : SolneNia.Shared.BRADATOProtoBuf, IExtensible
	{
		/// <summary>
		/// Holds fields from the wire that match no member of SituationSimScore, so they survive a
		/// read followed by a write.
		/// </summary>
		private IExtension __pbn__extensionData;

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
		}

		[global::ProtoBuf.ProtoMember(1, DataFormat = DataFormat.FixedSize, IsRequired = true)]
		public ulong sim_id
		{
			get
			{
				return this._simId;
			}
			set
			{
				SituationSimScore situationSimScore = this;
				if (situationSimScore._simId == value)
				{
					return;
				}
				situationSimScore._simId = value;
				this.OnPropertyChanged("sim_id");
			}
		}

		/// <summary>
		/// Required, so a score of 0 is still written.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public uint score
		{
			get
			{
				return this._score;
			}
			set
			{
				SituationSimScore situationSimScore = this;
				if (situationSimScore._score == value)
				{
					return;
				}
				situationSimScore._score = value;
				this.OnPropertyChanged("score");
			}
		}

		[global::ProtoBuf.ProtoMember(3)]
		public IconInfo job_icon_info
		{
			get
			{
				return this._jobIconInfo;
			}
			set
			{
				SituationSimScore situationSimScore = this;
				if (object.Equals(situationSimScore._jobIconInfo, value))
				{
					return;
				}
				situationSimScore._jobIconInfo = value;
				this.OnPropertyChanged("job_icon_info");
			}
		}

		[global::ProtoBuf.ProtoMember(4)]
		public uint version_id
		{
			get
			{
				return this.__pbn__version_id ?? 0U;
			}
			set
			{
				SituationSimScore situationSimScore = this;
				// Unset reads as 0; assigning 0 to an unset version_id stores it, so it is written.
				if (situationSimScore.__pbn__version_id == value)
				{
					return;
				}
				situationSimScore.__pbn__version_id = new uint?(value);
				this.OnPropertyChanged("version_id");
			}
		}

		/// <summary>
		/// Returns false right after Resetversion_id, even if version_id was assigned before.
		/// </summary>
		public bool ShouldSerializeversion_id()
		{
			return this.__pbn__version_id != null;
		}

		/// <summary>
		/// Clears version_id without raising OnPropertyChanged.
		/// </summary>
		public void Resetversion_id()
		{
			this.__pbn__version_id = null;
		}

		private ulong _simId;

		private uint _score;

		private IconInfo _jobIconInfo;

		private uint? __pbn__version_id;
	}

	/// <summary>
	/// A required description and max_threshold pair. Both fields are written on every
	/// serialization.
	/// </summary>
	[global::ProtoBuf.ProtoContract]
	public class SituationLevelData : SolneNia.Shared.BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
		}

		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public LocalizedString description
		{
			get
			{
				return this._description;
			}
			set
			{
				SituationLevelData situationLevelData = this;
				if (object.Equals(situationLevelData._description, value))
				{
					return;
				}
				situationLevelData._description = value;
				this.OnPropertyChanged("description");
			}
		}

		/// <summary>
		/// Plain uint with no range check, so any value, 0 included, is stored and written.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public uint max_threshold
		{
			get
			{
				return this._maxThreshold;
			}
			set
			{
				SituationLevelData situationLevelData = this;
				if (situationLevelData._maxThreshold == value)
				{
					return;
				}
				situationLevelData._maxThreshold = value;
				this.OnPropertyChanged("max_threshold");
			}
		}

		private LocalizedString _description;

		private uint _maxThreshold;
	}

	/// <summary>
	/// Reports the current level with score bounds and an optional icon. score_lower_bound is the
	/// only optional number; score_upper_bound and current_level are required.
	/// </summary>
	[global::ProtoBuf.ProtoContract]
	public class SituationLevelUpdate : SolneNia.Shared.BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
		}

		/// <summary>
		/// Unset reads as 0, so callers cannot tell an unset lower bound from an assigned 0 without
		/// ShouldSerializescore_lower_bound.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1)]
		public uint score_lower_bound
		{
			get
			{
				return this.__pbn__score_lower_bound ?? 0U;
			}
			set
			{
				SituationLevelUpdate situationLevelUpdate = this;
				// Assigning 0 while unset stores score_lower_bound, so it is in the output.
				if (situationLevelUpdate.__pbn__score_lower_bound == value)
				{
					return;
				}
				situationLevelUpdate.__pbn__score_lower_bound = new uint?(value);
				this.OnPropertyChanged("score_lower_bound");
			}
		}

		/// <summary>
		/// protobuf-net writes field 1 only while this returns true, that is, while a lower bound
		/// is stored.
		/// </summary>
		public bool ShouldSerializescore_lower_bound()
		{
			return this.__pbn__score_lower_bound != null;
		}

		public void Resetscore_lower_bound()
		{
			this.__pbn__score_lower_bound = null;
		}

		/// <summary>
		/// No check keeps score_upper_bound at or above score_lower_bound. For example, a lower
		/// bound of 500 and an upper bound of 100 are both stored as given.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public uint score_upper_bound
		{
			get
			{
				return this._scoreUpperBound;
			}
			set
			{
				SituationLevelUpdate situationLevelUpdate = this;
				if (situationLevelUpdate._scoreUpperBound == value)
				{
					return;
				}
				situationLevelUpdate._scoreUpperBound = value;
				this.OnPropertyChanged("score_upper_bound");
			}
		}

		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public uint current_level
		{
			get
			{
				return this._currentLevel;
			}
			set
			{
				SituationLevelUpdate situationLevelUpdate = this;
				if (situationLevelUpdate._currentLevel == value)
				{
					return;
				}
				situationLevelUpdate._currentLevel = value;
				this.OnPropertyChanged("current_level");
			}
		}

		/// <summary>
		/// Optional reference member, written only when non-null.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4)]
		public IconInfo level_icon
		{
			get
			{
				return this._levelIcon;
			}
			set
			{
				SituationLevelUpdate situationLevelUpdate = this;
				if (object.Equals(situationLevelUpdate._levelIcon, value))
				{
					return;
				}
				situationLevelUpdate._levelIcon = value;
				this.OnPropertyChanged("level_icon");
			}
		}

		/// <summary>
		/// Null here marks score_lower_bound as unset; the other backing fields are plain values
		/// that are always written.
		/// </summary>
		private uint? __pbn__score_lower_bound;

		private uint _scoreUpperBound;

		private uint _currentLevel;

		private IconInfo _levelIcon;
	}

	/// <summary>
	/// Names and describes the job given to one sim: a fixed64 sim_id, required name and desc
	/// strings, and an optional tooltip.
	/// </summary>
	[global::ProtoBuf.ProtoContract]
	public class SituationJobAssignment : SolneNia.Shared.BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
		}

		/// <summary>
		/// fixed64 like the other sim_id members, so it always takes 8 bytes of payload.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, DataFormat = DataFormat.FixedSize, IsRequired = true)]
		public ulong sim_id
		{
			get
			{
				return this._simId;
			}
			set
			{
				SituationJobAssignment situationJobAssignment = this;
				if (situationJobAssignment._simId == value)
				{
					return;
				}
				situationJobAssignment._simId = value;
				this.OnPropertyChanged("sim_id");
			}
		}

		/// <summary>
		/// name and desc are both marked IsRequired, unlike tooltip, which is optional.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public LocalizedString name
		{
			get
			{
				return this._name;
			}
			set
			{
				SituationJobAssignment situationJobAssignment = this;
				if (object.Equals(situationJobAssignment._name, value))
				{
					return;
				}
				situationJobAssignment._name = value;
				this.OnPropertyChanged("name");
			}
		}

		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public LocalizedString desc
		{
			get
			{
				return this._desc;
			}
			set
			{
				SituationJobAssignment situationJobAssignment = this;
				if (object.Equals(situationJobAssignment._desc, value))
				{
					return;
				}
				situationJobAssignment._desc = value;
				this.OnPropertyChanged("desc");
			}
		}

		/// <summary>
		/// Written only when non-null. Setting null clears it from the output and notifies if a
		/// value was stored before.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4)]
		public LocalizedString tooltip
		{
			get
			{
				return this._tooltip;
			}
			set
			{
				SituationJobAssignment situationJobAssignment = this;
				if (object.Equals(situationJobAssignment._tooltip, value))
				{
					return;
				}
				situationJobAssignment._tooltip = value;
				this.OnPropertyChanged("tooltip");
			}
		}

		/// <summary>
		/// Each backing field is read by its getter and written only by its setter, after the
		/// equality check.
		/// </summary>
		private ulong _simId;

		private LocalizedString _name;

		private LocalizedString _desc;

		private LocalizedString _tooltip;
	}
}
