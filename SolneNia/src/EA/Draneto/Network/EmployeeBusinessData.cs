/*
 * Defines protobuf-net messages for a business's employees: an outer message with employee
 * entries, male and female uniform lists, payroll records and two daily wage ints, plus nested
 * types for each record. Every scalar keeps a nullable backing field. The getter turns null into
 * 0, the matching ShouldSerialize method tells protobuf-net whether to write it, and the Reset
 * method clears it. Setters store the value and call OnPropertyChanged only when it differs from
 * the backing field. The lists are get-only and filled in place, so deserializing into a fresh
 * instance adds to empty lists rather than replacing them.
 */
namespace EA.Draneto.Network
{
    [global::ProtoBuf.ProtoContract()]
    public class EmployeeBusinessData : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        /// <summary>
        /// Holds fields that protobuf-net reads but this contract does not declare, so they can be
        /// written back when the object is serialized again. The store is created only when
        /// createIfMissing is true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Adding, removing or reordering entries does not call OnPropertyChanged. Only the scalar
        /// setters do.
        /// </summary>
        [ProtoBuf.ProtoMember(1)]
        public System.Collections.Generic.List<EmployeeData> employee_data { get; } = new System.Collections.Generic.List<EmployeeData>();
        
        private int? __pbn__daily_employee_wages;
        /// <summary>
        /// With no DataFormat, the int is written as a varint, so 100 takes 1 byte but a negative
        /// wage such as -1 takes 10 bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2)]
        public int daily_employee_wages
        {
            get => __pbn__daily_employee_wages ?? default(int);
            set
            {
                // Assigning 0 while unset stores it, so the wage is written as 0.
                if (this.__pbn__daily_employee_wages == value)
                    return;

                __pbn__daily_employee_wages = value;
                OnPropertyChanged("daily_employee_wages");
            }
        }
        /// <summary>
        /// Returns false only after Resetdaily_employee_wages or on a fresh object; a stored 0
        /// still returns true and is written.
        /// </summary>
        public bool ShouldSerializedaily_employee_wages() => __pbn__daily_employee_wages != null;
        public void Resetdaily_employee_wages() => __pbn__daily_employee_wages = null;
        
        /// <summary>
        /// Male and female uniforms are kept as two separate lists under fields 3 and 4. Each entry
        /// pairs an employee type with its outfit data.
        /// </summary>
        [ProtoBuf.ProtoMember(3)]
        public System.Collections.Generic.List<BusinessUniformData> employee_uniforms_male { get; } = new System.Collections.Generic.List<BusinessUniformData>();
        
        [ProtoBuf.ProtoMember(4)]
        public System.Collections.Generic.List<BusinessUniformData> employee_uniforms_female { get; } = new System.Collections.Generic.List<BusinessUniformData>();
        
        /// <summary>
        /// Holds one BusinessDataPayroll per entry added; nothing here stops two entries from
        /// sharing a sim_id.
        /// </summary>
        [ProtoBuf.ProtoMember(5)]
        public System.Collections.Generic.List<BusinessDataPayroll> employee_payroll { get; } = new System.Collections.Generic.List<BusinessDataPayroll>();
        
        private int? __pbn__daily_household_employee_wages;
        /// <summary>
        /// Stored and written in the same way as daily_employee_wages, but under field 6.
        /// </summary>
        [ProtoBuf.ProtoMember(6)]
        public int daily_household_employee_wages
        {
            get => __pbn__daily_household_employee_wages ?? default(int);
            set
            {
                if (this.__pbn__daily_household_employee_wages == value)
                    return;

                __pbn__daily_household_employee_wages = value;
                OnPropertyChanged("daily_household_employee_wages");
            }
        }

        /// <summary>
        /// protobuf-net reads this to skip field 6 while the backing field is null.
        /// </summary>
        public bool ShouldSerializedaily_household_employee_wages() => __pbn__daily_household_employee_wages != null;

        public void Resetdaily_household_employee_wages() => __pbn__daily_household_employee_wages = null;


        /// <summary>
        /// One entry per employee, holding an employee type and an employee id. Both are written as
        /// 8-byte fixed values.
        /// </summary>
        [global::ProtoBuf.ProtoContract()]
        public class EmployeeData : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
        {
            private global::ProtoBuf.IExtension __pbn__extensionData;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
            private ulong? __pbn__employee_type;
            [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
            public ulong employee_type
            {
                // An employee type of 0 reads the same as an unset one; use
                // ShouldSerializeemployee_type to tell them apart.
                get => __pbn__employee_type ?? default(ulong);
                set
                {
                    if (this.__pbn__employee_type == value)
                        return;

                    __pbn__employee_type = value;
                    OnPropertyChanged("employee_type");
                }
            }
            public bool ShouldSerializeemployee_type() => __pbn__employee_type != null;
            public void Resetemployee_type() => __pbn__employee_type = null;
        
            private ulong? __pbn__employee_id;
            [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
            public ulong employee_id
            {
                get => __pbn__employee_id ?? default(ulong);
                set
                {
                    if (this.__pbn__employee_id == value)
                        return;

                    __pbn__employee_id = value;
                    OnPropertyChanged("employee_id");
                }
            }
            public bool ShouldSerializeemployee_id() => __pbn__employee_id != null;
            public void Resetemployee_id() => __pbn__employee_id = null;
        
        }

        /// <summary>
        /// Pairs an employee type with outfit data. employee_type uses the same nullable pattern as
        /// in EmployeeData.
        /// </summary>
        [global::ProtoBuf.ProtoContract()]
        public class BusinessUniformData : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
        {
            private global::ProtoBuf.IExtension __pbn__extensionData;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
            private ulong? __pbn__employee_type;
            [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
            public ulong employee_type
            {
                get => __pbn__employee_type ?? default(ulong);
                set
                {
                    if (this.__pbn__employee_type == value)
                        return;

                    __pbn__employee_type = value;
                    OnPropertyChanged("employee_type");
                }
            }
            public bool ShouldSerializeemployee_type() => __pbn__employee_type != null;
            public void Resetemployee_type() => __pbn__employee_type = null;
        
            /// <summary>
            /// This reference field has no ShouldSerialize method; when it is null, protobuf-net
            /// writes no field 2.
            /// </summary>
            private EA.Draneto.Persistence.MannequinSimData __pbn__employee_uniform_data;

            [global::ProtoBuf.ProtoMember(2)]
            public EA.Draneto.Persistence.MannequinSimData employee_uniform_data
            {
                get => __pbn__employee_uniform_data;
                set
                {
                    // object.Equals returns true for two nulls, so assigning null to an unset
                    // field does nothing. For two non-null values, it defers to the stored value's
                    // own Equals.
                    if (object.Equals(__pbn__employee_uniform_data, value))
                        return;

                    __pbn__employee_uniform_data = value;
                    OnPropertyChanged("employee_uniform_data");
                }
            }
        
        }

        /// <summary>
        /// One payroll record for a sim: the sim id, a clock-in time and a list of entries by
        /// career level.
        /// </summary>
        [global::ProtoBuf.ProtoContract()]
        public class BusinessDataPayroll : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
        {
            private global::ProtoBuf.IExtension __pbn__extensionData;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
            private ulong? __pbn__sim_id;
            [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
            public ulong sim_id
            {
                get => __pbn__sim_id ?? default(ulong);
                set
                {
                    if (this.__pbn__sim_id == value)
                        return;

                    __pbn__sim_id = value;
                    OnPropertyChanged("sim_id");
                }
            }
            public bool ShouldSerializesim_id() => __pbn__sim_id != null;
            public void Resetsim_id() => __pbn__sim_id = null;
        
            /// <summary>
            /// Declared before clock_in_time but numbered 3. On the wire, fields are matched by
            /// number, not by declaration order.
            /// </summary>
            [ProtoBuf.ProtoMember(3)]
            public System.Collections.Generic.List<BusinessDataPayrollEntry> payroll_data { get; } = new System.Collections.Generic.List<BusinessDataPayrollEntry>();
            
            private ulong? __pbn__clock_in_time;
            /// <summary>
            /// Unlike sim_id, this field has no FixedSize and is written as a varint. A small time
            /// such as 300 takes 2 bytes, but a value at or above 2^63 takes 10.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2)]
            public ulong clock_in_time
            {
                get => __pbn__clock_in_time ?? default(ulong);
                set
                {
                    if (this.__pbn__clock_in_time == value)
                        return;

                    __pbn__clock_in_time = value;
                    OnPropertyChanged("clock_in_time");
                }
            }
            public bool ShouldSerializeclock_in_time() => __pbn__clock_in_time != null;
            public void Resetclock_in_time() => __pbn__clock_in_time = null;


            /// <summary>
            /// One line of a payroll record: a career level guid as an 8-byte fixed value and the
            /// hours worked as a float.
            /// </summary>
            [global::ProtoBuf.ProtoContract()]
            public class BusinessDataPayrollEntry : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
            {
                private global::ProtoBuf.IExtension __pbn__extensionData;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                    => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
                private ulong? __pbn__career_level_guid;
                [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
                public ulong career_level_guid
                {
                    // A guid of 0 cannot be told from an unset one by this getter alone.
                    get => __pbn__career_level_guid ?? default(ulong);
                    set
                    {
                        if (this.__pbn__career_level_guid == value)
                            return;

                        __pbn__career_level_guid = value;
                        OnPropertyChanged("career_level_guid");
                    }
                }
                public bool ShouldSerializecareer_level_guid() => __pbn__career_level_guid != null;
                public void Resetcareer_level_guid() => __pbn__career_level_guid = null;
            
                private float? __pbn__hours_worked;
                /// <summary>
                /// A float with no DataFormat is written as a fixed 4-byte value, so 7.5 hours and
                /// 0.25 hours cost the same.
                /// </summary>
                [global::ProtoBuf.ProtoMember(2)]
                public float hours_worked
                {
                    get => __pbn__hours_worked ?? default(float);
                    set
                    {
                        // NaN never equals itself, so assigning NaN always stores and notifies. 0
                        // and -0 compare equal, so assigning -0 over a stored 0 is ignored.
                        if (this.__pbn__hours_worked == value)
                            return;

                        __pbn__hours_worked = value;
                        OnPropertyChanged("hours_worked");
                    }
                }
                /// <summary>
                /// A stored NaN is not null, so it returns true and NaN is written. Only
                /// Resethours_worked or a fresh object skips field 2.
                /// </summary>
                public bool ShouldSerializehours_worked() => __pbn__hours_worked != null;
                public void Resethours_worked() => __pbn__hours_worked = null;
            
            }
        }
    }
}
