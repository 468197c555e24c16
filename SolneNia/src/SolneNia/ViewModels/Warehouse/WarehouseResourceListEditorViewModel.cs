  /*
   * Edits a working copy of a list in a dialog. Each element of the incoming list is wrapped in a
   * WarehouseResourceListItemViewModel, and elements whose type is not one of the allowed new-item
   * types are first passed to a constructor of the first allowed type. The add, copy, remove and
   * clear commands change only that wrapped collection, while FilteredItems shows it through a
   * text filter. Only SaveCommandExecute writes the items back, either into a new array, a cleared
   * list or a newly created list of the original type, unwrapping ValueItem<T> holders on the way.
   * Window must be set before Save or Cancel runs, and Final is read after Save.
   */
  using System;
  using System.Collections;
  using System.Collections.Concurrent;
  using System.Collections.Generic;
  using System.Collections.ObjectModel;
  using System.Collections.Specialized;
  using System.Linq;
  using System.Reflection;
  using System.Windows.Input;
  using SolneNia.Data.IO.Locale;
  using SolneNia.Data.Util;
  using SolneNia.Shared;
  
  // ReSharper disable UnusedVariable
  // ReSharper disable UnusedParameter.Local
  
  namespace SolneNia.ViewModels.Warehouse;
  
  public class WarehouseResourceListEditorViewModel : ViewModelBase, IDisposable {
      protected ICommand                               add_command;
      protected ICommand                               copy_command;
      protected ICommand                               remove_command;
      protected ICommand                               clear_command;
      protected ICommand                               save_command;
      protected ICommand                               cancel_command;
      protected ObservableCollection<WarehouseResourceListItemViewModel> items;
      protected IEnumerable<Type>                      new_item_types;
      /// <summary>
      /// Holds the caller's list until save. For array types, save replaces it with a new array, so
      /// callers should read Final rather than keep their own reference.
      /// </summary>
      protected IList                                  original_list;
      protected object                                 parent_object;
      protected WarehouseResourceListItemViewModel     selected_item;
      protected Type                                   selected_new_item_type;
  
      /// <summary>
      /// Chooses the save path: array types are rebuilt from scratch, and any other type is cleared
      /// in place or created through its parameterless constructor.
      /// </summary>
      private readonly Type originalListType;
  
      public WarehouseResourceListEditorViewModel (IList list, IEnumerable<Type> newItemTypes, object parent_object, Type originalListType) {
          this.parent_object = parent_object;
          this.originalListType = originalListType;
          original_list      = list;
          new_item_types     = newItemTypes;
          // A null list gives an empty collection. OfType<object> drops null elements, so nulls in
          // the source never get a wrapper and are missing after save.
          items              = new ObservableCollection<WarehouseResourceListItemViewModel>(list?.OfType<object>().Select(x => new WarehouseResourceListItemViewModel(CreateItem(x), this)) ?? []);
          // Adds and removes change what the filter shows, so FilteredItems is re-announced on
          // every collection change.
          items.CollectionChanged += OnCollectionChanged;
          add_command                = new GenericUserCommand(AddCommandExecute);
          remove_command             = new GenericUserCommand(RemoveCommandExecute);
          copy_command               = new GenericUserCommand(CopyCommandExecute);
          clear_command              = new GenericUserCommand(ClearCommandExecute);
          save_command               = new GenericUserCommand(SaveCommandExecute);
          cancel_command             = new GenericUserCommand(CancelCommandExecute);
          // Both selections start at the first entry, or null when the list or the type list is
          // empty.
          SelectedItem           = items.FirstOrDefault();
          selected_new_item_type = new_item_types.FirstOrDefault();
          Actions                = new List<WarehouseResourceListItemCommand>();
      }
  
      public IList Final => original_list;
  
      private List<WarehouseResourceListItemCommand> actions;
  
      public List<WarehouseResourceListItemCommand> Actions {
          get => actions;
          set {
              if (Equals(actions, value)) {
                  return;
              }
  
              actions    = value;
              IsChanged = true;
              OnPropertyChanged();
          }
      }
  
      private string filterText;
  
      public string FilterText {
          get => filterText;
          set {
              if (string.Equals(filterText, value, StringComparison.Ordinal)) {
                  return;
              }
  
              filterText = value;
              IsChanged  = true;
              OnPropertyChanged(nameof(FilteredItems));
              OnPropertyChanged();
          }
      }
  
      public bool HasMultipleTypes => NewItemTypes.Count() > 1;
  
      public WarehouseResourceListItemViewModel SelectedItem {
          get => selected_item;
          set {
              if (Equals(value, selected_item)) {
                  return;
              }
  
              selected_item = value;
              IsChanged     = true;
              OnPropertyChanged();
          }
      }
  
      public ICommand ClearCommand => clear_command;
  
      public Type SelectedNewItemType {
          get => selected_new_item_type;
          set {
              if (Equals(value, selected_new_item_type)) {
                  return;
              }
  
              selected_new_item_type = value;
              IsChanged              = true;
              OnPropertyChanged();
          }
      }
  
      public ICommand SaveCommand => save_command;
  
      public ICommand CancelCommand => cancel_command;
  
      public IEnumerable<WarehouseResourceListItemViewModel> SelectedItems => items.Where(x => x.IsSelected);
  
      public ICommand AddCommand => add_command;
  
      public ICommand CopyCommand => copy_command;
  
      public ICommand RemoveCommand => remove_command;
  
      public IEnumerable<Type> NewItemTypes {
          get => new_item_types;
          set {
              // IsChanged and the HasMultipleTypes notification are raised even when the same
              // sequence is assigned again.
              if (!Equals(value, new_item_types)) {
                  new_item_types = value;
                  OnPropertyChanged();
              }
  
              IsChanged = true;
              OnPropertyChanged(nameof(HasMultipleTypes));
          }
      }
  
      public ObservableCollection<WarehouseResourceListItemViewModel> Items {
          get => items;
          set {
              if (Equals(value, items)) {
                  return;
              }
  
              items     = value;
              IsChanged = true;
              OnPropertyChanged(nameof(SelectedItems));
              OnPropertyChanged(nameof(FilteredItems));
              OnPropertyChanged();
          }
      }
  
      /// <summary>
      /// The match is a case-insensitive substring of the item's ToString, and a blank filter shows
      /// every item; filter "ab" matches "xABy". It is re-evaluated on each enumeration.
      /// </summary>
      public IEnumerable<WarehouseResourceListItemViewModel> FilteredItems => Items.Where(x => string.IsNullOrWhiteSpace(FilterText) || x.ToString().Contains(FilterText, StringComparison.InvariantCultureIgnoreCase));
  
      public virtual bool CanCopy => true;
  
      public virtual bool CanDelete => true;
  
      public virtual bool CanAdd => true;
  
      public virtual bool CanClear => true;
  
      private IWindow window;
  
      public IWindow Window {
          get => window;
          set {
              if (Equals(window, value)) {
                  return;
              }
  
              window    = value;
              IsChanged = true;
              OnPropertyChanged();
          }
      }
  
      public void Dispose () {
          if (items != null) {
              // A snapshot is used so disposal can't disturb the collection; each item detaches
              // its handler from its data.
              foreach (var item in items.ToArray()) {
                  item.Dispose();
              }
          }
      }
  
      private void OnCollectionChanged (object sender, NotifyCollectionChangedEventArgs e) {
          OnPropertyChanged(nameof(FilteredItems));
      }
  
      private object CreateItem (object x) {
          // The match is on the exact runtime type, so a subclass of a listed type is also passed
          // through Activator to a constructor of the first listed type that takes the element.
          return new_item_types.Contains(x.GetType()) ? x : Activator.CreateInstance(new_item_types.First(), x);
      }
  
      protected virtual void AddCommandExecute () {
          var parameters = new List<object>();
          // A parameterless constructor is preferred; otherwise it looks for one taking the exact
          // runtime type of parent_object and passes the parent in.
          var ctor       = selected_new_item_type.GetConstructor(Type.EmptyTypes);
  
          if (ctor == null) {
              ctor = selected_new_item_type.GetConstructor([parent_object.GetType()]);
  
              if (ctor != null) {
                  parameters.Add(parent_object);
              }
          }
  
          var obj = ctor.Invoke(parameters.ToArray());
  
          if (obj is StringTable.Entry sEntry) {
              // New string entries get a key hashed from the current tick values, so repeated adds
              // do not get the same key.
              sEntry.Key = FNV.Hash32($"NEW_STRING_{DateTime.Now.Ticks}_{Environment.TickCount}");
          }
  
          items.Add(new WarehouseResourceListItemViewModel(obj, this));
          // Moves the selection to the item that was just appended.
          SelectedItem = Items.LastOrDefault();
      }
  
      protected virtual void RemoveCommandExecute () {
          // SelectedItems is a live query over items, so it is copied before any removal. Each
          // item is disposed before removal to unhook its data.
          foreach (var item in SelectedItems.ToArray()) {
              item.Dispose();
              items.Remove(item);
          }
  
          SelectedItem = Items.FirstOrDefault();
      }
  
      protected virtual void CancelCommandExecute () {
          // Only the wrapped items were edited, so closing here leaves original_list exactly as it
          // was passed in.
          Window.Close();
      }
  
      protected virtual void SaveCommandExecute () {
          if (originalListType.IsArray) {
              // A null array with no items stays null. Otherwise, for example, an int[] edited
              // down to 3 items becomes a new int[3], and each ValueItem<int> is unwrapped through
              // its Value property.
              if (original_list != null || items.Count != 0) {
                  var elementType = originalListType.GetElementType();
                  var valueType   = typeof(ValueItem<>).MakeGenericType(elementType);
                  var valueGetter = valueType.GetProperty("Value");
                  original_list = Array.CreateInstance(elementType, items.Count);
                  for (var i = 0; i < items.Count; i++) {
                      var value = items[i].Data;
                      if (value != null && value.GetType() == valueType) {
                          value = valueGetter.GetValue(value);
                      }
  
                      original_list[i] = value;
                  }
              }
          } else if (items.Count > 0 || original_list != null) {
              if (original_list == null) {
                  original_list = (IList)Activator.CreateInstance(originalListType);
              } else {
                  original_list.Clear();
              }
  
              var genericTypes = originalListType.GetGenericArguments();
              // Only lists with one generic argument that is a value type or string are unwrapped.
              // For any other list valueType is null, the type check fails, and items are added as
              // they are.
              var valueType    = genericTypes.Length == 1 && (genericTypes[0].IsValueType || genericTypes[0] == typeof(string)) ? typeof(ValueItem<>).MakeGenericType(genericTypes) : null;
              var valueGetter  = valueType?.GetProperty("Value");
  
              foreach (var item in items) {
                  var value = item.Data;
                  if (value != null && value.GetType() == valueType) {
                      value = valueGetter.GetValue(value);
                  }
  
                  original_list.Add(value);
              }
          }
  
          // The window closes only after the list has been written.
          Window.Close();
      }
  
      protected virtual void ClearCommandExecute () {
          // Only the items that pass the filter are removed. With filter "a" and items "a1" and
          // "b1", only "a1" goes, and resetting the filter then shows "b1" again.
          foreach (var item in FilteredItems.ToArray()) {
              item.Dispose();
              items.Remove(item);
          }
  
          FilterText = string.Empty;
      }
  
      protected virtual void CopyCommandExecute () {
          foreach (var item in SelectedItems.ToArray()) {
              // Copies are appended at the end in selection order, and the selection then moves to
              // the last copy.
              var obj = item.Data.Copy();
              items.Add(new WarehouseResourceListItemViewModel(obj, this));
          }
  
          SelectedItem = Items.LastOrDefault();
      }
  }
