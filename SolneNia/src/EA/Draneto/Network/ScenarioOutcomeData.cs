/*
 * Bundles display data for a scenario's outcome as protobuf fields 1 to 10. It holds localized
 * texts for the name, title, description, next steps and two tooltips, resource keys for three
 * icons, and an optional household id. Nine of the ten properties are references: a null one is
 * left out when serializing, and their setters compare with object.Equals, so only a real change
 * reaches OnPropertyChanged. household_id instead keeps presence in a nullable field, reads as 0
 * when unset and is cleared by Resethousehold_id.
 */
using ProtoBuf;

using SolneNia.Shared;


namespace EA.Draneto.Network
{
	[ProtoContract()]
	public class ScenarioOutcomeData : BRADATOProtoBuf, IExtensible
	{
		private LocalizedString _scenarioName;
		private LocalizedString _outcomeTitle;
		private LocalizedString _outcomeDescription;
		private LocalizedString _nextStepsDescription;
		private ResourceKey _outcomeIcon;
		private ResourceKey _rewardIcon;
		private ResourceKey _bonusIcon;
		/// <summary>
		/// Null until household_id is set; ShouldSerializehousehold_id reports this to
		/// protobuf-net, so an unset id is omitted rather than written as 0.
		/// </summary>
		private ulong? __pbn__household_id;
		private LocalizedString _rewardTooltip;
		private LocalizedString _bonusTooltip;

		[ProtoMember(1)]
		public LocalizedString scenario_name
		{
			get { return _scenarioName; }
			set
			{
				var sd = this;
				// Two nulls count as equal, so assigning null to an unset name raises no notice;
				// other comparisons go through the stored LocalizedString's Equals.
				if (object.Equals(_scenarioName, value)) return;
				_scenarioName = value;
				sd.OnPropertyChanged("scenario_name");
			}
		}

		[ProtoMember(2)]
		public LocalizedString outcome_title
		{
			get { return _outcomeTitle; }
			set
			{
				var sd = this;
				if (object.Equals(_outcomeTitle, value)) return;
				_outcomeTitle = value;
				sd.OnPropertyChanged("outcome_title");
			}
		}

		[ProtoMember(3)]
		public LocalizedString outcome_description
		{
			get { return _outcomeDescription; }
			set
			{
				var sd = this;
				if (object.Equals(_outcomeDescription, value)) return;
				_outcomeDescription = value;
				sd.OnPropertyChanged("outcome_description");
			}
		}

		[ProtoMember(4)]
		public LocalizedString next_steps_description
		{
			get { return _nextStepsDescription; }
			set
			{
				var sd = this;
				if (object.Equals(_nextStepsDescription, value)) return;
				_nextStepsDescription = value;
				sd.OnPropertyChanged("next_steps_description");
			}
		}

		[ProtoMember(5)]
		public ResourceKey outcome_icon
		{
			get { return _outcomeIcon; }
			set
			{
				var sd = this;
				if (object.Equals(_outcomeIcon, value)) return;
				_outcomeIcon = value;
				sd.OnPropertyChanged("outcome_icon");
			}
		}

		[ProtoMember(6)]
		public ResourceKey reward_icon
		{
			get { return _rewardIcon; }
			set
			{
				var sd = this;
				if (object.Equals(_rewardIcon, value)) return;
				_rewardIcon = value;
				sd.OnPropertyChanged("reward_icon");
			}
		}

		[ProtoMember(7)]
		public ResourceKey bonus_icon
		{
			get { return _bonusIcon; }
			set
			{
				var sd = this;
				if (object.Equals(_bonusIcon, value)) return;
				_bonusIcon = value;
				sd.OnPropertyChanged("bonus_icon");
			}
		}

		[ProtoMember(8)]
		public ulong household_id
		{
			// Returns 0 both when unset and when 0 was stored; only ShouldSerializehousehold_id
			// tells the two apart.
			get { return __pbn__household_id.GetValueOrDefault(); }
			set
			{
				var sd = this;
				// Setting zero stores the id, so it is written.
				if (__pbn__household_id == value) return;
				__pbn__household_id = value;
				sd.OnPropertyChanged("household_id");
			}
		}

		public bool ShouldSerializehousehold_id() => __pbn__household_id != null;
		public void Resethousehold_id() => __pbn__household_id = null;

		[ProtoMember(9)]
		public LocalizedString reward_tooltip
		{
			get { return _rewardTooltip; }
			set
			{
				var sd = this;
				if (object.Equals(_rewardTooltip, value)) return;
				_rewardTooltip = value;
				sd.OnPropertyChanged("reward_tooltip");
			}
		}

		[ProtoMember(10)]
		public LocalizedString bonus_tooltip
		{
			get { return _bonusTooltip; }
			set
			{
				var sd = this;
				if (object.Equals(_bonusTooltip, value)) return;
				_bonusTooltip = value;
				sd.OnPropertyChanged("bonus_tooltip");
			}
		}

		/// <summary>
		/// Keeps fields with unknown numbers seen while reading so they survive a round trip;
		/// Extensible.GetExtensionObject creates it only when createIfMissing is true.
		/// </summary>
		private IExtension __pbn__extensionData;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}
	}
}
