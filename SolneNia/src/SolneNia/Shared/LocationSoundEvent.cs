/*
 * Reads and writes a location sound clip event. After the base fields comes a string, handled by
 * the inherited string helpers, then four uints.
 */
using System;
using System.IO;
using SolneNia.Data.IO.Animation;
using SolneNia.Data.IO.Util;

namespace SolneNia.Shared;

public class LocationSoundEvent : ClipEvent
{
	public LocationSoundEvent(ClipResource clip) : base(ClipEventType.LocationSoundEvent, clip)
	{

	}

	string s1;
	public string S1
	{
		get => s1;
		set
		{
			// Ordinal comparison is case-sensitive, so changing only the letter case still counts
			// as a change, while two nulls count as equal and raise nothing.
			if (string.Equals(s1, value, StringComparison.Ordinal)) return;
			s1 = value;
			OnPropertyChanged();
		}
	}

	uint u1;
	public uint U1
	{
		get => u1;
		set
		{
			if (u1 == value) return;
			u1 = value;
			OnPropertyChanged();
		}
	}

	uint u2;
	public uint U2
	{
		get => u2;
		set
		{
			if (u2 == value) return;
			u2 = value;
			OnPropertyChanged();
		}
	}

	uint u3;
	public uint U3
	{
		get => u3;
		set
		{
			if (u3 == value) return;
			u3 = value;
			OnPropertyChanged();
		}
	}

	uint u4;
	public uint U4
	{
		get => u4;
		set
		{
			if (u4 == value) return;
			u4 = value;
			OnPropertyChanged();
		}
	}

	public override void Read(Stream stream)
	{
		// Write mirrors this order (base, S1, then U1 to U4), so both methods must change
		// together.
		base.Read(stream);
		var s = new BinaryStreamWrapper(stream);
		S1 = ReadString(s);
		U1 = s.ReadUInt32();
		U2 = s.ReadUInt32();
		U3 = s.ReadUInt32();
		U4 = s.ReadUInt32();
	}

	public override void Write(Stream stream)
	{
		base.Write(stream);
		var s = new BinaryStreamWrapper(stream);
		WriteString(s, S1);
		s.Write(U1);
		s.Write(U2);
		s.Write(U3);
		s.Write(U4);
	}
}
