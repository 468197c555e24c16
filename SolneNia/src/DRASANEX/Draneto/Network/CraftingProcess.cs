/*
 * Protobuf message with five numeric fields and a nested PersistableStatisticsTracker. The numeric
 * fields read 0 while unset, are written only once assigned or read in, and drop back to unset
 * through their Reset methods. The tracker is a plain reference that is left out when null. Every
 * setter calls OnPropertyChanged with the property's name only when the new value differs from the
 * stored one.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using SolneNia.Shared;
using System;

namespace DRASANEX.Draneto.Network
{
	[ProtoContract]
	public class CraftingProcess : BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;
		private ulong? __pbn__recipe_id;
		private uint? __pbn__phase_id;
		private uint? __pbn__previous_phase_id;
		private ulong? __pbn__current_ico;
		private ulong? __pbn__crafter_sim_id;
		private PersistableStatisticsTracker _statistic_tracker;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1)]
		public ulong recipe_id
		{
			get
			{
				return __pbn__recipe_id ?? 0;
			}
			set
			{
				// Compares the backing field, so setting 0 on an unset recipe_id stores it.
				if (__pbn__recipe_id != value)
				{
					__pbn__recipe_id = value;
					this.OnPropertyChanged(nameof(recipe_id));
				}
			}
		}

		public bool ShouldSerializerecipe_id()
		{
			return __pbn__recipe_id != null;
		}

		public void Resetrecipe_id()
		{
			// Clears without calling OnPropertyChanged. Afterwards recipe_id reads 0 and
			// ShouldSerializerecipe_id returns false, so the field is left out of the next write.
			__pbn__recipe_id = null;
		}


		[ProtoMember(2)]
		public uint phase_id
		{
			get
			{
				return __pbn__phase_id ?? 0;
			}
			set
			{
				if (__pbn__phase_id != value)
				{
					__pbn__phase_id = value;
					this.OnPropertyChanged(nameof(phase_id));
				}
			}
		}

		public bool ShouldSerializephase_id()
		{
			return __pbn__phase_id != null;
		}

		public void Resetphase_id()
		{
			__pbn__phase_id = null;
		}


		[ProtoMember(3)]
		public uint previous_phase_id
		{
			get
			{
				return __pbn__previous_phase_id ?? 0;
			}
			set
			{
				if (__pbn__previous_phase_id != value)
				{
					__pbn__previous_phase_id = value;
					this.OnPropertyChanged(nameof(previous_phase_id));
				}
			}
		}

		public bool ShouldSerializeprevious_phase_id()
		{
			return __pbn__previous_phase_id != null;
		}

		public void Resetprevious_phase_id()
		{
			__pbn__previous_phase_id = null;
		}


		/// <summary>
		/// FixedSize makes this a fixed64 field of eight bytes on the wire, where a varint would
		/// take one byte for 1 and ten for values at or above 2^63.
		/// </summary>
		[ProtoMember(4, DataFormat = DataFormat.FixedSize)]
		public ulong current_ico
		{
			get
			{
				return __pbn__current_ico ?? 0;
			}
			set
			{
				if (__pbn__current_ico != value)
				{
					__pbn__current_ico = value;
					this.OnPropertyChanged(nameof(current_ico));
				}
			}
		}

		public bool ShouldSerializecurrent_ico()
		{
			return __pbn__current_ico != null;
		}

		public void Resetcurrent_ico()
		{
			__pbn__current_ico = null;
		}


		[ProtoMember(6)]
		public ulong crafter_sim_id
		{
			get
			{
				return __pbn__crafter_sim_id ?? 0;
			}
			set
			{
				if (__pbn__crafter_sim_id != value)
				{
					__pbn__crafter_sim_id = value;
					this.OnPropertyChanged(nameof(crafter_sim_id));
				}
			}
		}

		public bool ShouldSerializecrafter_sim_id()
		{
			return __pbn__crafter_sim_id != null;
		}

		public void Resetcrafter_sim_id()
		{
			__pbn__crafter_sim_id = null;
		}


		[ProtoMember(7)]
		public PersistableStatisticsTracker statistic_tracker
		{
			get
			{
				return _statistic_tracker;
			}
			set
			{
				// object.Equals copes with null on either side, so replacing a set tracker with
				// null counts as a change and notifies. There is no ShouldSerialize method here,
				// so a null tracker is simply not written.
				if (!object.Equals(_statistic_tracker, value))
				{
					_statistic_tracker = value;
					this.OnPropertyChanged(nameof(statistic_tracker));
				}
			}
		}

	}
}
