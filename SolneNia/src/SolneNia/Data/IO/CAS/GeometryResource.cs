/*
 * Reads and writes a binary mesh resource tagged "GEOM". Its layout is a version, a shader id, an
 * optional length-prefixed material block, a vertex buffer laid out by a VertexFormat, one
 * triangle-list index set, UV and vertex stitch records, slot ray intersections and a list of bone
 * hashes. ReadData and WriteData wrap all of this in a ResourceKeyList of their own, whose offset
 * also bounds the bone data on read. Every property setter sets IsChanged and raises change
 * notifications, including for the computed views that depend on the changed data. Editing helpers
 * then rework the loaded lists in place. They normalise vertex colours and blend weights, build UV
 * stitches for vertices that share a position, rescale a colour channel, and point slot ray
 * intersections at the nearest face using a rig.
 */
using System.Collections.Generic;

namespace SolneNia.Data.IO.CAS
{
	using SolneNia.Data.IO.Animation;
	using SolneNia.Data.IO.CAS.Geometry;
	using SolneNia.Data.IO.Core;
	using SolneNia.Data.IO.Core.Geometry;
	using SolneNia.Data.IO.Material;
	using SolneNia.Data.IO.Util;
	using SolneNia.Data.Util;
	using SolneNia.Logging;
	using System;
	using System.ComponentModel;
	using System.IO;
	using System.Linq;
	using System.Numerics;
	using System.Text.Json.Serialization;

	public partial class GeometryResource : LinkedResource, IMesh, IVersionResource
	{
		/// <summary>
		/// Triangle-list indices into Vertices, three per face. The setter compares with Equals,
		/// which for a List is reference equality. So only assigning a new list sets IsChanged;
		/// editing the current list in place raises nothing. RenderableMeshes is notified as well
		/// because it is built from this list.
		/// </summary>
		public List<ushort> Indices
		{
			get { return _indices; }
			set
			{
				if (object.Equals(_indices, value)) return;
				_indices = value;
				IsChanged = true;
				OnPropertyChanged(nameof(RenderableMeshes));
				OnPropertyChanged(nameof(Indices));
			}
		}

		private List<ushort> _indices = new List<ushort>();

		/// <summary>
		/// RenderableMeshes and VertexColorSummary are both computed from this list, so both are
		/// notified when it is replaced. As with Indices, changing the existing list in place
		/// raises no notification.
		/// </summary>
		public List<Vertex> Vertices
		{
			get { return _vertices; }
			set
			{
				if (object.Equals(_vertices, value)) return;
				_vertices = value;
				IsChanged = true;
				OnPropertyChanged(nameof(VertexColorSummary));
				OnPropertyChanged(nameof(RenderableMeshes));
				OnPropertyChanged(nameof(Vertices));
			}
		}

		private List<Vertex> _vertices = new List<Vertex>();

		/// <summary>
		/// The target for the first channel of the first colour set in UpdateVertexPaint. A channel
		/// above 63 counts as not yet rescaled.
		/// </summary>
		private const float PetsPatchMagicVertexColorNumber = 63.0f;

		/// <summary>
		/// A value of zero means no material block follows in the data, on both read and write.
		/// </summary>
		public ShaderType Shader
		{
			get { return _shader; }
			set
			{
				if (_shader == value) return;
				_shader = value;
				IsChanged = true;
				OnPropertyChanged(nameof(Shader));
			}
		}

		private ShaderType _shader;

		public MaterialBlock Material
		{
			get { return _material; }
			set
			{
				if (Equals(_material, value)) return;
				_material = value;
				IsChanged = true;
				OnPropertyChanged(nameof(Material));
			}
		}

		private MaterialBlock _material = new MaterialBlock();

		/// <summary>
		/// MergeGroup and SortOrder are stored as raw 32-bit values directly after the material
		/// block.
		/// </summary>
		public uint MergeGroup
		{
			get { return _merge_group; }
			set
			{
				if (_merge_group == value) return;
				_merge_group = value;
				IsChanged = true;
				OnPropertyChanged(nameof(MergeGroup));
			}
		}

		private uint _merge_group;

		public uint SortOrder
		{
			get { return _sort_order; }
			set
			{
				if (_sort_order == value) return;
				_sort_order = value;
				IsChanged = true;
				OnPropertyChanged(nameof(SortOrder));
			}
		}

		private uint _sort_order;

		/// <summary>
		/// Declarations give the order of the fields inside each vertex, and Stride gives the exact
		/// byte size each vertex must take. VertexColorSummary is notified because it enumerates
		/// the Color declarations.
		/// </summary>
		public VertexFormat VertexFormat
		{
			get { return _vertex_format; }
			set
			{
				if (object.Equals(_vertex_format, value)) return;
				_vertex_format = value;
				IsChanged = true;
				OnPropertyChanged(nameof(VertexColorSummary));
				OnPropertyChanged(nameof(VertexFormat));
			}
		}

		private VertexFormat _vertex_format = new VertexFormat();

		public List<uint> Bones
		{
			get { return _bones; }
			set
			{
				if (object.Equals(_bones, value)) return;
				_bones = value;
				IsChanged = true;
				OnPropertyChanged(nameof(Bones));
			}
		}

		/// <summary>
		/// Holds the bone hashes read after the slot ray data. Unlike the other lists it starts as
		/// null, so it stays null until ReadData or a caller assigns a list.
		/// </summary>
		private List<uint> _bones;

		public List<UVStitchData> UvStitches
		{
			get { return _uv_stitches; }
			set
			{
				if (object.Equals(_uv_stitches, value)) return;
				_uv_stitches = value;
				IsChanged = true;
				OnPropertyChanged(nameof(UvStitches));
			}
		}

		private List<UVStitchData> _uv_stitches = new List<UVStitchData>();

		public List<VertexStitchData> VertexStitches
		{
			get { return _vertex_stitches; }
			set
			{
				if (object.Equals(_vertex_stitches, value)) return;
				_vertex_stitches = value;
				IsChanged = true;
				OnPropertyChanged(nameof(VertexStitches));
			}
		}

		private List<VertexStitchData> _vertex_stitches = new List<VertexStitchData>();

		public List<SlotRayIntersectData> SlotRayIntersections
		{
			get { return _slot_ray_intersections; }
			set
			{
				if (object.Equals(_slot_ray_intersections, value)) return;
				_slot_ray_intersections = value;
				IsChanged = true;
				OnPropertyChanged(nameof(SlotRayIntersections));
			}
		}

		private List<SlotRayIntersectData> _slot_ray_intersections = new List<SlotRayIntersectData>();

		/// <summary>
		/// The tag value that ReadTag and WriteTag handle at the start of the data.
		/// </summary>
		protected override string Tag => "GEOM";

		[JsonIgnore]
		[Browsable(false)]
		public string VertexColorSummary
		{
			// For the i-th Color declaration, vert.Color[i] is read from every vertex. Each colour
			// becomes channels 0 to 2 as two-digit hex bytes, then channel 3 cast to BodyType in
			// parentheses. Identical strings are grouped and listed with their counts, most
			// frequent first. For example, three vertices with channels 255, 127, 0 share one line
			// starting "FF7F00" and ending "(3)".
			get
			{
				// Each vertex color block is enumerated with its index.
				// Each vertex color block in the data may represent distinct meanings: hair tints, wetness masks, etc.
				var groups = VertexFormat.Declarations.Where(x => x.Usage == VertexElementUsage.Color).Select((d, i) => Tuple.Create(d, i)).Select(d =>
				{
					// Every vertex needs at least i+1 colour arrays of four channels, or the
					// indexer throws while the summary is built.
					var summary = Vertices
						.Select(x => x.Color[d.Item2])
						.Select(x => (string)$"{(byte)x[0]:X2}{(byte)x[1]:X2}{(byte)x[2]:X2} ({(BodyType)(byte)x[3]})")
						.GroupBy(x => x, x => x)
						.OrderByDescending(x => x.Count())
						.Select(x => (string)$"{x.Key} ({x.Count()})");
					return new { d, usages = summary };
				});
				return string.Join("\n", groups.Select(a => (string)$"Color{a.d.Item2}\n{string.Join("\n", a.usages)}"));
			}

			// The setter stores nothing. A string that differs from the computed summary only sets
			// IsChanged and raises the notification.
			set
			{
				if (string.Equals(VertexColorSummary, value, StringComparison.Ordinal)) return;
				IsChanged = true;
				OnPropertyChanged(nameof(VertexColorSummary));
			}
		}

		[Browsable(false)]
		[JsonIgnore]
		public IEnumerable<MeshData> RenderableMeshes
		{
			// Each get builds a fresh single MeshData, widening the indices to int and copying the
			// vertex references into a new array.
			get
			{
				var mesh = new MeshData
				{
					Indices = Indices.Select(x => (int)x).ToArray(),
					Verts = Vertices.ToArray(),
				};
				return new[] { mesh };
			}
		}

		/// <summary>
		/// The resource type id that the parameterless constructor passes down to build its key.
		/// </summary>
		public static uint Type = 0x015A1849;

		public uint Version
		{
			get { return _version; }
			set
			{
				if (_version == value) return;
				_version = value;
				IsChanged = true;
				OnPropertyChanged(nameof(Version));
			}
		}

		/// <summary>
		/// New instances start at kPetsPatch, so WriteData on a fresh object includes the vertex
		/// stitch section (it requires version 0x0D or higher).
		/// </summary>
		private uint _version = Versions.kPetsPatch;

		public static class Versions
		{
			// This is the first CAS Part version that introduces Pets
			public const uint kPetsPatch = 0x0E;
		};

		/// <summary>
		/// Both the parameterless and the type-only constructors end up in the key constructor, the
		/// first by way of Type.
		/// </summary>
		public GeometryResource() : this(Type) { }

		public GeometryResource(IResourceKey key) : base(key) { }
		public GeometryResource(uint type) : this(new ResourceKey(type)) { }

		/// <summary>
		/// This class supports resource key synchronization but it doesn't work for this resource, since RootReferenceType is private.
		/// </summary>
		[Browsable(false), JsonIgnore]
		public override bool SynchronizeResourceKey => false;

		/// <summary>
		/// A private root reference type goes with SynchronizeResourceKey being turned off.
		/// </summary>
		protected override LinkAccessLevel RootReferenceType => LinkAccessLevel.Private;

		/// <summary>
		/// Parses the sections in the fixed order WriteData emits them. Each list property is
		/// replaced with a new list, so every section sets IsChanged and raises its notifications.
		/// </summary>
		public override void ReadData(Stream stream, IReferenceList serializer)
		{
			var bstream = new BinaryStreamWrapper(stream);

			ReadTag(stream);
			// Version is stored before CheckVersion, so the check sees the value just read.
			Version = bstream.ReadUInt32();

			this.CheckVersion(Versions.kPetsPatch);

			// This ResourceKeyList is used instead of the serializer passed in. Material.Read
			// receives it, and its offset later marks where the bone words end.
			var temp_serializer = new ResourceKeyList("tgi", 32, true);
			temp_serializer.BeginRead(stream);

			Shader = (ShaderType)bstream.ReadUInt32();

			if (Shader != 0)
			{
				// The length prefix is checked against the bytes left in the stream before a
				// buffer of that size is allocated.
				var material_block_len = bstream.ReadUInt32();
				EnsureAvailable(stream, material_block_len, "material block");
				Material = new MaterialBlock();
				var block_data = bstream.ReadBytes((int)material_block_len);

				// The material is parsed from a copy of its block, so Material.Read cannot consume
				// bytes that belong to the following fields.
				using (var ms = new MemoryStream(block_data))
				{
					Material.Read(ms, temp_serializer);
				}

				// The parsed material is written back into a scratch stream with a new key list
				// and then compared with the bytes that were read. Problems are only logged, so
				// loading continues. For example, a 100-byte block that rewrites to 96 bytes logs
				// a length message, and then only the first 96 bytes are compared.
				using var ms_mat_len_test = new MemoryStream();
				{
					var temp_serializer_material_test = new ResourceKeyList("tgi", 32, true);
					Material.Write(ms_mat_len_test, temp_serializer_material_test);

					if (ms_mat_len_test.Position != material_block_len)
					{
						BRADATOLog.Instance.Log(new InvalidDataException("Geometry resource material block has an invalid length."));
					}
					ms_mat_len_test.Position = 0;
					var test_block_data = ms_mat_len_test.ToArray();

					// One message is logged for each byte that differs within the shared length,
					// so a single bad region can log many times.
					for (int i = 0; i < material_block_len && i < block_data.Length && i < test_block_data.Length; ++i)
					{
						if (block_data[i] != test_block_data[i])
						{
							BRADATOLog.Instance.Log(new InvalidDataException("Geometry resource material block has invalid data in the padding bytes."));
						}
					}
				}
			}

			MergeGroup = bstream.ReadUInt32();
			SortOrder = bstream.ReadUInt32();
			// The vertex count comes before the VertexFormat that describes each vertex's layout.
			var vertex_count = bstream.ReadUInt32();

			VertexFormat = new VertexFormat();
			VertexFormat.Read(stream);

			Vertices = new List<Vertex>();
			var stride = VertexFormat.Stride;
			// The multiplication is done in long, so a huge count times the stride cannot wrap
			// around and slip past the bounds check. For example, 0xFFFFFFFF vertices of 40 bytes
			// each fail the check before the loop starts.
			EnsureAvailable(stream, (long)vertex_count * stride, "vertex data");
			for (int _ = 0; _ < vertex_count; ++_)
			{
				var vert = new Vertex();

				var start = stream.Position;
				// Declarations are read in order. UV and Color may repeat and are appended in that
				// order, so the k-th entry of vert.UV belongs to the k-th UV declaration.
				// WriteData relies on this same pairing.
				foreach (var d in VertexFormat.Declarations)
				{
					var v = d.ReadData(stream);
					switch (d.Usage)
					{
						case VertexElementUsage.Position: vert.Position = v; break;
						case VertexElementUsage.Normal: vert.Normal = v; break;
						case VertexElementUsage.UV:
							var uv = v;
							if (vert.UV == null)
							{
								vert.UV = new List<float[]>();
							}

							vert.UV.Add(uv);
							break;
						case VertexElementUsage.BlendIndex: vert.BlendIndices = v; break;
						case VertexElementUsage.BlendWeight: vert.BlendWeights = v; break;
						case VertexElementUsage.Tangent: vert.Tangents = v; break;
						case VertexElementUsage.Color:
							if (vert.Color == null)
							{
								vert.Color = new List<float[]>();
							}

							vert.Color.Add(v);
							break;
						case VertexElementUsage.Index: vert.Index = v; break;
						// A usage outside the handled set stops parsing, because the layout of the
						// rest of the vertex would be unknown.
						default: throw new InvalidDataException();
					}
				}

				// After each vertex, the bytes consumed must equal Stride, or the read stops with
				// an exception.
				if (stream.Position - start != stride)
				{
					throw new InvalidDataException("Invalid vertex stride");
				}

				Vertices.Add(vert);
			}

			// face data
			var face_total_len = bstream.ReadUInt32();

			var primitive_type = bstream.ReadByte();
			// Only primitive type 2 is accepted. The rest of the class treats the indices as
			// triangles, Count / 3 faces.
			if (primitive_type != 2) throw new InvalidDataException();

			Indices = new List<ushort>();
			var index_count = bstream.ReadUInt32();
			// The index count is checked against the remaining bytes at two bytes per index, again
			// using long arithmetic.
			EnsureAvailable(stream, (long)index_count * sizeof(ushort), "index data");
			for (int i = 0; i < index_count; i++)
			{
				Indices.Add(bstream.ReadUInt16());
			}

			UvStitches = new List<UVStitchData>();
			// Counts are read as signed 32-bit values, so a negative count runs no iterations and
			// leaves the list empty.
			var uv_stitch_count = bstream.ReadInt32();
			for (int _ = 0; _ < uv_stitch_count; ++_)
			{
				var uv_stitch = new UVStitchData();
				uv_stitch.Read(stream);
				UvStitches.Add(uv_stitch);
			}

			VertexStitches = new List<VertexStitchData>();
			// The vertex stitch section is present only from version 0x0D, and WriteData uses the
			// same test.
			if (Version >= 0x0D)
			{
				int vertex_stitch_count = bstream.ReadInt32();
				for (int _ = 0; _ < vertex_stitch_count; ++_)
				{
					var vertex_stitch = new VertexStitchData();
					vertex_stitch.Read(stream);
					VertexStitches.Add(vertex_stitch);
				}
			}

			SlotRayIntersections = new List<SlotRayIntersectData>();
			var slot_ray_intersect_count = bstream.ReadInt32();
			for (int i = 0; i < slot_ray_intersect_count; ++i)
			{
				// Each intersection is constructed with this resource passed in.
				var intersect_data = new SlotRayIntersectData(this);
				intersect_data.Read(stream);
				SlotRayIntersections.Add(intersect_data);
			}

			// bones
			Bones = new List<uint>();

			// The header bone count is only compared. The number of 4-byte words left before
			// temp_serializer.offset decides how many bones are actually read. For example, with
			// 40 bytes left and a stored count of 9, a mismatch is logged and 10 bones are read.
			int numBones = bstream.ReadInt32();
			var numBonesPadding = (temp_serializer.offset - stream.Position) / 4;
			if (numBonesPadding != numBones)
			{
				BRADATOLog.Instance.Log(new InvalidDataException($"Geometry resource has invalid bone count {Key}"));
			}

			// If the offset lies at or before the current position, the computed count is zero or
			// negative, so the check is skipped and no bones are read.
			if (numBonesPadding > 0)
			{
				EnsureAvailable(stream, numBonesPadding * 4, "bone data");
			}

			for (int n = 0; n < numBonesPadding; n++)
			{
				Bones.Add(bstream.ReadUInt32());
			}

			// EndRead closes the key list that was opened before the shader field.
			temp_serializer.EndRead(stream);
		}

		/// <summary>
		/// Throws InvalidDataException when the requested length is negative or larger than Length
		/// minus Position. Because it reads Stream.Length, the stream must support seeking.
		/// </summary>
		private static void EnsureAvailable(Stream stream, long byte_count, string what)
		{
			if (byte_count < 0 || byte_count > stream.Length - stream.Position)
			{
				throw new InvalidDataException($"Geometry resource {what} length exceeds the available data.");
			}
		}

		/// <summary>
		/// Writes the sections in the same order ReadData parses them, wrapped in a fresh
		/// ResourceKeyList that is begun here and ended at the close of the method.
		/// </summary>
		public override void WriteData(Stream stream, IReferenceList serializer)
		{
			var bstream = new BinaryStreamWrapper(stream);
			WriteTag(stream);
			bstream.Write(Version);

			var temp_serializer = new ResourceKeyList("tgi", 32, true);
			temp_serializer.BeginWrite(stream, true);

			bstream.Write((uint)Shader);
			if (Shader != 0)
			{
				// if we don't do this juice with copying into a new memory stream,
				// the code will go out of sync.
				byte[] material_data = null;
				using (var material_memory_stream = new MemoryStream())
				{
					// The material is written to a buffer first so that its byte length is known
					// before the length prefix is written. Any references it writes are added to
					// temp_serializer.
					Material.Write(material_memory_stream, temp_serializer);
					material_memory_stream.Position = 0;
					material_data = material_memory_stream.ToArray();
				}

				bstream.Write((uint)material_data.Length);
				bstream.Write(material_data);
			}

			bstream.Write(MergeGroup);
			bstream.Write(SortOrder);
			// The vertex count is taken from Vertices.Count and is written before the
			// VertexFormat, matching the read order.
			bstream.Write((uint)Vertices.Count);

			VertexFormat.Write(stream);
			var stride = VertexFormat.Stride;

			foreach (var v in Vertices)
			{
				// n and c step through the vertex's UV and Color lists, so the k-th UV declaration
				// takes v.UV[k]. A vertex with fewer arrays than declarations throws.
				int n = 0, c = 0;

				var start = stream.Position;

				foreach (var d in VertexFormat.Declarations)
				{
					float[] data = null;

					switch (d.Usage)
					{
						case VertexElementUsage.Position: data = v.Position; break;
						case VertexElementUsage.Normal: data = v.Normal; break;
						case VertexElementUsage.Tangent: data = v.Tangents; break;
						case VertexElementUsage.BlendIndex: data = v.BlendIndices; break;
						case VertexElementUsage.BlendWeight: data = v.BlendWeights; break;
						case VertexElementUsage.Color: data = v.Color[c++]; break;
						case VertexElementUsage.UV: data = v.UV[n++]; break;
						case VertexElementUsage.Index: data = v.Index; break;
						default: throw new InvalidOperationException();
					}

					d.WriteData(stream, data);
				}

				// Here, unlike in ReadData, a stride mismatch is detected only after that vertex's
				// bytes have already been written.
				if (stream.Position - start != stride)
				{
					throw new Exception("Invalid vertex stride");
				}
			}

			// face data

			bstream.Write(0x00000001U); // num facesets
			bstream.Write((byte)0x02); // faceset primitive type
			var face_count = Indices.Count;
			// The value written is the number of indices, not faces. It matches index_count in
			// ReadData.
			bstream.Write(face_count);
			foreach (var d in Indices)
			{
				bstream.Write(d);
			}

			bstream.Write(UvStitches.Count);
			foreach (var uv_stitch in UvStitches)
			{
				uv_stitch.Write(stream);
			}

			// The version gate must match ReadData's, or the sections after it would be misread.
			if (Version >= 0x0D)
			{
				bstream.Write(VertexStitches.Count);
				foreach (var vertex_stitch in VertexStitches)
				{
					vertex_stitch.Write(stream);
				}
			}

			bstream.Write(SlotRayIntersections.Count);
			foreach (var intersect in SlotRayIntersections)
			{
				intersect.Write(stream);
			}

			// The bone count is written as Bones.Count, so a null Bones list throws at this point.
			bstream.Write(Bones.Count);
			foreach (var b in Bones)
			{
				bstream.Write(b);
			}

			// EndWrite completes the key list begun before the shader field.
			temp_serializer.EndWrite(stream, true);
		}

		// ReSharper disable once UnusedMember.Global
		public static Dictionary<int, string> BoneNames = new Dictionary<int, string>
		{
			{0, "b__ROOT__"},
			{1, "b__ROOT_bind__"},
			{2, "b__Spine0__"},
			{3, "b__Spine1__"},
			{4, "b__Spine2__"},
			{5, "b__Neck__"},
			{6, "b__Head__"},
			{7, "b__CAS_Glasses__"},
			{8, "b__L_Cheek__"},
			{9, "b__L_Squint__"},
			{10, "b__CAS_L_EyeArea__"},
			{11, "b__L_InBrow__"},
			{12, "b__L_MidBrow__"},
			{13, "b__L_OutBrow__"},
			{14, "b__CAS_L_EyeScale__"},
			{15, "b__L_LoLid__"},
			{16, "b__L_UpLid__"},
			{17, "b__L_Eye__"},
			{18, "b__R_Cheek__"},
			{19, "b__R_Squint__"},
			{20, "b__CAS_R_EyeArea__"},
			{21, "b__R_InBrow__"},
			{22, "b__R_MidBrow__"},
			{23, "b__R_OutBrow__"},
			{24, "b__CAS_R_EyeScale__"},
			{25, "b__R_LoLid__"},
			{26, "b__R_UpLid__"},
			{27, "b__R_Eye__"},
			{28, "b__CAS_NoseArea__"},
			{29, "b__CAS_NoseTip__"},
			{30, "b__CAS_NoseBridge__"},
			{31, "b__CAS_L_Nostril__"},
			{32, "b__CAS_R_Nostril__"},
			{33, "b__CAS_UpperMouthArea__"},
			{34, "b__L_Mouth__"},
			{35, "b__L_UpLip__"},
			{36, "b__R_Mouth__"},
			{37, "b__R_UpLip__"},
			{38, "b__UpLip__"},
			{39, "b__mouth_slot"},
			{40, "b__Jaw__"},
			{41, "b__CAS_LowerMouthArea__"},
			{42, "b__LoLip__"},
			{43, "b__L_LoLip__"},
			{44, "b__R_LoLip__"},
			{45, "b__CAS_JawComp__"},
			{46, "b__CAS_Chin__"},
			{47, "b__L_Earring_slot"},
			{48, "b__R_Earring_slot"},
			{49, "b__Neck_slot"},
			{50, "b__backNeck_slot"},
			{51, "b__L_chestTarget_slot"},
			{52, "b__L_shoulderbladeTarget_slot"},
			{53, "b__R_chestTarget_slot"},
			{54, "b__R_shoulderbladeTarget_slot"},
			{55, "b__R_Clavicle__"},
			{56, "b__R_ShoulderTarget_slot"},
			{57, "b__R_UpperArm__"},
			{58, "b__R_Forearm__"},
			{59, "b__R_ForearmTwist__"},
			{60, "b__R_Bracelet_slot"},
			{61, "b__R_Hand__"},
			{62, "b__R_Stigmata"},
			{63, "b__R_Thumb0__"},
			{64, "b__R_Thumb1__"},
			{65, "b__R_Thumb2__"},
			{66, "b__R_Pinky0__"},
			{67, "b__R_Pinky1__"},
			{68, "b__R_Pinky2__"},
			{69, "b__R_Ring0__"},
			{70, "b__R_Ring1__"},
			{71, "b__R_Ring2__"},
			{72, "b__R_Ring_slot"},
			{73, "b__R_Mid0__"},
			{74, "b__R_Mid1__"},
			{75, "b__R_Mid2__"},
			{76, "b__R_Index0__"},
			{77, "b__R_Index1__"},
			{78, "b__R_Index2__"},
			{79, "b__R_ForearmTarget_slot"},
			{80, "b__R_Elbow__"},
			{81, "b__R_ShoulderTwist__"},
			{82, "b__R_outShortSleeve_slot"},
			{83, "b__L_Clavicle__"},
			{84, "b__L_UpperArm__"},
			{85, "b__L_Forearm__"},
			{86, "b__L_ForearmTwist__"},
			{87, "b__L_Bracelet_slot"},
			{88, "b__L_Hand__"},
			{89, "b__L_Stigmata"},
			{90, "b__L_Thumb0__"},
			{91, "b__L_Thumb1__"},
			{92, "b__L_Thumb2__"},
			{93, "b__L_Index0__"},
			{94, "b__L_Index1__"},
			{95, "b__L_Index2__"},
			{96, "b__L_Mid0__"},
			{97, "b__L_Mid1__"},
			{98, "b__L_Mid2__"},
			{99, "b__L_Ring0__"},
			{100, "b__L_Ring1__"},
			{101, "b__L_Ring2__"},
			{102, "b__L_Ring_slot"},
			{103, "b__L_Pinky0__"},
			{104, "b__L_Pinky1__"},
			{105, "b__L_Pinky2__"},
			{106, "b__L_ForearmTarget_slot"},
			{107, "b__L_Elbow__"},
			{108, "b__L_ShoulderTwist__"},
			{109, "b__L_outShortSleeve_slot"},
			{110, "b__L_ShoulderTarget_slot"},
			{111, "b__R_ArmExportPole__"},
			{112, "b__L_ArmExportPole__"},
			{113, "b__R_HandDangle_slot"},
			{114, "b__L_HandDangle_slot"},
			{115, "b__CAS_L_Breast__"},
			{116, "b__L_breastTarget_slot"},
			{117, "b__L_frontTorsoTarget_slot"},
			{118, "b__L_sideBackTorsoTarget_slot"},
			{119, "b__CAS_R_Breast__"},
			{120, "b__R_breastTarget_slot"},
			{121, "b__R_frontTorsoTarget_slot"},
			{122, "b__R_sideBackTorsoTarget_slot"},
			{123, "b__R_BackTarget_slot"},
			{124, "b__L_BackTarget_slot"},
			{125, "b__Carry__"},
			{126, "b__R_carry_slot"},
			{127, "b__L_carry_slot"},
			{128, "b__L_backBellyTarget_slot"},
			{129, "b__L_BellyTarget_slot"},
			{130, "b__L_frontBellyTarget_slot"},
			{131, "b__R_backBellyTarget_slot"},
			{132, "b__R_BellyTarget_slot"},
			{133, "b__R_frontBellyTarget_slot"},
			{134, "b__L_lowBackTarget_slot"},
			{135, "b__R_lowBackTarget_slot"},
			{136, "b__Pelvis__"},
			{137, "b__L_Thigh__"},
			{138, "b__L_Calf__"},
			{139, "b__L_Foot__"},
			{140, "b__L_Toe__"},
			{141, "b__L_frontCalfTarget_slot"},
			{142, "b__L_inCalfTarget_slot"},
			{143, "b__L_KneeTarget_slot"},
			{144, "b__L_Skirt__"},
			{145, "b__L_ThighTwist__"},
			{146, "b__L_LegExportPole__"},
			{147, "b__L_outThighTarget_slot"},
			{148, "b__L_ThighFrontTarget_slot"},
			{149, "b__R_Thigh__"},
			{150, "b__R_Calf__"},
			{151, "b__R_Foot__"},
			{152, "b__R_Toe__"},
			{153, "b__R_frontCalfTarget_slot"},
			{154, "b__R_inCalfTarget_slot"},
			{155, "b__R_KneeTarget_slot"},
			{156, "b__R_Skirt__"},
			{157, "b__R_ThighTwist__"},
			{158, "b__R_LegExportPole__"},
			{159, "b__R_outThighTarget_slot"},
			{160, "b__R_ThighFrontTarget_slot"},
			{161, "b__L_ThighTarget_slot"},
			{162, "b__R_ThighTarget_slot"},
			{163, "b__R_Prop__"},
			{164, "b__L_Prop__"},
		};

		/// <summary>
		/// The bone names that feed ValidBoneHashes, in array order.
		/// </summary>
		static readonly string[] ValidBones =
		{
			"b__ROOT__",
			"b__ROOT_bind__",
			"b__Spine0__",
			"b__Spine1__",
			"b__Spine2__",
			"b__Neck__",
			"b__Head__",
			"b__CAS_Glasses__",
			"b__L_Cheek__",
			"b__L_Squint__",
			"b__CAS_L_EyeArea__",
			"b__L_InBrow__",
			"b__L_MidBrow__",
			"b__L_OutBrow__",
			"b__CAS_L_EyeScale__",
			"b__L_LoLid__",
			"b__L_UpLid__",
			"b__L_Eye__",
			"b__R_Cheek__",
			"b__R_Squint__",
			"b__CAS_R_EyeArea__",
			"b__R_InBrow__",
			"b__R_MidBrow__",
			"b__R_OutBrow__",
			"b__CAS_R_EyeScale__",
			"b__R_LoLid__",
			"b__R_UpLid__",
			"b__R_Eye__",
			"b__CAS_NoseArea__",
			"b__CAS_NoseTip__",
			"b__CAS_NoseBridge__",
			"b__CAS_L_Nostril__",
			"b__CAS_R_Nostril__",
			"b__CAS_UpperMouthArea__",
			"b__L_Mouth__",
			"b__L_UpLip__",
			"b__R_Mouth__",
			"b__R_UpLip__",
			"b__UpLip__",
			"b__mouth_slot",
			"b__Jaw__",
			"b__CAS_LowerMouthArea__",
			"b__LoLip__",
			"b__L_LoLip__",
			"b__R_LoLip__",
			"b__CAS_JawComp__",
			"b__CAS_Chin__",
			"b__L_Earring_slot",
			"b__R_Earring_slot",
			"b__Neck_slot",
			"b__backNeck_slot",
			"b__L_chestTarget_slot",
			"b__L_shoulderbladeTarget_slot",
			"b__R_chestTarget_slot",
			"b__R_shoulderbladeTarget_slot",
			"b__R_Clavicle__",
			"b__R_ShoulderTarget_slot",
			"b__R_UpperArm__",
			"b__R_Forearm__",
			"b__R_ForearmTwist__",
			"b__R_Bracelet_slot",
			"b__R_Hand__",
			"b__R_Stigmata",
			"b__R_Thumb0__",
			"b__R_Thumb1__",
			"b__R_Thumb2__",
			"b__R_Pinky0__",
			"b__R_Pinky1__",
			"b__R_Pinky2__",
			"b__R_Ring0__",
			"b__R_Ring1__",
			"b__R_Ring2__",
			"b__R_Ring_slot",
			"b__R_Mid0__",
			"b__R_Mid1__",
			"b__R_Mid2__",
			"b__R_Index0__",
			"b__R_Index1__",
			"b__R_Index2__",
			"b__R_ForearmTarget_slot",
			"b__R_Elbow__",
			"b__R_ShoulderTwist__",
			"b__R_outShortSleeve_slot",
			"b__L_Clavicle__",
			"b__L_UpperArm__",
			"b__L_Forearm__",
			"b__L_ForearmTwist__",
			"b__L_Bracelet_slot",
			"b__L_Hand__",
			"b__L_Stigmata",
			"b__L_Thumb0__",
			"b__L_Thumb1__",
			"b__L_Thumb2__",
			"b__L_Index0__",
			"b__L_Index1__",
			"b__L_Index2__",
			"b__L_Mid0__",
			"b__L_Mid1__",
			"b__L_Mid2__",
			"b__L_Ring0__",
			"b__L_Ring1__",
			"b__L_Ring2__",
			"b__L_Ring_slot",
			"b__L_Pinky0__",
			"b__L_Pinky1__",
			"b__L_Pinky2__",
			"b__L_ForearmTarget_slot",
			"b__L_Elbow__",
			"b__L_ShoulderTwist__",
			"b__L_outShortSleeve_slot",
			"b__L_ShoulderTarget_slot",
			"b__R_ArmExportPole__",
			"b__L_ArmExportPole__",
			"b__R_HandDangle_slot",
			"b__L_HandDangle_slot",
			"b__CAS_L_Breast__",
			"b__L_breastTarget_slot",
			"b__L_frontTorsoTarget_slot",
			"b__L_sideBackTorsoTarget_slot",
			"b__CAS_R_Breast__",
			"b__R_breastTarget_slot",
			"b__R_frontTorsoTarget_slot",
			"b__R_sideBackTorsoTarget_slot",
			"b__R_BackTarget_slot",
			"b__L_BackTarget_slot",
			"b__Carry__",
			"b__R_carry_slot",
			"b__L_carry_slot",
			"b__L_backBellyTarget_slot",
			"b__L_BellyTarget_slot",
			"b__L_frontBellyTarget_slot",
			"b__R_backBellyTarget_slot",
			"b__R_BellyTarget_slot",
			"b__R_frontBellyTarget_slot",
			"b__L_lowBackTarget_slot",
			"b__R_lowBackTarget_slot",
			"b__Pelvis__",
			"b__L_Thigh__",
			"b__L_Calf__",
			"b__L_Foot__",
			"b__L_Toe__",
			"b__L_frontCalfTarget_slot",
			"b__L_inCalfTarget_slot",
			"b__L_KneeTarget_slot",
			"b__L_Skirt__",
			"b__L_ThighTwist__",
			"b__L_LegExportPole__",
			"b__L_outThighTarget_slot",
			"b__L_ThighFrontTarget_slot",
			"b__R_Thigh__",
			"b__R_Calf__",
			"b__R_Foot__",
			"b__R_Toe__",
			"b__R_frontCalfTarget_slot",
			"b__R_inCalfTarget_slot",
			"b__R_KneeTarget_slot",
			"b__R_Skirt__",
			"b__R_ThighTwist__",
			"b__R_LegExportPole__",
			"b__R_outThighTarget_slot",
			"b__R_ThighFrontTarget_slot",
			"b__L_ThighTarget_slot",
			"b__R_ThighTarget_slot",
			"b__R_Prop__",
			"b__L_Prop__",
		};

		/// <summary>
		/// One FNV.Hash32 value per entry of ValidBones, at the same index.
		/// </summary>
		static readonly uint[] ValidBoneHashes = ValidBones.Select(x => FNV.Hash32(x)).ToArray();

		/// <summary>
		/// Colours with exactly four channels have channel 3 set to body_type. If channels 0 to 2
		/// sum to at least 765 (for example 255, 255, 255), the whole colour becomes 0, 127, 0,
		/// body_type. Then, for every vertex with BlendIndices, the blend weights are rescaled to
		/// total 255. This requires BlendWeights to be non-null with at least four entries.
		/// </summary>
		public void ProcessVertices(byte body_type)
		{
			foreach (Vertex v in this._vertices)
			{
				if (v.Color != null)
				{
					foreach (float[] color in v.Color)
					{
						if (color.Length == 4)
						{
							float blendSum = color.Take(3).Sum();
							float threshold = 255 * 3;
							if (blendSum >= threshold)
							{
								color[0] = 0x00;
								color[1] = 0x7F;
								color[2] = 0x00;
								color[3] = body_type;
							}
							else if (color[3] != body_type)
							{
								color[3] = body_type;
							}
						}
					}
				}

				if (v.BlendIndices != null)
				{
					float sum = v.BlendWeights.Sum();

					// if the blend weights are all zero (meaning bone 0 is fully weighted), make the weights equal to 0xFF; otherwise, a divide by zero error may occur
					if (sum == 0)
					{
						// With a zero sum, bone slot 0 gets all the weight, and setting sum to 255
						// makes the loop below leave the weights unchanged.
						v.BlendWeights[0] = 0xFF;
						sum = 0xFF;
					}

					// Each weight is scaled to its share of 255 and floored. For example, weights
					// 10, 10, 0, 0 (sum 20) become 127, 127, 0, 0.
					for (int j = 0; j < 4; j++)
					{
						float weight = v.BlendWeights[j];
						// in vanilla nude files, the weights always equal 0xFF.. Don't change the weights in this case.. the game will crash for some reason.
						if (sum != 0xFF)
						{
							// normalize the weights
							// https://msdn.microsoft.com/en-us/library/dd466337(v=vs.85).aspx#UBYTE4_Conversion
							weight = weight / sum;
							v.BlendWeights[j] = (float)Math.Floor(weight * 0xFF);
						}
					}
					// make sure all blend weights add up to 0xFF
					sum = v.BlendWeights.Sum();
					// Flooring can leave the total below 255. The shortfall goes to the first
					// weight equal to the maximum, so 127, 127, 0, 0 becomes 128, 127, 0, 0.
					if (sum != 0xFF)
					{
						float adjust = 0xFF - sum;
						float max = v.BlendWeights.Max();
						for (int k = 0; k < 4; k++)
						{
							float weight = v.BlendWeights[k];
							if (weight == max)
							{
								v.BlendWeights[k] = weight + adjust;
								break;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Groups vertices by position, each coordinate rounded to three decimals and joined with
		/// commas. Each group of two or more vertices yields one UVStitchData per member, listing
		/// every member's last UV set as absolute values. The result replaces UvStitches entirely.
		/// Every vertex needs a Position and at least one UV set.
		/// </summary>
		public void Stitch()
		{
			var uvs = new List<UVStitchData>();

			var lookup = new Dictionary<string, List<Tuple<int, float[]>>>();
			for (int i = 0; i < Vertices.Count; i++)
			{
				var vert = Vertices[i];
				string key = string.Join(",", vert.Position.Select(x => Math.Round(x, 3).ToString()));
				if (!lookup.ContainsKey(key))
					lookup[key] = new List<Tuple<int, float[]>>();
				// Let's assume the UVs we want to duplicate are always the last set
				// Some meshes, like hair highlights, seem to have extra UVs that don't need to be stitched
				// Let's cut off the sign to deal with floating point precision
				lookup[key].Add(new Tuple<int, float[]>(i, vert.UV.Last().Select(Math.Abs).ToArray()));
			}
			foreach (var val in lookup.Values)
			{
				if (val.Count > 1)
				{
					// stitches is re-enumerated by ToList for each member, so every entry gets its
					// own list. The float arrays inside are the same ones built in the lookup.
					var stitches = val.Select(x => x.Item2);
					foreach (var x in val)
					{
						var stitch_data = new UVStitchData
						{
							VertexIndex = (uint)x.Item1,
							Stitches = stitches.ToList()
						};
						uvs.Add(stitch_data);
					}
				}
			}

			UvStitches = uvs;
		}

		/// <summary>
		/// Calculate the center point of a face in the game model.
		/// </summary>
		/// <param name="points"></param>
		/// <returns></returns>
		public Vector3 CenterOfFace(IEnumerable<Vector3> points)
		{
			// This is the arithmetic mean of the points. An empty sequence gives float 0/0, which
			// is NaN, in every component.
			var position_count = points.Count();
			var x_avg = points.Sum(x => x.X) / position_count;
			var y_avg = points.Sum(x => x.Y) / position_count;
			var z_avg = points.Sum(x => x.Z) / position_count;

			return new Vector3(x_avg, y_avg, z_avg);
		}

		/// <summary>
		/// Find the closest face to the vector3. Function returns the N value for this facepoint "abcd".
		/// </summary>
		/// <param name="geom"></param>
		/// <param name="slot_ray_point"></param>
		/// <returns>N bound by face count range</returns>
		static int ClosestFacePoints(GeometryResource geom, Vector3 slot_ray_point)
		{
			// Any indices past the last full multiple of three are ignored. With fewer than three
			// indices the loop never runs and -1 is returned.
			var total_faces = geom.Indices.Count / 3;

			Vector3 closest_point = new Vector3();
			int closest_idx = -1;

			for (int cur_face_idx = 0; cur_face_idx < total_faces; ++cur_face_idx)
			{
				var face_verts = new[]
				{
					geom.Vertices[(int) geom.Indices[(cur_face_idx*3) + 0]],
					geom.Vertices[(int) geom.Indices[(cur_face_idx*3) + 1]],
					geom.Vertices[(int) geom.Indices[(cur_face_idx*3) + 2]],
				};

				var face_center_pt = geom.CenterOfFace(face_verts
					.Select(x => x.Position)
					.Select(x => new Vector3(x[0], x[1], x[2]))
				);

				var distance_from_face_vec3 = (slot_ray_point) - face_center_pt;
				var distance_from_face_pt = new Vector3(distance_from_face_vec3.X, distance_from_face_vec3.Y, distance_from_face_vec3.Z);

				// The distance used is from the point to each triangle's centroid, not to its
				// surface. The strict comparison keeps the earliest face when distances tie.
				if (closest_idx < 0 || distance_from_face_pt.Length() < closest_point.Length())
				{
					closest_idx = cur_face_idx;
					closest_point = distance_from_face_pt;
				}
			}

			return closest_idx;
		}

		/// <summary>
		/// Only for versions below 0x0E, it fills in hashes that were missing. SlotHash is set when
		/// it is zero, from the rig bone at SlotIndex. PivotBoneHash is set unless PivotBoneIdx is
		/// 255. Both are FNV.Hash32 of the bone name.
		/// </summary>
		public void UpdateSlotRayHashes(CASPartResource casp, IResourceProvider resources)
		{
			if (Version >= 0x0E)
			{
				return;
			}

			if (SlotRayIntersections == null)
			{
				return;
			}

			if (!SlotRayIntersections.Any())
			{
				return;
			}

			var rig_inst = casp.GetRigInstance();

			// The rig is found by RigResource.Type with group 0 and the instance taken from the
			// CAS part.
			var rig = resources.Find(RigResource.Type, 0, rig_inst).Data<RigResource>();
			foreach (var ray_intersection in SlotRayIntersections)
			{
				if (ray_intersection.SlotHash == 0)
				{
					var slot = rig.Bones[(int)ray_intersection.SlotIndex];
					ray_intersection.SlotHash = FNV.Hash32(slot.Name);
				}

				if (ray_intersection.PivotBoneIdx != 255)
				{
					var pivot = rig.Bones[(int)ray_intersection.PivotBoneIdx];
					ray_intersection.PivotBoneHash = FNV.Hash32(pivot.Name);
				}
			}
		}

		/// <summary>
		/// Looks up the CAS part's rig in the same way as UpdateSlotRayHashes, then hands the work
		/// to the rig overload.
		/// </summary>
		public void AdjustSlotRays(CASPartResource casp, IResourceProvider resources, bool adjust_thigh_targets = false)
		{
			if (SlotRayIntersections == null)
			{
				return;
			}

			if (!SlotRayIntersections.Any())
			{
				return;
			}

			var rig_inst = casp.GetRigInstance();

			var rig = resources.Find(RigResource.Type, 0, rig_inst).Data<RigResource>();

			AdjustSlotRays(rig, adjust_thigh_targets);
		}


		/// <summary>
		/// For each intersection, the bone centre is the translation row (M41, M42, M43) of its
		/// absolute transform. Indices is always replaced with the three indices of the face whose
		/// centroid is nearest that centre. The X offset is also adjusted when adjust_thigh_targets
		/// is set.
		/// </summary>
		public void AdjustSlotRays(RigResource rig, bool adjust_thigh_targets = false)
		{
			if (SlotRayIntersections == null)
			{
				return;
			}

			if (!SlotRayIntersections.Any())
			{
				return;
			}


			if (SlotRayIntersections.Any())
			{
				foreach (var ray_intersection in SlotRayIntersections)
				{
					var bone = ray_intersection.FindBone(rig);
					Matrix4x4 matrix = bone.AbsoluteTransform;

					var bone_center = new Vector3(matrix.M41, matrix.M42, matrix.M43);

					// We can search in this range because we should be close (ray should be off of mesh)
					const double epsilon = 0.2;
					if (adjust_thigh_targets)
					{
						// Vertices within 0.2 of the bone centre on both Y and Z form a band
						// around it, and only their X positions are examined.
						var thigh_slot_verts = Vertices.Where(x =>
							Math.Abs(x.Position[1] - bone_center.Y) <= epsilon &&
							Math.Abs(x.Position[2] - bone_center.Z) <= epsilon).ToArray();

						// if thigh slot doesn't have verts there, it probably doesn't need adjusting
						if (!thigh_slot_verts.Any())
						{
							continue;
						}

						var min_x = thigh_slot_verts.Min(y => y.Position[0]);
						var max_x = thigh_slot_verts.Max(y => y.Position[0]);

						var calc_ofs = ray_intersection.OffsetFromIntersectionOs;

						float x_min = bone_center.X;
						switch (bone.Name)
						{
							// if thigh points right (+X), make the minimum point (+ -> -) in the **right thigh**
							// the collider might get placed in the wrong place because there's no logic as to where it should go
							// we would expect the collider to be fit properly on the outside of the thigh
							// fancier logic will be required if you have a terrible geom (i.e. not rotated 90 degrees)
							// futher logic could also extend to the knee joint which appears farther away from the body for some geometries
							case "b__R_ThighTarget_slot":
							// depending on the right's geometry, we could be looking for an X min or X max
							// for now, **ignore right hand drops and sleeves that are at the body center**
							// if these points are not adjusted, you will have a problem with your collider (could be inside body)
							case "b__R_HandDangle_slot":
								// this makes sense since the slot is on the right, normally speaking
								x_min = thigh_slot_verts.Where(x => x.Position[0] > min_x / 2.0f).Min(x => x.Position[0]);
								calc_ofs.X = x_min - ray_intersection.SlotAveragePosOs.X;

								break;
							case "b__R_outThighTarget_slot":
								x_min = thigh_slot_verts.Min(x => x.Position[0]);
								calc_ofs.X = x_min - ray_intersection.SlotAveragePosOs.X;

								break;
							// The left-side slots mirror this: X below half of max_x, taking the
							// largest.
							case "b__L_ThighTarget_slot":
							case "b__L_HandDangle_slot":
								x_min = thigh_slot_verts.Where(x => x.Position[0] < max_x / 2.0f).Max(x => x.Position[0]);
								calc_ofs.X = x_min - ray_intersection.SlotAveragePosOs.X;

								break;
							case "b__L_outThighTarget_slot":
								x_min = thigh_slot_verts.Max(x => x.Position[0]);
								calc_ofs.X = x_min - ray_intersection.SlotAveragePosOs.X;

								break;
						}

						// The offset is assigned back after the switch. For bone names not listed
						// there, it is assigned back unchanged.
						ray_intersection.OffsetFromIntersectionOs = calc_ofs;
					}

					var face_index = ClosestFacePoints(this, bone_center);

					// If no face exists, face_index is -1, and Skip with a negative count skips
					// nothing. The first up to three indices are used instead.
					var face_verts = Indices.Skip(face_index * 3).Take(3).ToArray();

					ray_intersection.Indices = face_verts;
				}
			}
		}

		/// <summary>
		/// A vertex whose first colour channel is still above the pets patch value has not been
		/// rescaled yet; a vertex without colours needs nothing.
		/// </summary>
		private static bool VertexColorNeedsUpdating(Vertex vertex) =>
			vertex.Color?.Count > 0 && vertex.Color[0][0] > PetsPatchMagicVertexColorNumber;

		/// <summary>
		/// Runs only if some vertex's first colour set has channel 0 above 63. Each such channel is
		/// multiplied by 63/255 and rounded: 255 becomes 63, and 128 becomes 31.6, which rounds to
		/// 32. Results can never exceed 63, so a second call finds nothing to change and returns
		/// false.
		/// </summary>
		public bool UpdateVertexPaint()
		{
			var geom = this;
			bool any_updates = false;

			if (geom.Vertices.Any(VertexColorNeedsUpdating))
			{
				// Note: we need this magic number for hair to show up
				// as expected and not be invisible.
				var scale_factor = PetsPatchMagicVertexColorNumber / 0xFF;

				foreach (Vertex current_vertex in geom.Vertices)
				{
					if (VertexColorNeedsUpdating(current_vertex))
					{
						current_vertex.Color[0][0] = (float)Math.Round(current_vertex.Color[0][0] * scale_factor);
					}
				}

				any_updates = true;
			}

			return any_updates;
		}

		public Tuple<ushort, Vector3>[][] GetTris()
		{
			// Builds one array per triangle, holding three pairs of (index, position). Indices
			// past the last full multiple of three are ignored, and each Position must have at
			// least three components.
			return Enumerable.Range(0, Indices.Count / 3)
				.Select(i => new { viofs = i, ofs = i * 3 })
				.Select(a => Enumerable.Range(0, 3)
					.Select(i => new { vi = i, pos = Vertices[Indices[a.ofs + i]].Position })
					.Select(d => Tuple.Create(Indices[a.ofs + d.vi], new Vector3(d.pos[0], d.pos[1], d.pos[2])))
					.ToArray())
				.ToArray();
		}
	}
}
