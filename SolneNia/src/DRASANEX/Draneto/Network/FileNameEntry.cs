/*
 * Defines three protobuf-net message contracts. SparseMessageData holds a repeated int field.
 * TestSparseMessage nests one SparseMessageData alongside optional ints, repeated ints, strings,
 * and both a single TestSparseMessage2 and a list of them. TestSparseMessage2 carries its own
 * SparseMessageData under tag 2002. Optional scalars sit in nullable or reference backing fields,
 * so presence is tracked apart from value: getters substitute a default, ShouldSerialize methods
 * tell the serializer whether to write the field, and Reset methods clear it. Each setter returns
 * early on an equal value and otherwise stores the value and calls the base class's
 * OnPropertyChanged.
 */
using ProtoBuf;
using SolneNia.Shared;
using System;
using System.ComponentModel;

namespace DRASANEX.Draneto.Network
{
    [ProtoContract]
    public class SparseMessageData : BRADATOProtoBuf, IExtensible
    {

        /// <summary>
        /// Created by Extensible.GetExtensionObject when createIfMissing is true; protobuf-net
        /// keeps fields here that it reads but has no member for, and writes them back on
        /// serialization.
        /// </summary>
        private IExtension __pbn__extensionData;
        private int[] __pbn__set_fields;

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        [ProtoMember(1)]
        public int[] set_fields
        {
            get => this.__pbn__set_fields;
            // Object.Equals compares arrays by reference, so a new array with the same elements is
            // still stored and notified, while reassigning the same instance, or null over null,
            // does nothing.
            set { if (global::System.Object.Equals(this.__pbn__set_fields, value)) return; this.__pbn__set_fields = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// The values 1 and 2002 match tags used in this file: set_fields above and
        /// TestSparseMessage2.sparse_data. Tag 15 is the highest whose key still fits in one byte.
        /// </summary>
        [global::ProtoBuf.ProtoContract()]
        public enum FieldNumbers
        {
            kFN_0 = 1,
            kFN_1 = 15,
            kFN_2 = 2002,
        }

    }

    [ProtoContract]
    public class TestSparseMessage : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;
        private SparseMessageData __pbn__sparse_data;
        private int? __pbn__int_field_a;
        private int? __pbn__int_field_b;
        private int? __pbn__int_field_c;
        private int? __pbn__int_field_d;
        private int[] __pbn__int_rep_a;
        private int[] __pbn__int_rep_b;
        private string __pbn__str_field;
        private TestSparseMessage2 __pbn__sparse_msg_opt;

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        /// <summary>
        /// A null reference is not written, so this member needs no ShouldSerialize method; when
        /// present it is written length-delimited under tag 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"sparse_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public SparseMessageData sparse_data
        {
            get => this.__pbn__sparse_data;
            set { if (global::System.Object.Equals(this.__pbn__sparse_data, value)) return; this.__pbn__sparse_data = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// TwosComplement is the plain varint encoding: small non-negative values take one byte,
        /// but -1 is sign-extended to 64 bits and takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"int_field_a", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int int_field_a
        {
            // Unset reads as 0, so only ShouldSerializeint_field_a, not the getter, tells an
            // explicit 0 apart from no value.
            get => __pbn__int_field_a ?? default;
            set { if (__pbn__int_field_a == value) { return; } __pbn__int_field_a = value; OnPropertyChanged(); }
        }

        public bool ShouldSerializeint_field_a() => __pbn__int_field_a.HasValue;

        public void Resetint_field_a() => __pbn__int_field_a = null;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"int_field_b", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int int_field_b
        {
            get => __pbn__int_field_b ?? default;
            set { if (__pbn__int_field_b == value) { return; } __pbn__int_field_b = value; OnPropertyChanged(); }
        }

        public bool ShouldSerializeint_field_b() => __pbn__int_field_b.HasValue;

        public void Resetint_field_b() => __pbn__int_field_b = null;

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"int_field_c", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(10)]
        public int int_field_c
        {
            // Unset reads as 10; assigning 10 while unset stores it and marks the field present.
            get { return __pbn__int_field_c ?? 10; }
            set { if (__pbn__int_field_c == value) { return; } __pbn__int_field_c = value; OnPropertyChanged(); }
        }

        public bool ShouldSerializeint_field_c() => __pbn__int_field_c.HasValue;

        /// <summary>
        /// After Reset the getter reads 10 again, not 0, and the field is not written.
        /// </summary>
        public void Resetint_field_c() => __pbn__int_field_c = null;

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"int_field_d", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(10)]
        public int int_field_d
        {
            get { return __pbn__int_field_d ?? 10; }
            set { if (__pbn__int_field_d == value) { return; } __pbn__int_field_d = value; OnPropertyChanged(); }
        }

        public bool ShouldSerializeint_field_d() => __pbn__int_field_d.HasValue;

        public void Resetint_field_d() => __pbn__int_field_d = null;

        /// <summary>
        /// With no ShouldSerialize method, whether this is written depends only on the array; a
        /// null array writes nothing.
        /// </summary>
        [ProtoMember(6)]
        public int[] int_rep_a
        {
            get => this.__pbn__int_rep_a;
            set { if (global::System.Object.Equals(this.__pbn__int_rep_a, value)) return; this.__pbn__int_rep_a = value; OnPropertyChanged(); }
        }

        [ProtoMember(7)]
        public int[] int_rep_b
        {
            get => this.__pbn__int_rep_b;
            set { if (global::System.Object.Equals(this.__pbn__int_rep_b, value)) return; this.__pbn__int_rep_b = value; OnPropertyChanged(); }
        }

        [ProtoMember(10)]
        public TestSparseMessage2 sparse_msg_opt { get => this.__pbn__sparse_msg_opt; set { if (object.Equals(__pbn__sparse_msg_opt, value)) return; __pbn__sparse_msg_opt = value; OnPropertyChanged(); } }

        /// <summary>
        /// Get-only and created with the object, so it is never null; deserialized items are
        /// appended to it, and adding or removing items raises no OnPropertyChanged because no
        /// setter runs.
        /// </summary>
        [ProtoMember(11)]
        public global::System.Collections.Generic.List<TestSparseMessage2> sparse_msg_rep { get; } = new global::System.Collections.Generic.List<TestSparseMessage2>();

        /// <summary>
        /// Tag 20 needs a two-byte key. ShouldSerializestr_field checks the raw field, so an
        /// assigned empty string is written even though an unset one also reads as "".
        /// </summary>
        [ProtoMember(20)]
        [DefaultValue("")]
        public string str_field { get => __pbn__str_field ?? ""; set { if (string.Equals(__pbn__str_field, value, StringComparison.Ordinal)) return; __pbn__str_field = value; OnPropertyChanged(); } }

        public bool ShouldSerializestr_field() => __pbn__str_field != null;

        public void Resetstr_field() => __pbn__str_field = null;

        [ProtoMember(21)]
        public global::System.Collections.Generic.List<string> str_rep { get; } = new global::System.Collections.Generic.List<string>();
    }

    /// <summary>
    /// Sent inside TestSparseMessage under tags 10 and 11; here str_field uses tag 2 instead of 20.
    /// </summary>
    [ProtoContract]
    public class TestSparseMessage2 : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;
        private SparseMessageData __pbn__sparse_data;
        private string __pbn__str_field;

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        /// <summary>
        /// Tag 2002 with wire type 2 gives the key 2002 × 8 + 2 = 16018, which as a varint takes
        /// two bytes.
        /// </summary>
        [ProtoMember(2002, IsRequired = false, DataFormat = DataFormat.Default)]
        public SparseMessageData sparse_data { get => __pbn__sparse_data; set { if (object.Equals(__pbn__sparse_data, value)) return; __pbn__sparse_data = value; OnPropertyChanged(); } }

        [ProtoMember(2, IsRequired = false)]
        [DefaultValue("")]
        public string str_field { get => __pbn__str_field ?? ""; set { if (string.Equals(__pbn__str_field, value, StringComparison.Ordinal)) return; __pbn__str_field = value; OnPropertyChanged(); } }

        public bool ShouldSerializestr_field() => __pbn__str_field != null;

        public void Resetstr_field() => __pbn__str_field = null;
    }
}
