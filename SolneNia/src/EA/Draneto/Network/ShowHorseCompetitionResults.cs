/*
 * Reports a finished horse competition: which sim and horse took part, the competition, the
 * placement, whether a new competition was unlocked, and that competition's id when one is given.
 * The five required members are always serialized. The unlocked id is optional and uses the
 * ShouldSerialize/Reset pair around its nullable field. Ids are written as fixed 8-byte values,
 * and setters notify only on change.
 */
using ProtoBuf;
using SolneNia.Shared;
namespace EA.Draneto.Network
{
	[ProtoContract]
	public class ShowHorseCompetitionResults : BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;

		private ulong _sim_id;

		private ulong _horse_id;

		private ulong _competition_id;

		private int _placement;

		private bool _unlocked_new_competition;

		/// <summary>
		/// Null until assigned; nothing in this class ties it to unlocked_new_competition being
		/// true.
		/// </summary>
		private ulong? __pbn__unlocked_competition_id;

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1, DataFormat = DataFormat.FixedSize, IsRequired = true)]
		public ulong sim_id
		{
			get { return _sim_id; }
			set
			{
				if (_sim_id == value)
				{
					return;
				}
				_sim_id = value;
				OnPropertyChanged("sim_id");
			}
		}

		[ProtoMember(2, DataFormat = DataFormat.FixedSize, IsRequired = true)]
		public ulong horse_id
		{
			get { return _horse_id; }
			set
			{
				if (_horse_id == value)
				{
					return;
				}
				_horse_id = value;
				OnPropertyChanged("horse_id");
			}
		}

		[ProtoMember(3, DataFormat = DataFormat.FixedSize, IsRequired = true)]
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

		/// <summary>
		/// Signed and required, so a placement of 0 or a negative value is still written.
		/// </summary>
		[ProtoMember(4, IsRequired = true)]
		public int placement
		{
			get { return _placement; }
			set
			{
				if (_placement == value)
				{
					return;
				}
				_placement = value;
				OnPropertyChanged("placement");
			}
		}

		[ProtoMember(5, IsRequired = true)]
		public bool unlocked_new_competition
		{
			get { return _unlocked_new_competition; }
			set
			{
				if (_unlocked_new_competition == value)
				{
					return;
				}
				_unlocked_new_competition = value;
				OnPropertyChanged("unlocked_new_competition");
			}
		}

		[ProtoMember(6, DataFormat = DataFormat.FixedSize)]
		public ulong unlocked_competition_id
		{
			// Example: a fresh message reads 0 here and ShouldSerializeunlocked_competition_id is
			// false; after setting 42 it reads 42 and the field is emitted.
			get { return __pbn__unlocked_competition_id ?? 0; }
			set
			{
				// Compares the backing field, so setting 0 on an unset field stores it and it is in
				// the output.
				if (__pbn__unlocked_competition_id == value)
				{
					return;
				}
				__pbn__unlocked_competition_id = value;
				OnPropertyChanged("unlocked_competition_id");
			}
		}

		public bool ShouldSerializeunlocked_competition_id()
		{
			return __pbn__unlocked_competition_id != null;
		}

		public void Resetunlocked_competition_id()
		{
			__pbn__unlocked_competition_id = null;
		}
	}
}
