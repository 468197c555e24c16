/*
 * Describes one horse competition for the client: its id, whether the sim may enter and, if not, a
 * localized reason, whether it placed before and an optional best placement. Required members are
 * always written. highest_placement is written only when its nullable backing field holds a value,
 * which ShouldSerializehighest_placement reports to protobuf-net and Resethighest_placement
 * clears.
 */
using ProtoBuf;
using SolneNia.Shared;
namespace EA.Draneto.Network
{
	[ProtoContract]
	public class HorseCompetitionMetadata : BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;

		private ulong _competition_id;

		private bool _eligible_to_compete;

		private LocalizedString _not_eligible_reason;

		private bool _has_placed_previously;

		/// <summary>
		/// Null means unset, and the getter then reports 0, so check
		/// ShouldSerializehighest_placement to tell a stored 0 from an absent value.
		/// </summary>
		private int? __pbn__highest_placement;

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1, DataFormat = DataFormat.FixedSize, IsRequired = true)]
		public ulong competition_id
		{
			get { return _competition_id; }
			set
			{
				if (_competition_id == value)
				{
					return;
				}
				_competition_id = value;
				OnPropertyChanged("competition_id");
			}
		}

		[ProtoMember(2, IsRequired = true)]
		public bool eligible_to_compete
		{
			get { return _eligible_to_compete; }
			set
			{
				if (_eligible_to_compete == value)
				{
					return;
				}
				_eligible_to_compete = value;
				OnPropertyChanged("eligible_to_compete");
			}
		}

		[ProtoMember(3)]
		public LocalizedString not_eligible_reason
		{
			get { return _not_eligible_reason; }
			set
			{
				// Null-safe compare: setting null over null, or an equal value, raises no
				// notification.
				if (Equals(_not_eligible_reason, value))
				{
					return;
				}
				_not_eligible_reason = value;
				OnPropertyChanged("not_eligible_reason");
			}
		}

		[ProtoMember(4, IsRequired = true)]
		public bool has_placed_previously
		{
			get { return _has_placed_previously; }
			set
			{
				if (_has_placed_previously == value)
				{
					return;
				}
				_has_placed_previously = value;
				OnPropertyChanged("has_placed_previously");
			}
		}

		[ProtoMember(5)]
		public int highest_placement
		{
			get { return __pbn__highest_placement ?? 0; }
			set
			{
				// Compares the backing field, so assigning 0 to an unset field stores it and it is
				// serialized.
				if (__pbn__highest_placement == value)
				{
					return;
				}
				__pbn__highest_placement = value;
				OnPropertyChanged("highest_placement");
			}
		}

		public bool ShouldSerializehighest_placement()
		{
			return __pbn__highest_placement != null;
		}

		public void Resethighest_placement()
		{
			// Clears the field without calling OnPropertyChanged, so listeners are not told that
			// the value went back to 0.
			__pbn__highest_placement = null;
		}
	}
}
