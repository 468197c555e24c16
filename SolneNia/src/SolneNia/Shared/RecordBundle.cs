using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.Json.Serialization;
using PropertyChanged;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Shared {
	public class RecordBundle : Serializable, IVersionResource, IDisposable {
		private const string LDNB = "LDNB";

		private readonly IResourceFactory resourceFactory;

		private uint u1;

		private uint u2;

		private List<Record> records = new List<Record>();

		private uint version = 1u;

		public uint U1 {
			get {
				return u1;
			}
			set {
				if (u1 != value) {
					u1 = value;
					OnPropertyChanged("U1");
				}
			}
		}

		public uint U2 {
			get {
				return u2;
			}
			set {
				if (u2 != value) {
					u2 = value;
					OnPropertyChanged("U2");
				}
			}
		}

		public List<Record> Records {
			get {
				return records;
			}
			set {
				if (!Equals(records, value)) {
					records = value;
					OnPropertyChanged("Records");
				}
			}
		}

		public uint Version {
			get {
				return version;
			}
			set {
				if (version != value) {
					version = value;
					OnPropertyChanged("Version");
				}
			}
		}

		public RecordBundle(IResourceFactory resourceFactory) {
			this.resourceFactory = resourceFactory;
		}

		public void Dispose() {
			if (Records != null) {
				foreach (Record record in Records) {
					record.Dispose();
				}
				Records.Clear();
			}
		}

		private class TypeGroupHeader {
			public uint Type {
				get;
				set;
			}

			public uint Group {
				get;
				set;
			}

			public uint StartIndex {
				get;
				set;
			}

			public override string ToString() {
				return $"{Type:X8} {Group:X8} {StartIndex:X8}";
			}
		}

		public class Record : INotifyPropertyChanged, IDisposable {
			private readonly WeakReference<RecordBundle> bundleRef;

			private byte[] data;

			private PackedResource r;

			private RecordBundle bundle {
				get {
					if (!bundleRef.TryGetTarget(out RecordBundle target)) {
						return null;
					}
					return target;
				}
			}

			[JsonIgnore]
			public IResourceKey Key {
				get;
			}

			public IPackedResource Data {
				get {
					if (r == null) {
						r = bundle.resourceFactory.GetResourceInstance(Key);
						if (data != null) {
							using (MemoryStream memoryStream = new MemoryStream(data)) {
								memoryStream.Position = 0L;
								try {
									r.Read(memoryStream);
									if (memoryStream.Position != data.Length) {
										throw new InvalidOperationException("Unable to read all bytes.");
									}
								}
								catch (UnsupportedResourceVersionException e) {
									memoryStream.Position = 0L;
									r = new UnsupportedVersionResource(Key, e.Resource.Version, e.Resource.GetType().Name);
									r.Read(memoryStream);
								}
								catch (Exception) {
									memoryStream.Position = 0L;
									r = new UnknownResource(Key);
									r.Read(memoryStream);
								}
							}
							data = null;
						}
					}
					return r;
				}
			}

			public event PropertyChangedEventHandler PropertyChanged;

			public Record(RecordBundle bundle)
				: this(bundle, new ResourceKey(), null) {
			}

			public Record(RecordBundle bundle, IResourceKey key, byte[] data) {
				bundleRef = new WeakReference<RecordBundle>(bundle);
				Key = key;
				if (key is ResourceKey resourceKey) {
					resourceKey.PropertyChanged += K_PropertyChanged;
				}
				this.data = data;
			}

			public void Dispose() {
				Key.PropertyChanged -= K_PropertyChanged;
			}

			public byte[] GetData() {
				return data;
			}

			private void K_PropertyChanged(object sender, PropertyChangedEventArgs e) {
				string propertyName;
				if ((propertyName = e.PropertyName) != null) {
					switch (propertyName.Length) {
					case 4:
						if (propertyName == "Type" && r != null && r.Key.Type != Key.Type) {
							data = null;
							r = null;
							PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Data"));
						}
						break;
					case 8:
						if (propertyName == "Instance" && r != null) {
							r.Key.Instance = Key.Instance;
						}
						break;
					case 5:
						if (propertyName == "Group" && r != null) {
							r.Key.Group = Key.Group;
						}
						break;
					}
				}
			}

			public override string ToString() {
				return Data.ToString();
			}

			internal void Write(Stream fs) {
				if (data != null) {
					fs.Write(data, 0, data.Length);
					return;
				}
				using (MemoryStream memoryStream = new MemoryStream()) {
					Data.Write(memoryStream);
					memoryStream.Position = 0L;
					memoryStream.CopyTo(fs);
				}
			}

			[SuppressPropertyChangedWarnings]
			[GeneratedCode("PropertyChanged.Fody", "4.1.0.0")]
			[DebuggerNonUserCode]
			protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs) {
				PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
				if (propertyChanged != null) {
					propertyChanged(this, eventArgs);
				}
			}
		}

		public override void Read(Stream stream) {
			Records.Clear();
			BinaryStreamWrapper binaryStreamWrapper = new BinaryStreamWrapper(stream);
			binaryStreamWrapper.ReadChars(4);
			Version = binaryStreamWrapper.ReadUInt32();
			this.CheckVersion(3u, 0u);
			U1 = binaryStreamWrapper.ReadUInt32();
			U2 = binaryStreamWrapper.ReadUInt32();
			int num = binaryStreamWrapper.ReadInt32();
			if (num < 0 || (long)num * 8L > stream.Length) {
				throw new InvalidDataException("Invalid record count.");
			}
			StreamPtr instancesPtr = StreamPtr.BeginRead(stream, false, false, false);
			StreamPtr offsetsPtr = StreamPtr.BeginRead(stream, false, false, false);
			StreamPtr dataPtr = StreamPtr.BeginRead(stream, false, false, false);
			int num2 = binaryStreamWrapper.ReadInt32();
			if (num2 < 0 || ((long)num2 + 1L) * 12L > stream.Length) {
				throw new InvalidDataException("Invalid group count.");
			}
			StreamPtr headersPtr = StreamPtr.BeginRead(stream, false, false, false);
			dataPtr.End();
			stream.Position = instancesPtr.AbsoluteOffset();
			ulong[] array = new ulong[num];
			for (int i = 0; i < num; i++) {
				array[i] = binaryStreamWrapper.ReadUInt64();
			}
			headersPtr.End();
			TypeGroupHeader[] array2 = new TypeGroupHeader[num2 + 1];
			for (int j = 0; j < num2 + 1; j++) {
				array2[j] = new TypeGroupHeader
				{
					Type = binaryStreamWrapper.ReadUInt32(),
					Group = binaryStreamWrapper.ReadUInt32(),
					StartIndex = binaryStreamWrapper.ReadUInt32()
				};
			}
			offsetsPtr.End();
			int[] array3 = new int[num + 1];
			for (int k = 0; k < num + 1; k++) {
				int num4 = readInt24BE(stream);
				array3[k] = num4;
			}
			int num5 = 0;
			TypeGroupHeader typeGroupHeader = array2[num5];
			for (int l = 0; l < num; l++) {
				if (num5 + 1 < array2.Length && array2[num5 + 1].StartIndex == l) {
					typeGroupHeader = array2[++num5];
				}
				int num6 = array3[l];
				int num7 = array3[l + 1];
				if (num7 < num6 || dataPtr.AbsoluteOffset() + num7 > stream.Length) {
					throw new InvalidDataException("Invalid record offset.");
				}
				stream.Seek(dataPtr.AbsoluteOffset() + num6, SeekOrigin.Begin);
				Records.Add(new Record(this, new ResourceKey(typeGroupHeader.Type, typeGroupHeader.Group, array[l]), binaryStreamWrapper.ReadBytes(num7 - num6)));
			}
			alignStream(stream);
			instancesPtr.End();
			stream.Position = stream.Length;
		}

		public override void Write(Stream stream) {
			BinaryStreamWrapper binaryStreamWrapper = new BinaryStreamWrapper(stream);
			binaryStreamWrapper.WriteChars(LDNB);
			binaryStreamWrapper.Write(Version);
			binaryStreamWrapper.Write(U1);
			binaryStreamWrapper.Write(U2);
			binaryStreamWrapper.Write(Records.Count);
			IGrouping<(uint, uint), Record>[] array = (from x in Records
													   group x by (x.Key.Type, x.Key.Group) into x
													   orderby x.Key.Item1, x.Key.Item2
													   select x).ToArray();
			StreamPtr instancesPtr = StreamPtr.BeginWrite(stream, false, false);
			StreamPtr offsetsPtr = StreamPtr.BeginWrite(stream, false, false);
			StreamPtr dataPtr = StreamPtr.BeginWrite(stream, false, false);
			binaryStreamWrapper.Write(array.Length);
			StreamPtr headersPtr = StreamPtr.BeginWrite(stream, false, false);
			List<int> list = new List<int>();
			List<ulong> list2 = new List<ulong>();
			dataPtr.End();
			uint num = 0u;
			List<TypeGroupHeader> list3 = new List<TypeGroupHeader>();
			foreach (IGrouping<(uint, uint), Record> grouping in array) {
				list3.Add(new TypeGroupHeader
				{
					Type = grouping.Key.Item1,
					Group = grouping.Key.Item2,
					StartIndex = num
				});
				foreach (Record item in grouping) {
					list.Add((int)(stream.Position - dataPtr.AbsoluteOffset()));
					list2.Add(item.Key.Instance);
					item.Write(stream);
					num++;
				}
			}
			list.Add((int)(stream.Position - dataPtr.AbsoluteOffset()));
			list3.Add(new TypeGroupHeader
			{
				StartIndex = num
			});
			alignStream(stream);
			instancesPtr.End();
			foreach (ulong item2 in list2) {
				binaryStreamWrapper.Write(item2);
			}
			headersPtr.End();
			foreach (TypeGroupHeader item3 in list3) {
				binaryStreamWrapper.Write(item3.Type);
				binaryStreamWrapper.Write(item3.Group);
				binaryStreamWrapper.Write(item3.StartIndex);
			}
			offsetsPtr.End();
			foreach (int item4 in list) {
				writeInt24BE(stream, item4);
			}
		}

		protected long PaddingCount(long nCurPos, uint alignmentMask) {
			return (long)((ulong)(-nCurPos) & (ulong)alignmentMask);
		}

		private void alignStream(Stream fs, uint alignment = 8u) {
			long num = PaddingCount(fs.Position, alignment - 1);
			if (fs.Position == fs.Length) {
				byte[] buffer = new byte[num];
				fs.Write(buffer, 0, buffer.Length);
			}
			else {
				fs.Seek(num, SeekOrigin.Current);
			}
		}

		private int readInt24BE(Stream s) {
			byte[] array = new byte[3];
			s.Read(array);
			return BitConverter.ToInt32(new byte[4] {
				array[2],
				array[1],
				array[0],
				0
			});
		}

		private void writeInt24BE(Stream s, int i) {
			byte[] bytes = BitConverter.GetBytes(i);
			s.Write(new byte[3] {
				bytes[2],
				bytes[1],
				bytes[0]
			}, 0, 3);
		}

		public T GetSection<T>(ulong? instance = null) where T : class, IPackedResource, new() {
			uint id = (uint)typeof(T).GetField("Type").GetValue(null);
			return (T)Enumerable.FirstOrDefault(Records, (Record x) => x.Key.Type == id && (!instance.HasValue || instance == x.Key.Instance))?.Data;
		}
	}
}
