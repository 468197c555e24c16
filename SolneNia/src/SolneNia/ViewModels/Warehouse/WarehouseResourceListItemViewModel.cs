  /*
   * Wraps one element of the list editor so it can be shown and selected. When the element raises
   * PropertyChanged, the wrapper re-announces DisplayText so bound text stays current. The handler
   * attached in the constructor is detached in Dispose, which the editor calls when it removes or
   * clears items and when it is disposed itself.
   */
  using System;
  using System.ComponentModel;
  using System.Collections.Generic;
  
  namespace SolneNia.ViewModels.Warehouse;
  
  public class WarehouseResourceListItemViewModel : ViewModelBase, ISelectableItem, IDisposable {
      private readonly WarehouseResourceListEditorViewModel parent;
      private          object                               data;
      private          bool                                 is_selected;
  
      public WarehouseResourceListItemViewModel (object data, WarehouseResourceListEditorViewModel parent) {
          this.data   = data;
          this.parent = parent;
  
          // Only data that implements INotifyPropertyChanged can refresh DisplayText; other data
          // keeps its text until it is rebound.
          if (this.data is INotifyPropertyChanged notify) {
              notify.PropertyChanged += OnItemPropertyChanged;
          }
      }
  
      /// <summary>
      /// Every item returns the same list instance held by the editor, so the actions are shared
      /// and not kept per item.
      /// </summary>
      public List<WarehouseResourceListItemCommand> Actions => parent.Actions;
  
      public string DisplayText => ToString();
  
      public object Data {
          get => data;
          set {
              if (Equals(value, data)) {
                  return;
              }
  
              data      = value;
              IsChanged = true;
              OnPropertyChanged();
          }
      }
  
      public void Dispose () {
          if (data is INotifyPropertyChanged notify) {
              notify.PropertyChanged -= OnItemPropertyChanged;
          }
      }
  
      public bool IsSelected {
          get => is_selected;
          set {
              if (is_selected == value) {
                  return;
              }
  
              if (Equals(value, is_selected)) {
                  return;
              }
  
              is_selected = value;
              IsChanged   = true;
              OnPropertyChanged();
          }
      }
  
      private void OnItemPropertyChanged (object sender, PropertyChangedEventArgs args) {
          OnPropertyChanged(nameof(DisplayText));
      }
  
      public override string ToString () {
          // This text is used both for display and for matching in the editor's FilteredItems.
          return data.ToString();
      }
  }
