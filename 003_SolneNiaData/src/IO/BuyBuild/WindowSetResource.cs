/*
 * Models a window set catalog record: a version, a shared CTProduct block and three resource keys
 * that default to the object catalog type. Read and Write walk the same order on one stream, with
 * CTProduct consuming its own bytes between the version and the keys. The keys are filled through
 * the existing key objects rather than replaced. The thumbnail properties forward to the CTProduct
 * block.
 */
using System.IO;
using System.Xml.Serialization;
using Newtonsoft.Json;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.BuyBuild
{
    public class WindowSetResource : PackedResource
    {
        public static uint Type = 0xa8f7b517;

        private uint version;
        private CTProduct common;
        private IResourceKey window_key_1;
        private IResourceKey window_key_2;
        private IResourceKey window_key_3;

        /// <summary>
        /// Each window key starts typed as an object catalog resource, so a key that is never read
        /// or set still carries that type.
        /// </summary>
        public WindowSetResource(IResourceKey key) : base(key)
        {
            common = new CTProduct();
            window_key_1 = new ResourceKey(ObjectCatalogResource.Type);
            window_key_2 = new ResourceKey(ObjectCatalogResource.Type);
            window_key_3 = new ResourceKey(ObjectCatalogResource.Type);
        }

        public WindowSetResource() : this(new ResourceKey(Type))
        {
        }

        public IResourceKey WindowKey3
        {
            get { return window_key_3; }
            set
            {
                if (Equals(value, window_key_3)) return;
                window_key_3 = value;
                OnPropertyChanged("WindowKey3");
            }
        }

        public IResourceKey WindowKey2
        {
            get { return window_key_2; }
            set
            {
                if (Equals(value, window_key_2)) return;
                window_key_2 = value;
                OnPropertyChanged("WindowKey2");
            }
        }

        public IResourceKey WindowKey1
        {
            get { return window_key_1; }
            set
            {
                if (Equals(value, window_key_1)) return;
                window_key_1 = value;
                OnPropertyChanged("WindowKey1");
            }
        }

        public override void Read(Stream stream, IReferenceList resources = null)
        {
            BinaryStreamWrapper br = new BinaryStreamWrapper(stream);

            // No version check is made, so the same layout is read for every version value.
            version = br.ReadUInt32();
            common.Read(stream);
            // Each read is handed the current key object instead of returning a new one, so the
            // keys must not be null when Read runs.
            br.ReadITG(window_key_1);
            br.ReadITG(window_key_2);
            br.ReadITG(window_key_3);
        }

        public override void Write(Stream stream, IReferenceList resources = null)
        {
            BinaryStreamWrapper br = new BinaryStreamWrapper(stream);

            // Mirrors Read exactly: version, the CTProduct block, then the three keys in the same
            // order.
            br.Write(version);
            common.Write(stream);
            br.WriteITG(window_key_1);
            br.WriteITG(window_key_2);
            br.WriteITG(window_key_3);
        }

        [JsonIgnore, System.ComponentModel.Browsable(false)]
        public ulong VariantThumbnailInstance
        {
            get { return common.VariantThumbImageHash; }
            set { common.VariantThumbImageHash = value; }
        }

        [JsonIgnore, System.ComponentModel.Browsable(false)]
        public ulong ThumbnailInstance
        {
            get { return common.ThumbnailHash; }
            set { common.ThumbnailHash = value; }
        }

        public uint Version
        {
            get { return version; }
            // Unlike the key setters, Version and Common assign directly and raise no
            // PropertyChanged.
            set { version = value; }
        }

        public CTProduct Common
        {
            get { return common; }
            set { common = value; }
        }
    }
}
