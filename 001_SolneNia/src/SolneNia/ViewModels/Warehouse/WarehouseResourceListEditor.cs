/*
 * Holds an editable working copy of a list for a window: the constructor wraps each element of the
 * given list in an item view model, and the add, copy, remove and clear commands change only that
 * wrapped collection. Save clears the caller's list and refills it with the items' data in display
 * order, then closes the window; cancel closes it and leaves the list as it was. Remove and copy
 * act on every item whose IsSelected is true, not on SelectedItem. Each item keeps a reference to
 * the editor, so all items share the editor's Actions list.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.ComponentModel;
using System.Reflection;
using SolneNia.Core;
using System.Windows.Input;
using System.Windows;

namespace SolneNia.ViewModels.Warehouse
{
    public class WarehouseResourceListEditorViewModel<T> : ViewModelBase
    {
        /// <summary>
        /// The caller's list; only SaveCommandExecute writes to it, so edits made before cancelling
        /// never reach it.
        /// </summary>
        protected IList<T> original_list;
        protected ObservableCollection<WarehouseResourceListItemViewModel<T>> items;
        protected WarehouseResourceListItemViewModel<T> selected_item;
        protected IEnumerable<Type> new_item_types;
        protected Type selected_new_item_type;
        protected ICommand add_command;
        protected ICommand copy_command;
        protected ICommand remove_command;
        protected ICommand clear_command;
        protected ICommand save_command;
        protected ICommand cancel_command;
        /// <summary>
        /// Set to an empty list at the end of the constructor; every item returns this same
        /// instance from its own Actions property, so an entry added here shows up on all rows.
        /// </summary>
        private List<WarehouseResourceListItemCommand<T>> _actions;

        public List<WarehouseResourceListItemCommand<T>> Actions
        {
            get { return _actions; }
            set { _actions = value; }
        }

        protected Window parent;
        protected object parent_object;

        public WarehouseResourceListEditorViewModel(Window parent, IList<T> list, IEnumerable<Type> newItemTypes, object parent_object)
        {
            this.parent = parent;
            this.parent_object = parent_object;
            original_list = list;
            // Items keep the order of the source list; an empty list gives an empty collection,
            // and a null list or null newItemTypes makes the LINQ calls throw
            // ArgumentNullException.
            items = new ObservableCollection<WarehouseResourceListItemViewModel<T>>(list.Select(x => new WarehouseResourceListItemViewModel<T>(x, this)));
            new_item_types = newItemTypes;
            add_command = new GenericUserCommand(AddCommandExecute);
            remove_command = new GenericUserCommand(RemoveCommandExecute);
            copy_command = new GenericUserCommand(CopyCommandExecute);
            clear_command = new GenericUserCommand(ClearCommandExecute);
            save_command = new GenericUserCommand(SaveCommandExecute);
            cancel_command = new GenericUserCommand(CancelCommandExecute);
            // Both selections become null when their source is empty.
            SelectedItem = items.FirstOrDefault();
            selected_new_item_type = new_item_types.FirstOrDefault();

            this.Actions = new List<WarehouseResourceListItemCommand<T>>();
        }

        /// <summary>
        /// Looks for a public parameterless constructor first and only then for one taking
        /// parent_object's runtime type, so the selected type must offer one of the two and must
        /// produce a T for the cast below.
        /// </summary>
        protected virtual void AddCommandExecute()
        {
            // Overriding this method will allow you to pass different parameters on creating the typr instance.
            List<object> parameters = new List<object>();
            var type_made = selected_new_item_type.GetConstructor(new Type[] { });

            if (type_made == null)
            {
                type_made = selected_new_item_type.GetConstructor(new Type[] { parent_object.GetType() });
                if (type_made != null)
                {
                    parameters.Add(parent_object);
                }
            }
            items.Add(new WarehouseResourceListItemViewModel<T>((T)type_made.Invoke(parameters.ToArray()), this));
            // Selected item changed event should be thrown to update list items info uppon adding new item.
            SelectedItem = Items.LastOrDefault();
        }

        /// <summary>
        /// ToArray takes a snapshot because SelectedItems is a lazy query over items, and removing
        /// from items while enumerating that query would throw; afterwards the selection moves to
        /// the first remaining item, or null if none remain.
        /// </summary>
        protected virtual void RemoveCommandExecute()
        {
            var items_to_remove = SelectedItems.ToArray();
            foreach (var item in items_to_remove)
            {
                items.Remove(item);
            }
            SelectedItem = items.FirstOrDefault();
        }

        protected virtual void CancelCommandExecute()
        {
            parent.Close();
        }

        protected virtual void SaveCommandExecute()
        {
            // The caller's list instance is kept and refilled rather than replaced, so anyone
            // holding a reference to it sees the edited contents.
            original_list.Clear();

            foreach (var item in items)
            {
                original_list.Add(item.Data);
            }
            parent.Close();
        }

        protected virtual void ClearCommandExecute()
        {
            items.Clear();
        }

        protected virtual void CopyCommandExecute()
        {
            // Snapshot for the same reason as in RemoveCommandExecute, since copies are appended
            // to items during the loop; for A, B (selected), C (selected) the result is A, B, C,
            // B', C' with C' as SelectedItem, and the new copies start with IsSelected false.
            var items_to_copy = SelectedItems.ToArray();

            foreach (var item in items_to_copy)
            {
                var item_copy = item.Data.Copy<T>();
                items.Add(new WarehouseResourceListItemViewModel<T>(item_copy, this));
            }
            SelectedItem = Items.LastOrDefault();
        }

        /// <summary>
        /// Enumerates NewItemTypes on each read; true only for two or more types.
        /// </summary>
        public bool HasMultipleTypes
        {
            get
            {
                return NewItemTypes.Count() > 1;
            }
        }

        public WarehouseResourceListItemViewModel<T> SelectedItem
        {
            get { return selected_item; }
            set
            {
                // The equality check stops PropertyChanged from being raised when the same item is
                // assigned again.
                if (Equals(value, selected_item)) return;
                selected_item = value;
                OnPropertyChanged("SelectedItem");
            }
        }

        public ICommand ClearCommand
        {
            get
            {
                return clear_command;
            }
        }

        public Type SelectedNewItemType
        {
            get { return selected_new_item_type; }
            set
            {
                if (Equals(value, selected_new_item_type)) return;
                selected_new_item_type = value;
                OnPropertyChanged("SelectedNewItemType");
            }
        }

        public ICommand SaveCommand
        {
            get
            {
                return save_command;
            }
        }

        public ICommand CancelCommand
        {
            get
            {
                return cancel_command;
            }
        }

        /// <summary>
        /// Evaluated again on every enumeration, so it always reflects the current IsSelected
        /// flags.
        /// </summary>
        public IEnumerable<WarehouseResourceListItemViewModel<T>> SelectedItems
        {
            get
            {
                return items.Where(x => x.IsSelected);
            }
        }

        public ICommand AddCommand
        {
            get
            {
                return add_command;
            }
        }

        public ICommand CopyCommand
        {
            get
            {
                return copy_command;
            }
        }

        public ICommand RemoveCommand
        {
            get
            {
                return remove_command;
            }
        }

        public IEnumerable<Type> NewItemTypes
        {
            get { return new_item_types; }
            set
            {
                if (Equals(value, new_item_types)) return;
                new_item_types = value;
                OnPropertyChanged("NewItemTypes");
            }
        }

        /// <summary>
        /// Assigning a new collection changes what later commands and Save work on.
        /// </summary>
        public ObservableCollection<WarehouseResourceListItemViewModel<T>> Items
        {
            get { return items; }
            set
            {
                if (Equals(value, items)) return;
                items = value;
                OnPropertyChanged("Items");
            }
        }

        /// <summary>
        /// These four flags return true in this class and are virtual so derived editors can
        /// override them.
        /// </summary>
        public virtual bool CanCopy
        {
            get
            {
                return true;
            }
        }

        public virtual bool CanDelete
        {
            get
            {
                return true;
            }
        }

        public virtual bool CanAdd
        {
            get
            {
                return true;
            }
        }

        public virtual bool CanClear
        {
            get
            {
                return true;
            }
        }
    }

    /// <summary>
    /// Pairs a caption with an ICommand for the editor's shared Actions list and keeps the owning
    /// editor in a protected field.
    /// </summary>
    public class WarehouseResourceListItemCommand<T> : ViewModelBase
    {
        private string _commandText;
        private ICommand _command;

        public string CommandText
        {
            get { return _commandText; }
            set { _commandText = value; }
        }

        public ICommand Command
        {
            get { return _command; }
            set { _command = value; }
        }

        protected WarehouseResourceListEditorViewModel<T> parent;

        public WarehouseResourceListItemCommand(WarehouseResourceListEditorViewModel<T> parent)
        {
            this.parent = parent;
        }
    }

    public class WarehouseResourceListItemViewModel<T> : ViewModelBase, ISelectableItem
    {
        private bool is_selected;
        private T data;
        private WarehouseResourceListEditorViewModel<T> parent;
        public List<WarehouseResourceListItemCommand<T>> Actions
        {
            get
            {
                return parent.Actions;
            }
        }
        public WarehouseResourceListItemViewModel(T data, WarehouseResourceListEditorViewModel<T> parent)
        {
            this.data = data;
            this.parent = parent;

            // Any property change on the data, whatever its name, raises DisplayText; the handler
            // is attached only to the data passed to the constructor, and assigning Data later
            // does not move it.
            if (this.data is INotifyPropertyChanged)
            {
                (this.data as INotifyPropertyChanged).PropertyChanged += new PropertyChangedEventHandler(
                    (object sender, PropertyChangedEventArgs args) =>
                    {
                        OnPropertyChanged("DisplayText");
                    });
            }
        }

        /// <summary>
        /// Delegates to the wrapped data, which must therefore not be null.
        /// </summary>
        public override string ToString()
        {
            return data.ToString();
        }

        public string DisplayText
        {
            get
            {
                return ToString();
            }
        }

        public T Data
        {
            get { return data; }
            set
            {
                if (Equals(value, data)) return;
                data = value;
                OnPropertyChanged("Data");
            }
        }

        public bool IsSelected
        {
            get { return is_selected; }
            set
            {
                if (value.Equals(is_selected)) return;
                is_selected = value;
                OnPropertyChanged("IsSelected");
            }
        }
    }
}
