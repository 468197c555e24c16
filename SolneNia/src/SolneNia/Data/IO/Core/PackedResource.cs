/*
 * Base for packed resources. It holds the resource key and defines equality as the same runtime
 * type with equal keys. It announces key replacements through KeyChanged and can render itself as
 * indented JSON. Subclasses supply Read and Write through Serializable and may override Key, Xml
 * and ReadOnly.
 */
using System;
using System.ComponentModel;
using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;
using Newtonsoft.Json;

namespace SolneNia.Data.IO.Core
{
    [ExpandableObject]
    public abstract class PackedResource : Serializable, IPackedResource, ISerializable, System.ComponentModel.INotifyPropertyChanged
    {
        private IResourceKey key;

        public override string ToString()
        {
            return string.Format("{0}: {1}", GetType().Name, key);
        }

        protected bool Equals(PackedResource other)
        {
            return Equals(key, other.key);
        }

        /// <summary>
        /// Equal only when the runtime types match exactly and the keys are equal, so two different
        /// subclasses with the same key differ. GetHashCode hashes the key to stay consistent with
        /// this.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals((PackedResource)obj);
        }

        public override int GetHashCode()
        {
            return (key != null ? key.GetHashCode() : 0);
        }

        public PackedResource(IResourceKey key)
        {
            this.key = key;
        }
        
        /// <summary>
        /// Has the shape of a PropertyChanged handler and reports any such change as a change of
        /// Key.
        /// </summary>
        protected void OnResourceKeyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnPropertyChanged("Key");
        }

        public PackedResource(uint type) : this(new ResourceKey(type)) { }

        public event EventHandler<ResourceKeyChangedEventArgs> KeyChanged;

        [ExpandableObject]
        public virtual IResourceKey Key
        {
            get
            {
                return key;
            }
            set
            {
                // The comparison is by reference, so assigning a different key object with the
                // same values still fires KeyChanged with the old and new keys.
                if (key != value)
                {
                    var from = key;
                    key = value;
                    KeyChanged?.Invoke(this, new ResourceKeyChangedEventArgs { From = from, To = value });
                }
            }
        }

        [Browsable(false)]
        [JsonIgnore]
        public virtual bool ReadOnly
        {
            get
            {
                return false;
            }
        }

        [JsonIgnore]
        [Browsable(false)]
        public virtual string Xml
        {
            get
            {
                return string.Empty;
            }
            set
            {
            }
        }

        [JsonIgnore]
        [Browsable(false)]
        public virtual bool IsXml { get { return false; } }

        [JsonIgnore]
        [Browsable(false)]
        public string Json
        {
            get
            {
                try
                {
                    var settings = new JsonSerializerSettings
                    {
                        Formatting = Formatting.Indented
                    };
                    // The converter is inserted first so UInt32 and UInt64 values come out as hex
                    // strings. A serialization failure is returned as the exception text instead
                    // of being thrown.
                    settings.Converters.Insert(0, new JsonHexConverter());
                    return JsonConvert.SerializeObject(this, settings);

                }
                catch (Exception e)
                {
                    return e.ToString();
                }
            }
        }
    }
}
