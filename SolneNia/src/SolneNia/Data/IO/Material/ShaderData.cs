/*
 * Holds one shader parameter: a field identifier, a data type code and an untyped value, which is
 * an int array, a float array or a texture resource. IntValue, FloatValue and Texture are typed
 * views over that one value. Count and Typecode reshape or replace it and notify every dependent
 * property.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Text.Json.Serialization;
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Material {
    public partial class ShaderData : DataObject {
        private ShaderField _field;
        private ShaderFieldDataType _typecode;
        private object value;

        /// <summary>
        /// The default is field None of type Int with a single 0, so ToString prints "None:   0".
        /// </summary>
        public ShaderData() : this(ShaderField.None, ShaderFieldDataType.Int, new[] {0}) {
        }

        public ShaderData(ShaderField field, ShaderFieldDataType type, object value = null) {
            _field = field;
            _typecode = type;
            this.value = value;
        }

        public ShaderField Field {
            get => _field;
            set {
                if (value == _field)
                    return;
                _field = value;
                OnPropertyChanged(nameof(FieldId));
                OnPropertyChanged(nameof(Field));
            }
        }

        /// <summary>
        /// Numeric view of Field; assigning goes through the Field setter, so an id that matches no
        /// named ShaderField member is still stored as its number.
        /// </summary>
        public uint FieldId {
            get => (uint) Field;
            set {
                if (FieldId == value)
                    return;
                Field = (ShaderField) value;
                OnPropertyChanged();
            }
        }

        public object Value {
            get => value;
            set {
                // Returns early only when the new value equals the old, is non-null and is not an
                // array. Null and arrays always notify, so reassigning the same array after
                // editing it in place still refreshes bound views.
                if (Equals(value, this.value) && value != null && !value.GetType().IsArray)
                    return;
                this.value = value;
                OnPropertyChanged(nameof(Texture));
                OnPropertyChanged(nameof(FloatValue));
                OnPropertyChanged(nameof(Count));
                OnPropertyChanged(nameof(IntValue));
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Changing the type converts or replaces the value. Int to Float and Float to Int convert
        /// element by element, any other source gets a new one-element zero array, and the texture
        /// types get a new ExternalResource. Types not handled by the switch keep the old value.
        /// </summary>
        public ShaderFieldDataType Typecode {
            get => _typecode;
            set {
                if (value == _typecode)
                    return;
                switch (value) {
                    case ShaderFieldDataType.Float:
                        if (_typecode == ShaderFieldDataType.Int) {
                            float[] floats = IntValue.Select(x => (float) x).ToArray();
                            this.value = floats;
                        }
                        else
                            Value = new float[1];

                        break;
                    case ShaderFieldDataType.Image:
                    case ShaderFieldDataType.Image2:
                    case ShaderFieldDataType.Texture:
                        this.value = new ExternalResource();
                        break;
                    case ShaderFieldDataType.Int:
                        if (_typecode == ShaderFieldDataType.Float) {
                            // The cast truncates toward zero, so {2.7, -1.5} becomes {2, -1}.
                            int[] ints = FloatValue.Select(x => (int) x).ToArray();
                            this.value = ints;
                        }
                        else
                            Value = new int[1];

                        break;
                }

                _typecode = value;
                OnPropertyChanged(nameof(Count));
                OnPropertyChanged(nameof(Typecode));
                OnPropertyChanged(nameof(Value));
            }
        }

        /// <summary>
        /// Only Int and Float report a length; every other type reports 0, and setting Count for
        /// them changes nothing.
        /// </summary>
        public int Count {
            get {
                switch (Typecode) {
                    case ShaderFieldDataType.Int:
                        return IntValue.Length;
                    case ShaderFieldDataType.Float:
                        return FloatValue.Length;
                }

                return 0;
            }
            set {
                if (Count == value)
                    return;
                bool validArray = false;
                switch (Typecode) {
                    case ShaderFieldDataType.Int:
                        int[] intValueCopy = IntValue.ToArray();
                        if (intValueCopy.Length != value) {
                            // Array.Resize truncates or pads with zeros: {1, 2, 3} with Count 5
                            // becomes {1, 2, 3, 0, 0}, and with Count 2 becomes {1, 2}. A negative
                            // count throws ArgumentOutOfRangeException.
                            Array.Resize(ref intValueCopy, value);
                            IntValue = intValueCopy;
                        }

                        validArray = true;
                        break;
                    case ShaderFieldDataType.Float:
                        // Array.Resize allocates a new array when the length changes, so the
                        // setter receives a different reference and stores it.
                        float[] floatValueCopy = FloatValue;
                        if (floatValueCopy.Length != value) {
                            Array.Resize(ref floatValueCopy, value);
                            FloatValue = floatValueCopy;
                        }

                        validArray = true;
                        break;
                }

                if (validArray) {
                    OnPropertyChanged(nameof(Value));
                    OnPropertyChanged();
                }
            }
        }

        [Browsable(false)]
        [JsonIgnore]
        public PackedResource Texture {
            // Yields null when the value is not a PackedResource, as the array views do for a
            // value of another type.
            get => value as PackedResource;
            set {
                if (Equals(Texture, value))
                    return;
                this.value = value;
                OnPropertyChanged();
            }
        }

        [Browsable(false)]
        [JsonIgnore]
        public float[] FloatValue {
            get => value as float[];
            set {
                if (Equals(FloatValue, value))
                    return;
                this.value = value;
                OnPropertyChanged(nameof(Count));

                OnPropertyChanged();
            }
        }

        [Browsable(false)]
        [JsonIgnore]
        public int[] IntValue {
            get => value as int[];
            set {
                if (Equals(IntValue, value))
                    return;
                this.value = value;
                OnPropertyChanged(nameof(Count));

                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Arrays inside value compare by reference, so two ShaderData holding equal but separate
        /// arrays are not equal.
        /// </summary>
        protected bool Equals(ShaderData other) {
            return Equals(value, other.value) && _typecode == other._typecode && _field == other._field;
        }

        public override bool Equals(object obj) {
            if (obj is null)
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            if (obj.GetType() != GetType())
                return false;
            return Equals((ShaderData) obj);
        }

        /// <summary>
        /// Combines the same three parts as Equals with the multiplier 397; unchecked lets the
        /// multiplication wrap instead of throwing.
        /// </summary>
        public override int GetHashCode() {
            unchecked {
                int hashCode = value != null ? value.GetHashCode() : 0;
                hashCode = (hashCode * 397) ^ (int) _typecode;
                hashCode = (hashCode * 397) ^ (int) _field;
                return hashCode;
            }
        }

        private string FormatValue() {
            switch (value) {
                case int[] _:
                    return string.Join(",", IntValue.Select(x => x.ToString()));
                case float[] _:
                    // Uses three decimals in the current culture: {1, 0.5} prints "1.000,0.500"
                    // where the decimal separator is a point.
                    return string.Join(",", FloatValue.Select(x => x.ToString("F3")));
                default:
                    return value.ToString();
            }
        }

        public override string ToString() {
            return $"{Field.ToString() + ":  "} {FormatValue()}";
        }

    }
}
