/*
 * Wraps image bytes that pass through Swizzle: the DDS property and Bitmap read Data via
 * Swizzle(), and Write emits Data via Swizzle(true). A header parsed from Data is cached in h, and
 * OnPropertyChanged clears it whenever Data changes, so DisplayName is rebuilt from the new bytes.
 */
using Gibbed.IO;
using Gibbed.Draneto.TextureFormats.DDS;
using SolneNia.Data.IO.Core;
using System;
using System.ComponentModel;
using System.IO;

namespace SolneNia.Data.IO.Images;

public class DSTImageResource : Sims4Image, IDisplayName
{
	/// <summary>
	/// Parsed header cache, null until GetHeader first runs or after Data changes.
	/// </summary>
	Header h;

	public DSTImageResource()
		: this(new ResourceKey(Type)) { }

	public DSTImageResource(IResourceKey key)
		: base(key) { }

	[Browsable(false)]
	public byte[] DDS
	{
		get => Data?.Length > 0 ? Data.Swizzle() : Data;
		set
		{
			if (Equals(DDS, value))
				return;
			Data = value;
			OnPropertyChanged(nameof(DDS));
			IsChanged = true;
			OnPropertyChanged("RawImageData");
			OnPropertyChanged("Bitmap");
		}
	}

	[Browsable(false)]
	public override string Extension => "dds";

	[Browsable(false)]
	public override byte[] RawImageData { get => DDS; set => DDS = value; }

	public override IBitmap Bitmap => base.Data?.Length > 0 ? TC.DDS.DecompressImage(DDS, false) : null;

    public string DisplayName => GetHeader().GetDesc();


    public override void Dispose()
	{
		base.Dispose();
		DDS = null;
	}

	public static uint TuningType = 0x2F7D0004;
	public static uint TuningType2 = 0x2F7D0006;
	public static uint Type = 0x00B2D882;

	public override void Write(Stream stream)
	{
		if (Data?.Length > 0)
		{
			var buffer = Data.Swizzle(true);
			stream.Write(buffer, 0, buffer.Length);
		}
	}

	public Header GetHeader()
	{
        if (h != null)
            return h;

        h = new Header();
		// Parses the stored Data rather than the DDS property, so no Swizzle pass comes first, and
		// skips its first four bytes.
		using var stream = new MemoryStream(Data);
        stream.Position += 4;
		h.Deserialize(stream, Endian.Little);
		return h;
    }

    public override void OnPropertyChanged(string propertyName)
    {
        base.OnPropertyChanged(propertyName);
        // Only a change to Data invalidates the header, and DisplayName is announced because it is
        // built from it.
        if (propertyName == "Data")
        {
			h = null;
            OnPropertyChanged("DisplayName");
        }
    }   
}
