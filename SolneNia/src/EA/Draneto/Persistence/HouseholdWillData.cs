/*
 * Holds a household's will as a protobuf-net message: the household id, an active flag, the
 * claimant household ids, two distribution lists, a charity share and an optional Simoleon amount.
 * Each setter calls the inherited OnPropertyChanged with the property's name only when the new
 * value differs. The two lists are created with the object and have no setters, so callers and the
 * deserializer add items to those same instances.
 */
using System.Collections.Generic;
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Persistence
{
    [ProtoContract]
    public class HouseholdWillData : BRADATOProtoBuf, IExtensible
    {
        /// <summary>
        /// protobuf-net fills this through GetExtensionObject with wire fields whose tags match no
        /// ProtoMember, so they are written back out rather than dropped.
        /// </summary>
        private IExtension __pbn__extensionData;
        private ulong _householdId;
        private bool _active;
        private ulong[] _claimantHhIds;
        private List<HouseholdWillDependentData> _dependentDistribution = new List<HouseholdWillDependentData>();
        private float _charityPercentage;
        private List<HouseholdWillSimoleonData> _simoleonDistribution = new List<HouseholdWillSimoleonData>();
        private uint? _simoleonAmount;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        /// <summary>
        /// FixedSize writes the id as an 8-byte fixed64 instead of a varint, and IsRequired makes
        /// it written even when it is 0.
        /// </summary>
        [ProtoMember(1, IsRequired = true, DataFormat = DataFormat.FixedSize)]
        public ulong household_id
        {
            get
            {
                return _householdId;
            }
            set
            {
                if (_householdId != value)
                {
                    _householdId = value;
                    OnPropertyChanged("household_id");
                }
            }
        }

        [ProtoMember(2, IsRequired = true)]
        public bool active
        {
            get
            {
                return _active;
            }
            set
            {
                if (_active != value)
                {
                    _active = value;
                    OnPropertyChanged("active");
                }
            }
        }

        [ProtoMember(3, IsPacked = false, DataFormat = DataFormat.FixedSize)]
        public ulong[]? claimant_hh_ids
        {
            get
            {
                return _claimantHhIds;
            }
            set
            {
                // Object.Equals compares arrays by reference, so editing the current array in
                // place raises no notification, while assigning a new array with identical
                // contents does.
                if (!global::System.Object.Equals(_claimantHhIds, value))
                {
                    _claimantHhIds = value;
                    OnPropertyChanged("claimant_hh_ids");
                }
            }
        }

        [ProtoMember(4)]
        public List<HouseholdWillDependentData> dependent_distribution
        {
            get
            {
                return _dependentDistribution;
            }
        }

        /// <summary>
        /// Tag 6 is declared before tag 5; the tag numbers, not the order here, set the wire
        /// layout.
        /// </summary>
        [ProtoMember(6, IsRequired = true)]
        public float charity_percentage
        {
            get
            {
                return _charityPercentage;
            }
            set
            {
                if (_charityPercentage != value)
                {
                    _charityPercentage = value;
                    OnPropertyChanged("charity_percentage");
                }
            }
        }

        [ProtoMember(5)]
        public List<HouseholdWillSimoleonData> simoleon_distribution
        {
            get
            {
                return _simoleonDistribution;
            }
        }

        /// <summary>
        /// The getter yields 0 when unset; assigning 0 to an unset amount stores it, so it is
        /// present.
        /// </summary>
        [ProtoMember(7)]
        public uint simoleon_amount
        {
            get
            {
                return _simoleonAmount.GetValueOrDefault();
            }
            set
            {
                if (_simoleonAmount != value)
                {
                    _simoleonAmount = value;
                    OnPropertyChanged("simoleon_amount");
                }
            }
        }

        /// <summary>
        /// protobuf-net finds this ShouldSerialize and Reset pair by name, so the amount is written
        /// only after it has been set, and Reset clears it without raising OnPropertyChanged.
        /// </summary>
        public bool ShouldSerializesimoleon_amount()
        {
            return _simoleonAmount.HasValue;
        }

        public void Resetsimoleon_amount()
        {
            _simoleonAmount = null;
        }
    }
}
