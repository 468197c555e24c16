/*
 * Protobuf-net data contracts that hold the persisted state of a fashion trend service: thrift
 * store inventory IDs, a mannequin's outfit data, the tick of the next trend shift, commodity and
 * statistics trackers, and a list of sold outfits tied to sim IDs. Each setter compares the new
 * value with the stored one and calls OnPropertyChanged with the wire name only when they differ.
 * Fields read from a stream that match no tag are kept in an extension object, so they survive a
 * round trip.
 */
using SolneNia.Core;
using SolneNia.Shared;
using System;
using System.Collections.Generic;

namespace EA.Draneto.Persistence {
    [ProtoBuf.ProtoContractAttribute]
    public class FashionMarketplaceSoldOutfits : BRADATOProtoBuf, ProtoBuf.IExtensible {
        /// <summary>
        /// Filled by protobuf-net with unrecognised fields, and created on demand when
        /// GetExtensionObject is asked with createIfMissing true.
        /// </summary>
        private ProtoBuf.IExtension __pbn__extensionData;
        private ulong[] simIds;
        private MannequinSimData outfitInfoData;
        
        /// <summary>
        /// Passes the field by ref so the helper can create the extension object and store it back
        /// here.
        /// </summary>
        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
        }
        
        [ProtoBuf.ProtoMemberAttribute(1)]
        public ulong[] sim_ids {
            get {
                return this.simIds;
            }
            set {
                // object.Equals compares arrays by reference, so a new array with the same
                // contents still raises a notification, while editing the stored array in place
                // raises none.
                if ((object.Equals(this.simIds, value) == false)) {
                    this.simIds = value;
                    this.OnPropertyChanged("sim_ids");
                }
            }
        }
        
        [ProtoBuf.ProtoMemberAttribute(2)]
        public MannequinSimData outfit_info_data {
            get {
                return this.outfitInfoData;
            }
            set {
                if ((object.Equals(this.outfitInfoData, value) == false)) {
                    this.outfitInfoData = value;
                    this.OnPropertyChanged("outfit_info_data");
                }
            }
        }
    }
    
    [ProtoBuf.ProtoContractAttribute()]
    public class PersistableFashionTrendService : BRADATOProtoBuf, ProtoBuf.IExtensible {
        
        private ProtoBuf.IExtension __pbn__extensionData;
        private ulong[] thriftStoreInventory;
        private MannequinSimData thriftStoreMannequin;
        /// <summary>
        /// Nullable so that "never set" stays distinct from an explicit 0; tag 3 is written only
        /// while this holds a value.
        /// </summary>
        private ulong? __pbn__next_trend_shift_ticks;
        private PersistableCommodityTracker commodityTracker;
        private PersistableStatisticsTracker statisticsTracker;
        
        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
        }
        
        [ProtoBuf.ProtoMemberAttribute(1)]
        public ulong[] thrift_store_inventory {
            get {
                return this.thriftStoreInventory;
            }
            set {
                if ((object.Equals(this.thriftStoreInventory, value) == false)) {
                    this.thriftStoreInventory = value;
                    this.OnPropertyChanged("thrift_store_inventory");
                }
            }
        }
        
        [ProtoBuf.ProtoMemberAttribute(2)]
        public MannequinSimData thrift_store_mannequin {
            get {
                return this.thriftStoreMannequin;
            }
            set {
                if ((object.Equals(this.thriftStoreMannequin, value) == false)) {
                    this.thriftStoreMannequin = value;
                    this.OnPropertyChanged("thrift_store_mannequin");
                }
            }
        }

        [ProtoBuf.ProtoMemberAttribute(3)]
        public ulong next_trend_shift_ticks {
            get {
                // An unset field reads as 0, the same as an explicit 0; use
                // ShouldSerializenext_trend_shift_ticks to tell the two apart.
                return this.__pbn__next_trend_shift_ticks.GetValueOrDefault();
            }
            set {
                // Compares the backing field, so assigning 0 to an unset field stores it: a
                // notification is raised and it is serialized.
                if (this.__pbn__next_trend_shift_ticks != value) {
                    this.__pbn__next_trend_shift_ticks = value;
                    this.OnPropertyChanged("next_trend_shift_ticks");
                }
            }
        }

        /// <summary>
        /// Follows protobuf-net's ShouldSerialize naming pattern: returning false leaves tag 3 out
        /// of the output.
        /// </summary>
        public bool ShouldSerializenext_trend_shift_ticks() {
            return this.__pbn__next_trend_shift_ticks != null;
        }

        /// <summary>
        /// Clears the value back to unset without calling OnPropertyChanged, so listeners are not
        /// told and the field stops being serialized.
        /// </summary>
        public void Resetnext_trend_shift_ticks() {
            this.__pbn__next_trend_shift_ticks = default;
        }

        [ProtoBuf.ProtoMemberAttribute(4)]
        public PersistableCommodityTracker commodity_tracker {
            get {
                return this.commodityTracker;
            }
            set {
                if ((object.Equals(this.commodityTracker, value) == false)) {
                    this.commodityTracker = value;
                    this.OnPropertyChanged("commodity_tracker");
                }
            }
        }
        
        [ProtoBuf.ProtoMemberAttribute(5)]
        public PersistableStatisticsTracker statistics_tracker {
            get {
                return this.statisticsTracker;
            }
            set {
                if ((object.Equals(this.statisticsTracker, value) == false)) {
                    this.statisticsTracker = value;
                    this.OnPropertyChanged("statistics_tracker");
                }
            }
        }

        /// <summary>
        /// Has no setter: the list is created with the object and filled in place during
        /// deserialization, and adding or removing items raises no OnPropertyChanged.
        /// </summary>
        [ProtoBuf.ProtoMemberAttribute(6)]
        public List<FashionMarketplaceSoldOutfits> sold_fashion_outfits {
            get;
        } = new List<FashionMarketplaceSoldOutfits>();
    }
}
