/*
 * Bundles what is shown when a situation ends as protobuf fields 1 to 8. It holds the name,
 * outcome title and description, next steps, one reward given by an icon key, name and tooltip,
 * and a display style number. The seven reference-typed properties are omitted from output when
 * null, and they raise OnPropertyChanged only when object.Equals finds the new value different.
 * situation_display_style is the single value field and tracks presence through a nullable backing
 * field, so the style can be unset, set to 0 or set to another number.
 */
using System.Collections.Generic;

using ProtoBuf;

using SolneNia.Shared;


namespace EA.Draneto.Network
{
	[ProtoContract()]
	public class SituationOutcomeData : BRADATOProtoBuf, IExtensible
	{
		private LocalizedString _situationName;
		private LocalizedString _outcomeTitle;
		private LocalizedString _outcomeDescription;
		private LocalizedString _nextStepsDescription;
		private ResourceKey _reward1Icon;
		private LocalizedString _reward1Name;
		private LocalizedString _reward1Tooltip;
		/// <summary>
		/// Null means no style was set; the getter then yields 0 and
		/// ShouldSerializesituation_display_style returns false, so field 8 is not written.
		/// </summary>
		private uint? __pbn__situation_display_style;

		[ProtoMember(1)]
		public LocalizedString situation_name
		{
			get { return _situationName; }
			set
			{
				var sd = this;
				if (object.Equals(_situationName, value)) return;
				_situationName = value;
				sd.OnPropertyChanged("situation_name");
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
		public ResourceKey reward_1_icon
		{
			get { return _reward1Icon; }
			set
			{
				var sd = this;
				// Uses the stored ResourceKey's Equals, so a key equal to the current one is kept
				// without a change notice.
				if (object.Equals(_reward1Icon, value)) return;
				_reward1Icon = value;
				sd.OnPropertyChanged("reward_1_icon");
			}
		}

		[ProtoMember(6)]
		public LocalizedString reward_1_name
		{
			get { return _reward1Name; }
			set
			{
				var sd = this;
				if (object.Equals(_reward1Name, value)) return;
				_reward1Name = value;
				sd.OnPropertyChanged("reward_1_name");
			}
		}

		[ProtoMember(7)]
		public LocalizedString reward_1_tooltip
		{
			get { return _reward1Tooltip; }
			set
			{
				var sd = this;
				if (object.Equals(_reward1Tooltip, value)) return;
				_reward1Tooltip = value;
				sd.OnPropertyChanged("reward_1_tooltip");
			}
		}

		[ProtoMember(8)]
		public uint situation_display_style
		{
			get { return __pbn__situation_display_style.GetValueOrDefault(); }
			set
			{
				var sd = this;
				// Compares the backing field, so setting zero on an unset field stores it.
				if (__pbn__situation_display_style == value) return;
				__pbn__situation_display_style = value;
				sd.OnPropertyChanged("situation_display_style");
			}
		}

		public bool ShouldSerializesituation_display_style() => __pbn__situation_display_style != null;
		/// <summary>
		/// Returns the style to unset so it is omitted again; this bypasses the setter and so
		/// raises no property-change call.
		/// </summary>
		public void Resetsituation_display_style() => __pbn__situation_display_style = null;

		private IExtension __pbn__extensionData;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}
	}
}
