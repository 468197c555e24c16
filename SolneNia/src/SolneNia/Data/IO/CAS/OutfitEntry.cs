/*
 * Groups outfits under one outfit category as a bindable model, starting with an empty list. Its
 * text form is the category name.
 */
using EA.Draneto.CAS;
using SolneNia.Data.IO.Core;
using System.Collections.Generic;
using System.ComponentModel;

namespace SolneNia.Data.IO.CAS
{
    public class OutfitEntry : DataObject
    {
        public OutfitEntry()
        {
            Outfits = new List<OutfitData>();
        }

        private OutfitCategory _category;
        public OutfitCategory Category
        {
            get => _category;
            set
            {
                if (_category == value) return;
                _category = value;
                OnPropertyChanged();
            }
        }

        private List<OutfitData> _outfits;
        public List<OutfitData> Outfits
        {
            get => _outfits;
            set
            {
                if (Equals(_outfits, value)) return;
                _outfits = value;
                OnPropertyChanged();
            }
        }

        private float _u;
        public float U
        {
            get => _u;
            set
            {
                // Float `==` is false for NaN against NaN, so assigning NaN again still counts as
                // a change and raises another notification.
                if (_u == value) return;
                _u = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Shows only the category, which makes lists of entries read by category.
        /// </summary>
        public override string ToString()
        {
            return Category.ToString();
        }
    }
}
