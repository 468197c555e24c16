/*
 * Pairs a modifier resource key with a float weight, and shows the modifier under a looked-up name
 * or the key's instance as hex.
 */
using SolneNia.Data.IO.Core;
using System;

namespace SolneNia.Data.IO.CAS
{
    public class ModifierData : DataObject
    {
        private ResourceKey _modifierKey;
        private float _modifierValue;

        public ResourceKey ModifierKey
        {
            get => _modifierKey;
            set
            {
                if (object.Equals(_modifierKey, value)) { return; }
                _modifierKey = value;

                // ModifierName is derived from the key, so listeners are told that it changed as
                // well.
                OnPropertyChanged(nameof(ModifierName));
                OnPropertyChanged(nameof(ModifierKey));
            }
        }
      
        public Single ModifierValue
        {
            get => _modifierValue;
            set
            {
                if (_modifierValue == value) { return; }
                _modifierValue = value;

                OnPropertyChanged(nameof(ModifierValue));
            }
        }

        /// <summary>
        /// When the lookup returns null, the instance is shown as 16 uppercase hex digits, so 0x1A
        /// becomes "000000000000001A".
        /// </summary>
        public string ModifierName => CASResourceNameLookup.GetName(ModifierKey) ?? ModifierKey.Instance.ToString("X16");

        public override string ToString() => $"{ModifierValue}: {ModifierName}";
    }
}
