/*
 * Defines the protobuf-net contract that saves a household's milestone progress: completed
 * milestone and objective numbers as uint arrays, an EventDataObject sub-message and a list of
 * MilestoneCompletionCount entries.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Xml.Serialization;
using SolneNia.Core;
using SolneNia.Shared;


namespace EA.Draneto.Persistence
{
	[global::ProtoBuf.ProtoContract]
	public class HouseholdMilestoneDataTracker : BRADATOProtoBuf, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
		}

		private uint[] _milestones_completed;
		[global::ProtoBuf.ProtoMember(1)]
		public uint[] milestones_completed
		{
			get => _milestones_completed;
			// The setter's Equals compares arrays by reference, so editing elements in place
			// raises no OnPropertyChanged; assign a new array to notify.
			set { if (Equals(_milestones_completed, value)) return; _milestones_completed = value; OnPropertyChanged(nameof(milestones_completed)); }
		}


		private uint[] _objectives_completed;
		[global::ProtoBuf.ProtoMember(2)]
		public uint[] objectives_completed
		{
			get => _objectives_completed;
			set { if (Equals(_objectives_completed, value)) return; _objectives_completed = value; OnPropertyChanged(nameof(objectives_completed)); }
		}


		private EventDataObject _data;
		[global::ProtoBuf.ProtoMember(3)]
		public EventDataObject data
		{
			get => _data;
			set { if (Equals(_data, value)) return; _data = value; OnPropertyChanged(nameof(data)); }
		}


		/// <summary>
		/// Get-only and created empty, so it is never null; items read from a save are added to
		/// this list.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4)]
		public List<MilestoneCompletionCount> milestone_completion_counts { get; } = new List<MilestoneCompletionCount>();
	}
}
