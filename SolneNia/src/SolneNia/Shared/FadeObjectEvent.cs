/*
 * Reads and writes a fade clip event whose payload, after the base fields, is one uint and two
 * floats in that order.
 */
using System.IO;
using SolneNia.Data.IO.Animation;
using SolneNia.Data.IO.Util;

namespace SolneNia.Shared;

public class FadeObjectEvent : ClipEvent
{
	public FadeObjectEvent(ClipResource clip) : base(ClipEventType.FadeObject, clip)
	{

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

	float f1;
	public float F1
	{
		get => f1;
		set
		{
			// NaN never equals itself, so assigning NaN raises a change notice every time.
			if (f1 == value) return;
			f1 = value;
			OnPropertyChanged();
		}
	}

	float f2;
	public float F2
	{
		get => f2;
		set
		{
			if (f2 == value) return;
			f2 = value;
			OnPropertyChanged();
		}
	}

	public override void Read(Stream stream)
	{
		// Read and Write must keep the same order (base fields, U1, F1, F2), or the fields land at
		// the wrong offsets.
		base.Read(stream);
		var s = new BinaryStreamWrapper(stream);
		U1 = s.ReadUInt32();
		F1 = s.ReadFloat();
		F2 = s.ReadFloat();
	}

	public override void Write(Stream stream)
	{
		base.Write(stream);
		var s = new BinaryStreamWrapper(stream);
		s.Write(U1);
		s.Write(F1);
		s.Write(F2);
	}
}
