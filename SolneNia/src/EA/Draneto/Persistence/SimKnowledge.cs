/*
 * Defines a protobuf-net message of fifteen fields: id arrays for traits, stats, relationship
 * tracks and relationship expectations, two gender arrays, several boolean flags, a trait count, a
 * secret id, a net-worth figure and a list of confronted secrets. Scalar members use nullable
 * backing fields with ShouldSerialize and Reset pairs, array setters compare by reference, and the
 * secrets list is get-only. The nested Extensions helpers read the message from and append it to
 * PersistableData as extension field 21026.
 */
using System;
using System.Collections.Generic;

using static EA.Draneto.Persistence.PersistenceMaster;

using ProtoBuf;

using SolneNia.Shared;

namespace EA.Draneto.Persistence
{
    [ProtoContract]
    public class SimKnowledge : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;
        /// <summary>
        /// Array fields have no nullable wrapper and no ShouldSerialize or Reset pair. Null is
        /// their only unset state, and the setter stores whatever reference it is given.
        /// </summary>
        private ulong[] __pbn__trait_ids;
        /// <summary>
        /// The scalar fields below use null for "never set". The getter returns 0 or false, and the
        /// matching ShouldSerialize method returns false until a setter stores a value.
        /// </summary>
        private uint? __pbn__num_traits;
        private bool? __pbn__knows_career;
        private ulong[] __pbn__stats;
        private bool? __pbn__knows_major;
        private bool? __pbn__knows_romantic_preference;
        private bool? __pbn__knows_woohoo_preference;
        private uint[] __pbn__known_romantic_genders;
        private uint[] __pbn__known_woohoo_genders;
        private bool? __pbn__known_exploring_sexuality;
        private ulong? __pbn__unconfronted_secret_id;
        private uint[] __pbn__known_relationship_expectations_ids;
        private ulong[] __pbn__known_rel_tracks;
        private ulong? __pbn__known_net_worth;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

        [ProtoMember(1)]
        public ulong[] trait_ids
        {
            get
            {
                // Returns the stored array itself. Changing its elements alters this message
                // without going through the setter or OnPropertyChanged.
                return this.__pbn__trait_ids;
            }
            set
            {
                // object.Equals on arrays compares references. Reassigning the same array, or null
                // over null, returns early. A new array with identical ids still replaces the old
                // one and notifies.
                if (object.Equals((object)this.__pbn__trait_ids, (object)value))
                    return;
                this.__pbn__trait_ids = value;
                this.OnPropertyChanged("trait_ids");
            }
        }

        [ProtoMember(2)]
        public uint num_traits
        {
            get
            {
                // num_traits is a separately stored count, and nothing here keeps it equal to
                // trait_ids.Length. For example, three ids with num_traits 5 are stored as given.
                return this.__pbn__num_traits.GetValueOrDefault();
            }
            set
            {
                // The check reads the backing field, so assigning 0 while the field is unset stores
                // it and it is serialized.
                if (this.__pbn__num_traits == value)
                    return;
                this.__pbn__num_traits = new uint?(value);
                this.OnPropertyChanged("num_traits");
            }
        }

        /// <summary>
        /// protobuf-net calls this ShouldSerialize method to decide whether to write field 2. It is
        /// true once any value has been set.
        /// </summary>
        public bool ShouldSerializenum_traits() => this.__pbn__num_traits.HasValue;

        /// <summary>
        /// Clears num_traits to unset, so field 2 is dropped from output. The getter then reads 0,
        /// and OnPropertyChanged is not called.
        /// </summary>
        public void Resetnum_traits() => this.__pbn__num_traits = new uint?();

        [ProtoMember(3)]
        public bool knows_career
        {
            get
            {
                return this.__pbn__knows_career.GetValueOrDefault();
            }
            set
            {
                // Assigning false to an unset field stores it, so "known false" is written while
                // "never set" is left out.
                if (this.__pbn__knows_career == value)
                    return;
                this.__pbn__knows_career = new bool?(value);
                this.OnPropertyChanged("knows_career");
            }
        }

        public bool ShouldSerializeknows_career() => this.__pbn__knows_career.HasValue;

        public void Resetknows_career() => this.__pbn__knows_career = new bool?();

        [ProtoMember(4)]
        public ulong[] stats
        {
            get
            {
                return this.__pbn__stats;
            }
            set
            {
                // The same reference rule applies as for trait_ids. Only a different array
                // reference, or null versus non-null, gets past this check.
                if (object.Equals((object)this.__pbn__stats, (object)value))
                    return;
                this.__pbn__stats = value;
                this.OnPropertyChanged("stats");
            }
        }

        [ProtoMember(5)]
        public bool knows_major
        {
            get
            {
                return this.__pbn__knows_major.GetValueOrDefault();
            }
            set
            {
                // A lifted comparison with null is false, so the first assignment of either false
                // or true is stored and reported.
                if (this.__pbn__knows_major == value)
                    return;
                this.__pbn__knows_major = new bool?(value);
                this.OnPropertyChanged("knows_major");
            }
        }

        public bool ShouldSerializeknows_major() => this.__pbn__knows_major.HasValue;

        public void Resetknows_major() => this.__pbn__knows_major = new bool?();

        [ProtoMember(6)]
        public bool knows_romantic_preference
        {
            get
            {
                return this.__pbn__knows_romantic_preference.GetValueOrDefault();
            }
            set
            {
                if (this.__pbn__knows_romantic_preference == value)
                    return;
                this.__pbn__knows_romantic_preference = new bool?(value);
                this.OnPropertyChanged("knows_romantic_preference");
            }
        }

        public bool ShouldSerializeknows_romantic_preference()
          => this.__pbn__knows_romantic_preference.HasValue;

        public void Resetknows_romantic_preference() => this.__pbn__knows_romantic_preference = new bool?();

        [ProtoMember(7)]
        public bool knows_woohoo_preference
        {
            get
            {
                return this.__pbn__knows_woohoo_preference.GetValueOrDefault();
            }
            set
            {
                if (this.__pbn__knows_woohoo_preference == value)
                    return;
                this.__pbn__knows_woohoo_preference = new bool?(value);
                this.OnPropertyChanged("knows_woohoo_preference");
            }
        }

        public bool ShouldSerializeknows_woohoo_preference()
          => this.__pbn__knows_woohoo_preference.HasValue;

        public void Resetknows_woohoo_preference() => this.__pbn__knows_woohoo_preference = new bool?();

        [ProtoMember(8)]
        public uint[] known_romantic_genders
        {
            // This array is null until assigned, since the field has no initializer. Callers
            // reading it must handle null.
            get
            {
                return this.__pbn__known_romantic_genders;
            }
            set
            {
                if (object.Equals((object)this.__pbn__known_romantic_genders, (object)value))
                    return;
                this.__pbn__known_romantic_genders = value;
                this.OnPropertyChanged("known_romantic_genders");
            }
        }

        [ProtoMember(9)]
        public uint[] known_woohoo_genders
        {
            get
            {
                return this.__pbn__known_woohoo_genders;
            }
            set
            {
                if (object.Equals((object)this.__pbn__known_woohoo_genders, (object)value))
                    return;
                this.__pbn__known_woohoo_genders = value;
                this.OnPropertyChanged("known_woohoo_genders");
            }
        }

        [ProtoMember(10)]
        public bool known_exploring_sexuality
        {
            get
            {
                // Reads false both when unset and when false was stored.
                // ShouldSerializeknown_exploring_sexuality tells the two apart.
                return this.__pbn__known_exploring_sexuality.GetValueOrDefault();
            }
            set
            {
                if (this.__pbn__known_exploring_sexuality == value)
                    return;
                this.__pbn__known_exploring_sexuality = new bool?(value);
                this.OnPropertyChanged("known_exploring_sexuality");
            }
        }

        public bool ShouldSerializeknown_exploring_sexuality()
          => this.__pbn__known_exploring_sexuality.HasValue;

        public void Resetknown_exploring_sexuality() => this.__pbn__known_exploring_sexuality = new bool?();

        [ProtoMember(11)]
        public ulong unconfronted_secret_id
        {
            get
            {
                // Reads 0 both when unset and when 0 was stored.
                // ShouldSerializeunconfronted_secret_id tells the two apart.
                return this.__pbn__unconfronted_secret_id.GetValueOrDefault();
            }
            set
            {
                // Assigning 0 to an unset field stores it, so 0 is written.
                if (this.__pbn__unconfronted_secret_id == value)
                    return;
                this.__pbn__unconfronted_secret_id = new ulong?(value);
                this.OnPropertyChanged("unconfronted_secret_id");
            }
        }

        public bool ShouldSerializeunconfronted_secret_id()
          => this.__pbn__unconfronted_secret_id.HasValue;

        public void Resetunconfronted_secret_id() => this.__pbn__unconfronted_secret_id = new ulong?();

        /// <summary>
        /// Field 13 is a uint array, unlike the ulong arrays at fields 1, 4 and 14.
        /// </summary>
        [ProtoMember(13)]
        public uint[] known_relationship_expectations_ids
        {
            get
            {
                return this.__pbn__known_relationship_expectations_ids;
            }
            set
            {
                if (object.Equals((object)this.__pbn__known_relationship_expectations_ids, (object)value))
                    return;
                this.__pbn__known_relationship_expectations_ids = value;
                this.OnPropertyChanged("known_relationship_expectations_ids");
            }
        }

        [ProtoMember(14)]
        public ulong[] known_rel_tracks
        {
            get
            {
                return this.__pbn__known_rel_tracks;
            }
            set
            {
                // This array is compared by reference like the others, so a copied array with the
                // same track ids still triggers OnPropertyChanged.
                if (object.Equals((object)this.__pbn__known_rel_tracks, (object)value))
                    return;
                this.__pbn__known_rel_tracks = value;
                this.OnPropertyChanged("known_rel_tracks");
            }
        }

        [ProtoMember(15)]
        public ulong known_net_worth
        {
            get
            {
                return this.__pbn__known_net_worth.GetValueOrDefault();
            }
            set
            {
                // The first assignment of any amount, 0 included, is stored, because null never
                // equals a ulong.
                if (this.__pbn__known_net_worth == value)
                    return;
                this.__pbn__known_net_worth = new ulong?(value);
                this.OnPropertyChanged("known_net_worth");
            }
        }

        public bool ShouldSerializeknown_net_worth() => this.__pbn__known_net_worth.HasValue;

        /// <summary>
        /// Resetting makes known_net_worth read 0 again and drops field 15 from output, without
        /// calling OnPropertyChanged.
        /// </summary>
        public void Resetknown_net_worth() => this.__pbn__known_net_worth = new ulong?();

        /// <summary>
        /// Field 12 is declared last, but protobuf-net identifies it by its ProtoMember number, not
        /// by declaration order. The list is get-only and never null, so entries are added to this
        /// instance and no OnPropertyChanged is raised.
        /// </summary>
        [ProtoMember(12)]
        public List<ConfrontedSimSecret> confronted_secrets { get; } = new List<ConfrontedSimSecret>();

        public static class Extensions
        {
            /// <summary>
            /// Returns null for a null PersistableData instead of reading extension field 21026.
            /// </summary>
            public static SimKnowledge Getpersistable_data(PersistableData obj)
              => obj == null ? null : Extensible.GetValue<SimKnowledge>(obj, 21026);

            public static void Setpersistable_data(PersistableData obj, SimKnowledge value)
            {
                // Appends another occurrence of field 21026 to obj rather than replacing one
                // already there.
                Extensible.AppendValue<SimKnowledge>(obj, 21026, value);
            }
        }
    }
}
