/*
 * Parses, writes and decodes a deformer map: a versioned header, a bounding box of columns and
 * rows, and one scan line per row stored raw, run-length encoded or empty. Read fills the header
 * properties, then builds each row through ScanLine.Create, sets its BytesPerLayer from B1 and
 * lets it read its own payload. Write mirrors that order and back-patches the total scan-line
 * size. DecompressPixelData turns the rows into skintight and robe buffers of B1 bytes per pixel,
 * and the RobeBitmap and SkintightBitmap getters rerun it on every access while rows exist.
 */
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Text.Json.Serialization;
using System.ComponentModel;

namespace SolneNia.Data.IO.Images;

public class DeformerMapResource : PackedResource, IVersionResource, IImagePreview, IDisplayName
{
	/// <summary>
	/// Base for one row: holds the per-row header (data size, robe channel flag, width) and the
	/// layout figures that subclasses use to size their payload.
	/// </summary>
	public abstract class ScanLine : Serializable
	{
		private ushort scan_line_data_size;
		private RobeChannel robe_channel;
		private uint width;
		private byte bytes_per_layer;

		public abstract byte IsCompressed { get; }

		public ushort ScanLineDataSize
		{
			get => scan_line_data_size;
			set
			{
				if (scan_line_data_size == value)
					return;
				scan_line_data_size = value;
				OnPropertyChanged("ScanLineDataSize");
			}
		}

		public RobeChannel RobeChannel
		{
			get => robe_channel;
			set
			{
				if (robe_channel == value)
					return;
				robe_channel = value;
				// BytesPerPixel and UncompressedWidth are derived from this flag, so their
				// listeners are told as well.
				OnPropertyChanged("BytesPerPixel");
				OnPropertyChanged("UncompressedWidth");
				OnPropertyChanged("RobeChannel");
			}
		}

		public uint Width
		{
			get => width;
			set
			{
				if (width == value)
					return;
				width = value;
				OnPropertyChanged("UncompressedWidth");
				OnPropertyChanged("Width");
			}
		}

		/// <summary>
		/// One layer for skintight data, plus a second for robe data when the channel is Present;
		/// e.g. BytesPerLayer 4 gives 8 with a robe channel and 4 for any other value.
		/// </summary>
		public uint BytesPerPixel => (uint)((RobeChannel == RobeChannel.Present ? 2 : 1) * BytesPerLayer);
		/// <summary>
		/// Payload size of a raw row, e.g. width 10 at 8 bytes per pixel gives 80.
		/// </summary>
		public uint UncompressedWidth => Width * BytesPerPixel;

		public byte BytesPerLayer
		{
			get => bytes_per_layer;
			set
			{
				if (bytes_per_layer == value)
					return;
				bytes_per_layer = value;
				OnPropertyChanged("BytesPerPixel");
				OnPropertyChanged("UncompressedWidth");
				OnPropertyChanged("BytesPerLayer");
			}
		}

		/// <summary>
		/// Maps the stored compression byte to a subclass: 0 raw, 1 run-length, 2 no payload, and
		/// any other value throws NotSupportedException. BytesPerLayer is left at zero here, so
		/// callers must set it before Read, which sizes raw rows from it.
		/// </summary>
		public static ScanLine Create(ushort data_size, byte is_compressed, RobeChannel robe_channel, uint width)
		{
			ScanLine scanLine = null;
			if (is_compressed == 0)
				scanLine = new UncompressedScanline();
			else if (is_compressed == 1)
				scanLine = new RLECompressedScanline();
			else if (is_compressed == 2)
				scanLine = new NullScanline();
			else
				throw new NotSupportedException("Unsupported compression type");
			scanLine.ScanLineDataSize = data_size;
			scanLine.RobeChannel = robe_channel;
			scanLine.Width = width;
			return scanLine;
		}
	}

	/// <summary>
	/// Run-length row: a one-byte checkpoint count, two ushort tables of that many entries giving a
	/// pixel position and an entry number per checkpoint, then run data made of entries that are
	/// each a run-length byte followed by the pixel's layer bytes.
	/// </summary>
	public class RLECompressedScanline : ScanLine
	{
		private ushort[] pixel_pos_indices;
		private ushort[] data_pos_indices;
		private byte[] rle_compressed_data;

		public uint IndexCount => (uint)PixelPosIndexes.Length;

		public ushort[] PixelPosIndexes
		{
			get => pixel_pos_indices;
			set
			{
				if (Equals(pixel_pos_indices, value))
					return;
				pixel_pos_indices = value;
				OnPropertyChanged("IndexCount");
				OnPropertyChanged("PixelPosIndexes");
			}
		}

		public ushort[] DataPosIndexes
		{
			get => data_pos_indices;
			set
			{
				if (Equals(data_pos_indices, value))
					return;
				data_pos_indices = value;
				OnPropertyChanged("DataPosIndexes");
			}
		}

		public byte[] RLECompressedData
		{
			get => rle_compressed_data;
			set
			{
				if (Equals(rle_compressed_data, value))
					return;
				rle_compressed_data = value;
				OnPropertyChanged("RLECompressedData");
			}
		}

		public override byte IsCompressed => 1;

		public override void Read(Stream stream)
		{
			var stream_wrapper = new BinaryStreamWrapper(stream);
			var num_indices = stream_wrapper.ReadByte();
			PixelPosIndexes = new ushort[num_indices];
			for (int i = 0; i < num_indices; i++)
				PixelPosIndexes[i] = stream_wrapper.ReadUInt16();
			DataPosIndexes = new ushort[num_indices];
			for (int i = 0; i < num_indices; i++)
				DataPosIndexes[i] = stream_wrapper.ReadUInt16();
			// The fixed five bytes plus four per checkpoint are counted inside ScanLineDataSize,
			// so the remainder is the run data; e.g. size 45 with 5 checkpoints leaves 45 - 25 =
			// 20 bytes. A size smaller than the tables is rejected instead of yielding a negative
			// array length.
			int data_offset_position = 5 + 4 * num_indices;
			int data_length = ScanLineDataSize - data_offset_position;
			if (data_length < 0)
				throw new InvalidDataException("Scan line data size is smaller than its index table");
			RLECompressedData = new byte[data_length];
			stream.Read(RLECompressedData, 0, RLECompressedData.Length);
		}

		public override void Write(Stream stream)
		{
			var stream_wrapper = new BinaryStreamWrapper(stream);
			// The count is written as one byte to match Read, and DataPosIndexes follows without
			// its own count, so both tables must have the same length, at most 255.
			stream_wrapper.Write((byte)PixelPosIndexes.Length);
			for (int i = 0; i < PixelPosIndexes.Length; i++)
			{
				stream_wrapper.Write(PixelPosIndexes[i]);
			}
			for (int i = 0; i < DataPosIndexes.Length; i++)
			{
				stream_wrapper.Write(DataPosIndexes[i]);
			}
			stream.Write(RLECompressedData, 0, RLECompressedData.Length);
		}
	}

	/// <summary>
	/// Raw row: Width pixels of BytesPerPixel bytes each, with no header of its own.
	/// </summary>
	public class UncompressedScanline : ScanLine
	{
		private byte[] uncompressed_data;

		public byte[] UncompressedData
		{
			get => uncompressed_data;
			set
			{
				if (Equals(uncompressed_data, value))
					return;
				uncompressed_data = value;
				OnPropertyChanged("UncompressedData");
			}
		}

		public override byte IsCompressed => 0;

		public override void Read(Stream stream)
		{
			// Computed as ulong so the product cannot wrap before the bounds check; once it
			// passes, it equals UncompressedWidth. On a non-seekable stream only the array limit
			// is checked.
			ulong length = (ulong)Width * BytesPerPixel;
			if (length > (ulong)Array.MaxLength || (stream.CanSeek && (long)length > stream.Length - stream.Position))
				throw new InvalidDataException("Scan line exceeds available data");
			UncompressedData = new byte[UncompressedWidth];
			stream.Read(UncompressedData, 0, UncompressedData.Length);
		}

		public override void Write(Stream stream)
		{
			stream.Write(UncompressedData, 0, UncompressedData.Length);
		}
	}

	/// <summary>
	/// Row with no payload; DecompressPixelData fills it with 128 in both buffers, and the outer
	/// Read and Write skip its robe channel byte.
	/// </summary>
	public class NullScanline : ScanLine
	{
		public override byte IsCompressed => 2;

		public override void Read(Stream stream)
		{
		}

		public override void Write(Stream stream)
		{
		}
	}

	private IBitmap robeBitmap;
	private IBitmap skintightBitmap;
	private uint dmapDoubledWidth;
	private uint dmapHeight;
	private AgeGenderFlags ageGender;
	private Species species;
	private Physiques physique;
	private ShapeOrNormals shapeOrNormals;
	private uint minCol;
	private uint maxCol;
	private uint minRow;
	private uint maxRow;
	private RobeChannel robeChannel;
	private float skintightMinVal;
	private float skintightDelta;
	private float robeMinVal;
	private float robeDelta;
	/// <summary>
	/// One entry per row from MinRow through MaxRow, in order; DecompressPixelData indexes it by
	/// row.
	/// </summary>
	private List<ScanLine> scanLines;
	private byte b1;
	private byte b2;
	private byte b3;
	private uint version;

	public DeformerMapResource(IResourceKey key)
		: base(key)
	{
		// Created here because Read assigns AgeGender.Value and clears and fills ScanLines in
		// place.
		AgeGender = new AgeGenderFlags(0u);
		ScanLines = new List<ScanLine>();
	}

	public DeformerMapResource()
		: this(new ResourceKey(Type)) { }

	public static uint Type = 0xDB43E069;

	public uint DmapDoubledWidth
	{
		get => dmapDoubledWidth;
		set
		{
			if (dmapDoubledWidth == value)
				return;
			dmapDoubledWidth = value;
			IsChanged = true;
			OnPropertyChanged("DmapDoubledWidth");
		}
	}

	public uint DmapHeight
	{
		get => dmapHeight;
		set
		{
			if (dmapHeight == value)
				return;
			dmapHeight = value;
			IsChanged = true;
			OnPropertyChanged("DmapHeight");
		}
	}

	public AgeGenderFlags AgeGender
	{
		get => ageGender;
		set
		{
			if (Equals(ageGender, value))
				return;
			ageGender = value;
			IsChanged = true;
			OnPropertyChanged("AgeGender");
		}
	}

	public Species Species
	{
		get => species;
		set
		{
			if (species == value)
				return;
			species = value;
			IsChanged = true;
			OnPropertyChanged("Species");
		}
	}

	public Physiques Physique
	{
		get => physique;
		set
		{
			if (physique == value)
				return;
			physique = value;
			IsChanged = true;
			OnPropertyChanged("Physique");
		}
	}

	public ShapeOrNormals ShapeOrNormals
	{
		get => shapeOrNormals;
		set
		{
			if (shapeOrNormals == value)
				return;
			shapeOrNormals = value;
			IsChanged = true;
			OnPropertyChanged("ShapeOrNormals");
		}
	}

	public uint MinCol
	{
		get => minCol;
		set
		{
			if (minCol == value)
				return;
			minCol = value;
			IsChanged = true;
			// The decoded bitmaps depend on the bounds, so a change also notifies them and the
			// preview.
			OnPropertyChanged("RobeBitmap");
			OnPropertyChanged("SkintightBitmap");
			OnPropertyChanged("SolneNia.Data.IO.Images.IImagePreview.PreviewImage");
			OnPropertyChanged("MinCol");
		}
	}

	public uint MaxCol
	{
		get => maxCol;
		set
		{
			if (maxCol == value)
				return;
			maxCol = value;
			IsChanged = true;
			OnPropertyChanged("RobeBitmap");
			OnPropertyChanged("SkintightBitmap");
			OnPropertyChanged("SolneNia.Data.IO.Images.IImagePreview.PreviewImage");
			OnPropertyChanged("MaxCol");
		}
	}

	public uint MinRow
	{
		get => minRow;
		set
		{
			if (minRow == value)
				return;
			minRow = value;
			IsChanged = true;
			OnPropertyChanged("RobeBitmap");
			OnPropertyChanged("SkintightBitmap");
			OnPropertyChanged("SolneNia.Data.IO.Images.IImagePreview.PreviewImage");
			OnPropertyChanged("MinRow");
		}
	}

	public uint MaxRow
	{
		get => maxRow;
		set
		{
			if (maxRow == value)
				return;
			maxRow = value;
			IsChanged = true;
			OnPropertyChanged("RobeBitmap");
			OnPropertyChanged("SkintightBitmap");
			OnPropertyChanged("SolneNia.Data.IO.Images.IImagePreview.PreviewImage");
			OnPropertyChanged("MaxRow");
		}
	}

	public RobeChannel RobeChannel
	{
		get => robeChannel;
		set
		{
			if (robeChannel == value)
				return;
			robeChannel = value;
			IsChanged = true;
			OnPropertyChanged("RobeBitmap");
			OnPropertyChanged("SkintightBitmap");
			OnPropertyChanged("SolneNia.Data.IO.Images.IImagePreview.PreviewImage");
			OnPropertyChanged("RobeChannel");
		}
	}

	public float SkintightMinVal
	{
		get => skintightMinVal;
		set
		{
			if (skintightMinVal == value)
				return;
			skintightMinVal = value;
			IsChanged = true;
			OnPropertyChanged("SkintightMinVal");
		}
	}

	public float SkintightDelta
	{
		get => skintightDelta;
		set
		{
			if (skintightDelta == value)
				return;
			skintightDelta = value;
			IsChanged = true;
			OnPropertyChanged("SkintightDelta");
		}
	}

	public float RobeMinVal
	{
		get => robeMinVal;
		set
		{
			if (robeMinVal == value)
				return;
			robeMinVal = value;
			IsChanged = true;
			OnPropertyChanged("RobeMinVal");
		}
	}

	public float RobeDelta
	{
		get => robeDelta;
		set
		{
			if (robeDelta == value)
				return;
			robeDelta = value;
			IsChanged = true;
			OnPropertyChanged("RobeDelta");
		}
	}

	public List<ScanLine> ScanLines
	{
		get => scanLines;
		set
		{
			if (Equals(scanLines, value))
				return;
			scanLines = value;
			IsChanged = true;
			OnPropertyChanged("RobeBitmap");
			OnPropertyChanged("SkintightBitmap");
			OnPropertyChanged("SolneNia.Data.IO.Images.IImagePreview.PreviewImage");
			OnPropertyChanged("ScanLines");
		}
	}


	[JsonIgnore]
	[Browsable(false)]
	public IBitmap RobeBitmap
	{
		get
		{
			// Decodes afresh on every access while rows exist; with no rows, or when the robe
			// channel is not Present, the last stored bitmap is returned as is.
			if (ScanLines.Any() && RobeChannel == RobeChannel.Present)
			{
				DecompressPixelData();
			}
			return robeBitmap;
		}
		set
		{
			if (Equals(robeBitmap, value))
				return;
			robeBitmap = value;
			IsChanged = true;
			OnPropertyChanged("SkintightBitmap");
			OnPropertyChanged("SolneNia.Data.IO.Images.IImagePreview.PreviewImage");
			OnPropertyChanged("RobeBitmap");
		}
	}

	[JsonIgnore]
	[Browsable(false)]
	public IBitmap SkintightBitmap
	{
		get
		{
			// Reruns the full decode on every read, which also replaces robeBitmap; the preview
			// image goes through this getter too.
			if (ScanLines.Any())
			{
				DecompressPixelData();
			}
			return skintightBitmap;
		}
		set
		{
			if (Equals(skintightBitmap, value))
				return;
			skintightBitmap = value;
			IsChanged = true;
			OnPropertyChanged("RobeBitmap");
			OnPropertyChanged("SolneNia.Data.IO.Images.IImagePreview.PreviewImage");
			OnPropertyChanged("SkintightBitmap");
		}
	}

	public byte B1
	{
		get => b1;
		set
		{
			if (b1 == value)
				return;
			b1 = value;
			IsChanged = true;
			// B1 is the bytes-per-layer figure the decode uses, so changing it invalidates both
			// bitmaps.
			OnPropertyChanged("RobeBitmap");
			OnPropertyChanged("SkintightBitmap");
			OnPropertyChanged("SolneNia.Data.IO.Images.IImagePreview.PreviewImage");
			OnPropertyChanged("B1");
		}
	}

	public byte B2
	{
		get => b2;
		set
		{
			if (b2 == value)
				return;
			b2 = value;
			IsChanged = true;
			OnPropertyChanged("B2");
		}
	}

	public byte B3
	{
		get => b3;
		private set
		{
			if (b3 == value)
				return;
			b3 = value;
			IsChanged = true;
			OnPropertyChanged("B3");
		}
	}

	/// <summary>
	/// Falls back to an empty string when the lookup returns null.
	/// </summary>
	public string DisplayName => CASResourceNameLookup.GetName(Key) ?? "";

	IBitmap IImagePreview.PreviewImage => SkintightBitmap;

	public uint Version
	{
		get => version;
		set
		{
			if (version == value)
				return;
			version = value;
			IsChanged = true;
			OnPropertyChanged("Version");
		}
	}

	public override void Read(Stream stream)
	{
		var stream_wrapper = new BinaryStreamWrapper(stream);
		// Version is stored before CheckVersion runs, and later fields are read or skipped by it:
		// Species from 6, the float pairs from 7, B1 and B2 from 8, B3 from 9.
		Version = stream_wrapper.ReadUInt32();
		this.CheckVersion(9u, 0u);
		DmapDoubledWidth = stream_wrapper.ReadUInt32();
		DmapHeight = stream_wrapper.ReadUInt32();
		AgeGender.Value = stream_wrapper.ReadUInt32();
		if (Version >= 6)
			Species = (Species)stream_wrapper.ReadUInt32();
		Physique = (Physiques)stream_wrapper.ReadByte();
		ShapeOrNormals = (ShapeOrNormals)stream_wrapper.ReadByte();
		if (Version >= 8)
		{
			B1 = stream_wrapper.ReadByte();
			B2 = stream_wrapper.ReadByte();
		}
		else
		{
			// Before version 8 the layer size is not stored and is taken as 3; Write does not emit
			// it for those versions either.
			B1 = 3;
		}
		if (Version >= 9)
		{
			B3 = stream_wrapper.ReadByte();
		}
		MinCol = stream_wrapper.ReadUInt32();
		MaxCol = stream_wrapper.ReadUInt32();
		MinRow = stream_wrapper.ReadUInt32();
		MaxRow = stream_wrapper.ReadUInt32();
		RobeChannel = (RobeChannel)stream_wrapper.ReadByte();
		if (Version >= 7)
		{
			SkintightMinVal = stream_wrapper.ReadFloat();
			SkintightDelta = stream_wrapper.ReadFloat();
			// The robe scale pair exists only when the robe channel is Present, and Write follows
			// the same rule.
			if (RobeChannel == RobeChannel.Present)
			{
				RobeMinVal = stream_wrapper.ReadFloat();
				RobeDelta = stream_wrapper.ReadFloat();
			}
		}
		uint scan_line_data_size = stream_wrapper.ReadUInt32(); //total size
		ScanLines.Clear();
		// A zero total means no rows follow, so ScanLines stays empty.
		if (scan_line_data_size > 0)
		{
			// Rejects reversed bounds and more rows than the data can hold, since each row needs
			// at least its two-byte size and compression byte; e.g. a total of 30 allows at most
			// 10 rows.
			if (MaxCol < MinCol || MaxRow < MinRow || (ulong)MaxRow - MinRow + 1 > scan_line_data_size / 3)
				throw new InvalidDataException("Deformer map bounds do not match its scan line data");
			uint num_cols = MaxCol - MinCol + 1;
			uint num_rows = MaxRow - MinRow + 1;
			for (int row = 0; row < num_rows; row++)
			{
				var data_size = stream_wrapper.ReadUInt16();
				var compressed = stream_wrapper.ReadByte();
				// Rows of type 2 or higher carry no robe channel byte and are given the value 1;
				// Write omits the byte for them the same way.
				RobeChannel robe_channel = (RobeChannel)(byte)((compressed >= 2) ? 1 : stream_wrapper.ReadByte());
				var scan_line = ScanLine.Create(data_size, compressed, robe_channel, num_cols);
				// Must come before Read, because a raw row sizes its buffer from BytesPerPixel.
				scan_line.BytesPerLayer = B1;
				scan_line.Read(stream);
				ScanLines.Add(scan_line);
			}
		}
	}

	public override void Write(Stream stream)
	{
		var stream_wrapper = new BinaryStreamWrapper(stream);
		stream_wrapper.Write(Version);
		stream_wrapper.Write(DmapDoubledWidth);
		stream_wrapper.Write(DmapHeight);
		stream_wrapper.Write(AgeGender.Value);
		if (Version >= 6)
			stream_wrapper.Write((uint)Species);
		stream_wrapper.Write((byte)Physique);
		stream_wrapper.Write((byte)ShapeOrNormals);
		if (Version >= 8)
		{
			stream_wrapper.Write(B1);
			stream_wrapper.Write(B2);
		}
		if (Version >= 9)
		{
			stream_wrapper.Write(B3);
		}
		stream_wrapper.Write(MinCol);
		stream_wrapper.Write(MaxCol);
		stream_wrapper.Write(MinRow);
		stream_wrapper.Write(MaxRow);
		stream_wrapper.Write((byte)RobeChannel);
		if (Version >= 7)
		{
			stream_wrapper.Write(SkintightMinVal);
			stream_wrapper.Write(SkintightDelta);
			if (RobeChannel == RobeChannel.Present)
			{
				stream_wrapper.Write(RobeMinVal);
				stream_wrapper.Write(RobeDelta);
			}
		}
		// The total is written as zero and patched once the rows are out, so the stream must be
		// seekable when rows exist.
		long scan_line_data_size_position = stream.Position;
		stream_wrapper.Write((uint)0); //total size
		if (ScanLines.Any())
		{
			foreach (var scan_line in ScanLines)
			{
				// ScanLineDataSize is written as stored, not recomputed from the row's contents.
				stream_wrapper.Write(scan_line.ScanLineDataSize);
				stream_wrapper.Write(scan_line.IsCompressed);
				if (scan_line.IsCompressed < 2)
					stream_wrapper.Write((byte)scan_line.RobeChannel);
				scan_line.Write(stream);
			}

			//Write scan_line_data_size
			long final_position = stream.Position;
			stream.Position = scan_line_data_size_position;
			// The total excludes the four-byte field itself; e.g. field at 100 and end at 160
			// gives 56.
			stream_wrapper.Write((uint)(final_position - scan_line_data_size_position - 4));
			stream.Position = final_position;

		}
	}

	/// <summary>
	/// Rebuilds both bitmaps from the rows: each pixel gets B1 skintight bytes and B1 robe bytes,
	/// the robe bytes taken from the stored robe layer, a fixed pattern or a copy of the skintight
	/// bytes for rows whose RobeChannel is Present, Dropped or IsCopy.
	/// </summary>
	public void DecompressPixelData()
	{
		uint num_cols = MaxCol - MinCol + 1;
		uint num_rows = MaxRow - MinRow + 1;
		// The uint subtractions above wrap when bounds are reversed, so that is checked here with
		// the row count and buffer size; e.g. columns 2 to 5, 3 rows and B1 4 give 4 * 3 * 4 = 48
		// bytes per buffer.
		if (MaxCol < MinCol || MaxRow < MinRow || num_rows > ScanLines.Count
			|| (B1 > 0 && (ulong)num_cols * num_rows > (ulong)Array.MaxLength / B1))
			throw new InvalidDataException("Deformer map bounds do not match its scan lines");
		byte[] skintight = new byte[num_cols * num_rows * B1];
		byte[] robe = new byte[num_cols * num_rows * B1];
		int imageIndex;
		// pixelIndex and dataIndex run across all rows, filling the skintight and robe buffers
		// sequentially.
		int pixelIndex = 0;
		int dataIndex = 0;
		int num_pixel;
		int first_pos = 1;

		List<ScanLine> scan_lines = this.ScanLines;

		for (int row = 0; row < num_rows; row++) // row number
		{
			// number of channels
			uint num_layer;
			// num_layer is the stored bytes per pixel: B1, doubled when the row keeps a robe
			// layer, e.g. 8 for B1 4.
			if (scan_lines[row].RobeChannel == RobeChannel.Present)
			{
				num_layer = (uint)(B1 + B1);
			}
			else
			{
				num_layer = (uint)B1;
			}

			if (scan_lines[row].IsCompressed == 0) // no compression
			{
				var scan_line = (UncompressedScanline)scan_lines[row];
				for (int col = 0; col < num_cols; col++)
				{
					for (int channel = 0; channel < B1; channel++)
					{
						// In a raw row, pixel col starts at col * num_layer, with the skintight
						// layer first and the robe layer B1 bytes after it.
						skintight[pixelIndex++] = scan_line.UncompressedData[(uint)(col * num_layer) + (uint)channel];
						switch (scan_line.RobeChannel)
						{
							case RobeChannel.Present:
								robe[dataIndex++] = scan_line.UncompressedData[(uint)(col * num_layer + B1) + (uint)channel];
								break;
							case RobeChannel.Dropped:
								// A dropped robe layer becomes 0 for channels 0 to 2 and 128 for
								// any later channel.
								robe[dataIndex++] = (channel < 3) ? (byte)0 : (byte)128;
								break;
							case RobeChannel.IsCopy:
								robe[dataIndex++] = scan_line.UncompressedData[(uint)(col * num_layer) + (uint)channel];
								break;
							default:
								break;
						}
					}
				}
			}
			else if (scan_lines[row].IsCompressed == 1) // rle compressed
			{
				var scan_line = (RLECompressedScanline)scan_lines[row];
				{
					if (first_pos == 1)
					{
						for (int col = 0; col < num_cols; col++)
						{
							// Checkpoints split the row evenly: e.g. 100 columns and 5 checkpoints
							// give 1 + 100 / 4 = 26 columns each, so column 60 starts from
							// checkpoint 2.
							uint pixelCount = 1 + (num_cols / (scan_line.IndexCount - 1));
							uint mipmapIndex = (uint)(col / pixelCount);
							uint pixelPos = scan_line.PixelPosIndexes[mipmapIndex];
							// Each run entry is one length byte plus num_layer pixel bytes, so
							// entry 7 with num_layer 4 starts at byte 35.
							uint dataLoc = (uint)(scan_line.DataPosIndexes[mipmapIndex] * (num_layer + 1));
							uint run = scan_line.RLECompressedData[dataLoc];

							// Steps forward entry by entry until col falls inside the current run,
							// e.g. a run of 10 starting at pixel 52 covers columns 52 to 61.
							while (col >= pixelPos + run)
							{
								pixelPos += run;
								dataLoc += (uint)(1 + num_layer);
								run = scan_line.RLECompressedData[dataLoc];
							}
							// Skips the length byte to reach the pixel's layers, laid out as in a
							// raw pixel.
							uint pixelIndex2 = dataLoc + 1;

							for (int channel = 0; channel < B1; channel++)
							{
								skintight[pixelIndex++] = scan_line.RLECompressedData[(uint)(pixelIndex2) + (uint)channel];
								switch (scan_line.RobeChannel)
								{
									case RobeChannel.Present:
										robe[dataIndex++] = scan_line.RLECompressedData[(uint)(pixelIndex2 + B1) + (uint)channel];
										break;
									case RobeChannel.Dropped:
										robe[dataIndex++] = (channel < 3) ? (byte)0 : (byte)128;
										break;
									case RobeChannel.IsCopy:
										robe[dataIndex++] = scan_line.RLECompressedData[(uint)pixelIndex2 + (uint)channel];
										break;
									default:
										break;
								}
							}
						}
					}
					else
					{
						num_pixel = 0;
						imageIndex = 0;
						while (num_pixel < num_cols)
						{
							var run = scan_line.RLECompressedData[imageIndex++];
							for (int rl = 0; rl < run; rl++)
							{
								for (int channel = 0; channel < B1; channel++)
								{
									skintight[pixelIndex++] = scan_line.RLECompressedData[imageIndex + channel];
									switch (scan_line.RobeChannel)
									{
										case RobeChannel.Present:
											robe[dataIndex++] = scan_line.RLECompressedData[imageIndex + B1 + channel];
											break;
										case RobeChannel.Dropped:
											robe[dataIndex++] = (channel < 3) ? (byte)0 : (byte)128;
											break;
										case RobeChannel.IsCopy:
											robe[dataIndex++] = scan_line.RLECompressedData[imageIndex + channel];
											break;
										default:
											break;
									}
								}
								num_pixel++;
							}
							imageIndex += (int)num_layer;
						}

					}
				}
			}
			else if (scan_lines[row].IsCompressed == 2) // no data
			{
				for (int col = 0; col < num_cols; col++)
				{
					for (int channel = 0; channel < B1; channel++)
					{
						// Rows without data decode to 128 in every channel of both buffers.
						skintight[pixelIndex++] = 128;
						robe[dataIndex++] = 128;
					}
				}
			}
		}
		// The cache fields are assigned directly, so a decode raises no change notification and
		// does not set IsChanged.
		robeBitmap = TC.CreateImage();
		robeBitmap.LoadPixels((int)num_cols, (int)num_rows, robe, B1);
		skintightBitmap = TC.CreateImage();
		skintightBitmap.LoadPixels((int)num_cols, (int)num_rows, skintight, B1);
	}
}
