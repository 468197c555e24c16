/*
 * Reads and writes a clip event whose payload, after the base event fields, is a single float.
 */
using System.IO;
using SolneNia.Data.IO.Animation;
using SolneNia.Data.IO.Util;

namespace SolneNia.Shared;

public class DisableObjectHighlightEvent : ClipEvent
{
	public DisableObjectHighlightEvent(ClipResource clip) : base(ClipEventType.DisableObjectHighlight, clip)
	{

	}

	float f1;
	public float F1
	{
		get => f1;
		set
		{
			if (f1 == value) return;
			f1 = value;
			OnPropertyChanged();
		}
	}

	public override void Read(Stream stream)
	{
		// Base fields come first in the stream, so the float is read only after them.
		base.Read(stream);
		var s = new BinaryStreamWrapper(stream);
		F1 = s.ReadFloat();
	}

	public override void Write(Stream stream)
	{
		base.Write(stream);
		var s = new BinaryStreamWrapper(stream);
		s.Write(F1);
	}
}
