/*
 * Bindable model of a single outfit: an identifier, flag and creation values, a hair-style byte,
 * and the list of parts that make it up. Each setter notifies only on a real change.
 */
using EA.Draneto.CAS;
using SolneNia.Data.IO.Core;
using System.Collections.Generic;
using System.ComponentModel;

namespace SolneNia.Data.IO.CAS
{
    public class OutfitData : DataObject
    {
        public OutfitData()
        {
            // Starts with an empty list so callers can add parts without a null check.
            PartDataList = new List<OutfitPartData>();
        }

        private ulong _outfitId;
        public ulong OutfitID
        {
            get => _outfitId;
            set
            {
                if (_outfitId == value) return;
                _outfitId = value;
                OnPropertyChanged();
            }
        }

        private ulong _outfitFlags;
        public ulong OutfitFlags
        {
            get => _outfitFlags;
            set
            {
                if (_outfitFlags == value) return;
                _outfitFlags = value;
                OnPropertyChanged();
            }
        }

        private ulong _created;
        public ulong Created
        {
            get => _created;
            set
            {
                if (_created == value) return;
                _created = value;
                OnPropertyChanged();
            }
        }

        private byte _matchHairStyle;
        public byte MatchHairStyle
        {
            get => _matchHairStyle;
            set
            {
                if (_matchHairStyle == value) return;
                _matchHairStyle = value;
                OnPropertyChanged();
            }
        }

        private List<OutfitPartData> _partDataList;
        public List<OutfitPartData> PartDataList
        {
            get => _partDataList;
            set
            {
                // `List<T>` uses reference equality, so only swapping in a different list object
                // raises a notification. Adding or removing items inside the list raises none
                // here.
                if (Equals(_partDataList, value)) return;
                _partDataList = value;
                OnPropertyChanged();
            }
        }
    }
}
