/*
 * Holds a versioned resource tagged RNDP, made of a one-byte field and three lists of small
 * records: float pairs, signed-byte pairs with a ushort, and bare signed-byte pairs. ReadData and
 * WriteData share one layout: tag, version, the byte, three one-byte list counts, then the three
 * list bodies. Setters on the resource flag IsChanged as well as notifying, while the nested
 * records only notify.
 */
using System;
using System.IO;
using System.Collections.Generic;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Shared;

public class ModularPieceResource : LinkedResource, IVersionResource
{
	public static uint Type = 0x9917EACD;

	public class Item1 : Serializable
	{
		float x;
		public float X
		{
			get => x;
			set
			{
				if (x == value) return;
				x = value;
				OnPropertyChanged(nameof(X));
			}
		}

		float y;
		public float Y
		{
			get => y;
			set
			{
				if (y == value) return;
				y = value;
				OnPropertyChanged(nameof(Y));
			}
		}

		public override void Read(Stream stream)
		{
			var s = new BinaryStreamWrapper(stream);
			X = s.ReadFloat();
			Y = s.ReadFloat();
		}

		public override void Write(Stream stream)
		{
			var s = new BinaryStreamWrapper(stream);
			s.Write(X);
			s.Write(Y);
		}
	}

	public class Item2 : Serializable
	{
		sbyte x;
		public sbyte X
		{
			get => x;
			set
			{
				if (x == value) return;
				x = value;
				OnPropertyChanged(nameof(X));
			}
		}

		sbyte y;
		public sbyte Y
		{
			get => y;
			set
			{
				if (y == value) return;
				y = value;
				OnPropertyChanged(nameof(Y));
			}
		}

		ushort u;
		public ushort U
		{
			get => u;
			set
			{
				if (u == value) return;
				u = value;
				OnPropertyChanged(nameof(U));
			}
		}

		public override void Read(Stream stream)
		{
			var s = new BinaryStreamWrapper(stream);
			// The raw byte is reinterpreted as signed, so 200 reads as -56, and Write's byte cast
			// turns -56 back into 200, keeping the round trip exact.
			X = (sbyte)s.ReadByte();
			Y = (sbyte)s.ReadByte();
			U = s.ReadUInt16();
		}

		public override void Write(Stream stream)
		{
			var s = new BinaryStreamWrapper(stream);
			s.Write((byte)X);
			s.Write((byte)Y);
			s.Write(U);
		}
	}

	public class Item3 : Serializable
	{
		sbyte x;
		public sbyte X
		{
			get => x;
			set
			{
				if (x == value) return;
				x = value;
				OnPropertyChanged(nameof(X));
			}
		}

		sbyte y;
		public sbyte Y
		{
			get => y;
			set
			{
				if (y == value) return;
				y = value;
				OnPropertyChanged(nameof(Y));
			}
		}

		public override void Read(Stream stream)
		{
			var s = new BinaryStreamWrapper(stream);
			X = (sbyte)s.ReadByte();
			Y = (sbyte)s.ReadByte();
		}

		public override void Write(Stream stream)
		{
			var s = new BinaryStreamWrapper(stream);
			s.Write((byte)X);
			s.Write((byte)Y);
		}
	}

	public ModularPieceResource(IResourceKey key) : base(key)
	{
		// New instances start at the same version that ReadData checks, and ReadData passes these
		// existing lists to ReadList rather than creating new ones.
		Version = 2;
		L1 = new List<Item1>();
		L2 = new List<Item2>();
		L3 = new List<Item3>();
	}

	public ModularPieceResource() : this(new ResourceKey(Type))
	{
	}

	protected override string Tag => "RNDP";

	byte u1;
	public byte U1
	{
		get => u1;
		set
		{
			if (u1 == value) return;
			u1 = value;
			IsChanged = true;
			OnPropertyChanged();
		}
	}

	List<Item1> l1;
	public List<Item1> L1
	{
		get => l1;
		set
		{
			// Equals compares list references here, so assigning a different list with the same
			// items still counts as a change.
			if (Equals(l1, value)) return;
			l1 = value;
			IsChanged = true;
			OnPropertyChanged();
		}
	}

	List<Item2> l2;
	public List<Item2> L2
	{
		get => l2;
		set
		{
			if (Equals(l2, value)) return;
			l2 = value;
			IsChanged = true;
			OnPropertyChanged();
		}
	}

	List<Item3> l3;
	public List<Item3> L3
	{
		get => l3;
		set
		{
			if (Equals(l3, value)) return;
			l3 = value;
			IsChanged = true;
			OnPropertyChanged();
		}
	}

	uint version;
	public uint Version
	{
		get => version;
		set
		{
			if (version == value) return;
			version = value;
			IsChanged = true;
			OnPropertyChanged();
		}
	}

	public override void ReadData(Stream stream, IReferenceList references)
	{
		var s = new BinaryStreamWrapper(stream);

		ReadTag(stream);

		Version = s.ReadUInt32(); this.CheckVersion(2);

		U1 = s.ReadByte();
		// Counts are stored in the order L1, L3, L2, while the list bodies follow in L1, L2, L3
		// order, hence n3 is read before n2.
		var n1 = s.ReadByte();
		var n3 = s.ReadByte();
		var n2 = s.ReadByte();

		s.ReadList(L1, IntSize.DWORD, n1);
		s.ReadList(L2, IntSize.DWORD, n2);
		s.ReadList(L3, IntSize.DWORD, n3);
	}
	public override void WriteData(Stream stream, IReferenceList references)
	{
		var s = new BinaryStreamWrapper(stream);
		
		WriteTag(stream);

		s.Write(Version);

		s.Write(U1);
		// Each count is cast to one byte, so a list must hold at most 255 items to be stored
		// correctly, and the L1, L3, L2 order matches ReadData.
		s.Write((byte)L1.Count);
		s.Write((byte)L3.Count);
		s.Write((byte)L2.Count);

		s.WriteList(L1, IntSize.DWORD);
		s.WriteList(L2, IntSize.DWORD);
		s.WriteList(L3, IntSize.DWORD);
	}
}
