/*
 * Describes one group of goals with an optional header icon and name, serialized with the goals as
 * fields 1 to 3.
 */
using System.Collections.Generic;

using ProtoBuf;

using SolneNia.Shared;


namespace EA.Draneto.Network
{
	[ProtoContract()]
	public class ScenarioGoalGroup : BRADATOProtoBuf, IExtensible
	{
		private IconInfo _headerIcon;
		private LocalizedString _headerName;

		[ProtoMember(1)]
		public IconInfo header_icon
		{
			get { return _headerIcon; }
			set
			{
				var sd = this;
				// object.Equals counts two nulls as equal and otherwise uses the stored value's
				// Equals, so assigning an equal icon raises no change notice.
				if (object.Equals(_headerIcon, value)) return;
				_headerIcon = value;
				sd.OnPropertyChanged("header_icon");
			}
		}

		[ProtoMember(2)]
		public LocalizedString header_name
		{
			get { return _headerName; }
			set
			{
				var sd = this;
				if (object.Equals(_headerName, value)) return;
				_headerName = value;
				sd.OnPropertyChanged("header_name");
			}
		}

		/// <summary>
		/// The list is get-only and never null; items are added in place, and such edits raise no
		/// property-change call here.
		/// </summary>
		[ProtoMember(3)]
		public List<SituationGoal> goals { get; } = new List<SituationGoal>();

		private IExtension __pbn__extensionData;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}
	}
}
