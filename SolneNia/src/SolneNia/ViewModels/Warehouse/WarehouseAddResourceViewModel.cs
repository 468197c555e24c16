/*
 * Backs a dialog that adds a new resource to a package. It holds the chosen type, group and
 * instance as change-notifying properties, and Validate rejects a key that the package already
 * contains. The list of types is sorted by localized name. When the dialog is constructed with a
 * nonzero type, that type is preselected and ReadOnlyType is set.
 */
using System;
using System.Linq;
using System.Collections.Generic;

namespace SolneNia.ViewModels.Warehouse
{
    public class WarehouseAddResourceViewModel : ViewModelBase
    {
        /// <summary>
        /// The package is read only by Validate, which checks it for a duplicate key.
        /// </summary>
        private readonly WarehousePackageViewModel package;
        public WarehouseAddResourceViewModel(WarehousePackageViewModel package, uint type = 0, uint group = 0, ulong instance = 0)
        {
            this.package = package;
            Type = type;
            Group = group;
            Instance = instance;
            ReadOnlyType = type != 0;

            Types = WarehouseResourceClassMap.Instance.PublicTypes.OrderBy(x => x.LocalizedName);
            // The first sorted type is the default. A nonzero type then replaces it with the
            // matching entry, and if no public type has that id, SelectedType becomes null and
            // Validate returns false.
            SelectedType = Types.FirstOrDefault();

            if (type > 0)
                SelectedType = Types.FirstOrDefault(x => x.TypeId == type);
        }

        private WarehouseTypeViewModel _selectedType;
        public WarehouseTypeViewModel SelectedType
        {
            get { return _selectedType; }
            set
            {
                // Every setter in this class works the same way. An equal value is ignored;
                // otherwise the field is stored, IsChanged is set and PropertyChanged is raised
                // with the property's name.
                if (Equals(_selectedType, value))
                    return;

                _selectedType = value;
                IsChanged = true;
                OnPropertyChanged("SelectedType");
            }
        }

        private IEnumerable<WarehouseTypeViewModel> _types;
        public IEnumerable<WarehouseTypeViewModel> Types
        {
            get { return _types; }
            set
            {
                if (Equals(_types, value))
                    return;

                _types = value;
                IsChanged = true;
                OnPropertyChanged("Types");
            }
        }

        private uint _type;
        public uint Type
        {
            get { return _type; }
            set
            {
                if (_type == value)
                    return;

                _type = value;
                IsChanged = true;
                OnPropertyChanged("Type");
            }
        }

        private uint _group;
        public uint Group
        {
            get { return _group; }
            set
            {
                if (_group == value)
                    return;

                _group = value;
                IsChanged = true;
                OnPropertyChanged("Group");
            }
        }

        private ulong _instance;
        public ulong Instance
        {
            get { return _instance; }
            set
            {
                if (_instance == value)
                    return;

                _instance = value;
                IsChanged = true;
                OnPropertyChanged("Instance");
            }
        }

        private bool _readOnlyType;
        public bool ReadOnlyType
        {
            get { return _readOnlyType; }
            set
            {
                if (_readOnlyType == value)
                    return;

                _readOnlyType = value;
                IsChanged = true;
                OnPropertyChanged("ReadOnlyType");
            }
        }

        /// <summary>
        /// Returns true only when no resource in the package already has this type, group and
        /// instance. The type comes from SelectedType, not the Type property, so false while no
        /// type is chosen.
        /// </summary>
        public bool Validate()
        {
            if (SelectedType == null)
                return false;

            bool unique = true;

            // This is a linear scan over every resource in the package, and it stops at the first
            // key that matches on all three parts.
            var res_keys = package.Resources.Select(x => x.Key);
            foreach (var key in res_keys)
            {
                if (key.Type == SelectedType.TypeId && key.Group == Group && key.Instance == Instance)
                {
                    unique = false;
                    break;
                }
            }

            return unique;
        }
    }
}
