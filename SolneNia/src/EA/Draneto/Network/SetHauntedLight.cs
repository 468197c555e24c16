/*
 * Defines protobuf-net message classes: a start flag, a list of household collection data, and a
 * puzzle state with two required and four optional fields. Each class derives from BRADATOProtoBuf
 * and raises OnPropertyChanged only when a setter actually changes the stored value. Optional
 * fields keep a nullable backing field, and their ShouldSerialize and Reset methods tell
 * protobuf-net whether the field is present. Unknown fields read from the wire are kept in
 * __pbn__extensionData through IExtensible.
 */
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;
using EA.Draneto.Persistence;
using SolneNia.Core;
using SolneNia.Shared;


namespace EA.Draneto.Network
{
	[ProtoContract()]
	public class SetHauntedLight : BRADATOProtoBuf, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;
		private bool _start;
		/// <summary>
		/// IsRequired makes protobuf-net write the field even when it is false.
		/// </summary>
		[ProtoMember(1, IsRequired = true)]
		public bool start
		{
			get { return _start; }
			set
			{
				// A new instance starts with false, so assigning false returns here with no
				// notification.
				if (_start == value)
					return;

				_start = value;
				OnPropertyChanged(nameof(start));
			}
		}

		/// <summary>
		/// Passing false for createIfMissing can return null when no unknown fields were read.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

	[ProtoContract()]
	public class InitializeCollection : BRADATOProtoBuf, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;
		/// <summary>
		/// The list is created with the instance and has no setter, so it is never null;
		/// deserialization adds items to it. Changing its contents raises no OnPropertyChanged.
		/// </summary>
		private global::System.Collections.Generic.List<CollectionData> _household_collections = new global::System.Collections.Generic.List<CollectionData>();
		[ProtoMember(1)]
		public global::System.Collections.Generic.List<CollectionData> household_collections
		{
			get { return _household_collections; }
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

	[ProtoContract()]
	public class SetPuzzle : BRADATOProtoBuf, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;
		private ulong _puzzle;
		[ProtoMember(1, IsRequired = true)]
		public ulong puzzle
		{
			get { return _puzzle; }
			set
			{
				if (_puzzle == value)
					return;

				_puzzle = value;
				OnPropertyChanged(nameof(puzzle));
			}
		}

		private uint _reveal_level;
		[ProtoMember(2, IsRequired = true)]
		public uint reveal_level
		{
			get { return _reveal_level; }
			set
			{
				if (_reveal_level == value)
					return;

				_reveal_level = value;
				OnPropertyChanged(nameof(reveal_level));
			}
		}

		private uint? __pbn__effect;
		[DefaultValue((uint)4294967295)]
		[ProtoMember(3)]
		public uint effect
		{
			// An unset effect reads as 4294967295, which matches the DefaultValue attribute above.
			get { return __pbn__effect ?? ((uint)4294967295); }
			set
			{
				// Compares the backing field, not the getter, so setting 4294967295 on an unset
				// effect stores it: it is serialized and notified.
				if (__pbn__effect == value)
					return;

				__pbn__effect = value;
				OnPropertyChanged(nameof(effect));
			}
		}
		/// <summary>
		/// Returns true once any value is assigned, including 4294967295, and false again after
		/// Reseteffect.
		/// </summary>
		public bool ShouldSerializeeffect() => __pbn__effect != null;
		public void Reseteffect() => __pbn__effect = null;

		private ulong? __pbn__overlay_texture_id;
		[ProtoMember(4)]
		public ulong overlay_texture_id
		{
			// An unset id and an explicit 0 both read as 0 here, so only
			// ShouldSerializeoverlay_texture_id tells them apart.
			get { return __pbn__overlay_texture_id ?? default(ulong); }
			set
			{
				// Same comparison with the backing field: assigning 0 while unset stores it, so the
				// value is written; call Reset to clear presence.
				if (__pbn__overlay_texture_id == value)
					return;

				__pbn__overlay_texture_id = value;
				OnPropertyChanged(nameof(overlay_texture_id));
			}
		}
		public bool ShouldSerializeoverlay_texture_id() => __pbn__overlay_texture_id != null;
		public void Resetoverlay_texture_id() => __pbn__overlay_texture_id = null;

		private ulong? __pbn__reveal_texture_id_A;
		[ProtoMember(5)]
		public ulong reveal_texture_id_A
		{
			get { return __pbn__reveal_texture_id_A ?? default(ulong); }
			set
			{
				// This id and reveal_texture_id_B follow the same presence rules as
				// overlay_texture_id.
				if (__pbn__reveal_texture_id_A == value)
					return;

				__pbn__reveal_texture_id_A = value;
				OnPropertyChanged(nameof(reveal_texture_id_A));
			}
		}
		public bool ShouldSerializereveal_texture_id_A() => __pbn__reveal_texture_id_A != null;
		public void Resetreveal_texture_id_A() => __pbn__reveal_texture_id_A = null;

		private ulong? __pbn__reveal_texture_id_B;
		[ProtoMember(6)]
		public ulong reveal_texture_id_B
		{
			get { return __pbn__reveal_texture_id_B ?? default(ulong); }
			set
			{
				if (__pbn__reveal_texture_id_B == value)
					return;

				__pbn__reveal_texture_id_B = value;
				OnPropertyChanged(nameof(reveal_texture_id_B));
			}
		}
		public bool ShouldSerializereveal_texture_id_B() => __pbn__reveal_texture_id_B != null;
		public void Resetreveal_texture_id_B() => __pbn__reveal_texture_id_B = null;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}
}
