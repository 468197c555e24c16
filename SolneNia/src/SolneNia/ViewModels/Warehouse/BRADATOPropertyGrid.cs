/*
 * Property grid that adjusts each row as it is prepared. Rows are hidden or expanded based on
 * attributes found on either the property's type or its descriptor. Collection properties get a
 * button instead of the usual editor. The button opens a modal list editor, and a new collection
 * it returns is written back when the property is writable. Categories are turned off, so rows
 * appear as one flat list.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.FileDb.Models;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using Xceed.Wpf.Toolkit.PropertyGrid;
using System.Windows.Controls;
using System.Collections.Specialized;
using SolneNia.Resources;

namespace SolneNia.ViewModels.Warehouse {
    public class BRADATOPropertyGrid: PropertyGrid {
        public BRADATOPropertyGrid() : base() {
            PreparePropertyItem += BRADATOPropertyGrid_PreparePropertyItem;
            IsCategorized = false;
        }

        private void BRADATOPropertyGrid_PreparePropertyItem(object sender, PropertyItemEventArgs e) {
            if (e.PropertyItem is not PropertyItem cpi) return;
            // A row is hidden when any BrowsableAttribute with Browsable false is found. The
            // search covers the property type, including inherited attributes, and the
            // descriptor's attributes.
            bool showItem =
                !cpi.PropertyType.GetCustomAttributes(typeof(BrowsableAttribute), true)
                    .Union(cpi.PropertyDescriptor.Attributes.OfType<Object>()).OfType<BrowsableAttribute>()
                    .Any(x => !x.Browsable);
            bool expandable =
                cpi.PropertyType.GetCustomAttributes(typeof(ExpandableObjectAttribute), true)
                    .Union(cpi.PropertyDescriptor.Attributes.OfType<object>()).OfType<ExpandableObjectAttribute>().Any();
            if (showItem == false) {
                cpi.Visibility = System.Windows.Visibility.Collapsed;
            }
            if (expandable) {
                cpi.IsExpandable = true;
            }
            // Any expandable row is opened expanded, whether it was set expandable just above or
            // was already expandable.
            if(cpi.IsExpandable) {
                cpi.IsExpanded = true;
            }
            var prop_type = cpi.PropertyType;
            // Only lists, or types that raise collection change notifications, get the edit
            // button.
            if (typeof(IList).IsAssignableFrom(prop_type) ||
                typeof(INotifyCollectionChanged).IsAssignableFrom(prop_type)) {
                var type = prop_type;
                var gargs = type.GetGenericArguments();
                // Walks up the base types until one has exactly one generic argument, or until a
                // type has no base. Because of this, a non-generic class derived from List<Foo>
                // still yields Foo.
                for (; gargs.Length != 1 && type.BaseType != null; type = type.BaseType, gargs = type.GetGenericArguments()) ;
                if (gargs.Any()) {
                    var item_types = new List<Type>();
                    var item_type = gargs.First();
                    // Value types and strings get no button and keep the grid's own editor.
                    if ((!item_type.IsClass && !item_type.IsInterface) || item_type == typeof(string)) return;
                    // For abstract or interface item types, the editor may create every concrete
                    // type in that type's assembly that implements it. The one exception is when
                    // ExternalResource fits the item type; then only ExternalResource is offered.
                    if (item_type.IsAbstract || item_type.IsInterface) {
                        var derived_types = item_type.Assembly.GetTypes().Where(x => !x.IsAbstract && !x.IsInterface && item_type.IsAssignableFrom(x)).ToArray();
                        if (item_type.IsAssignableFrom(typeof(Data.IO.Core.ExternalResource))) {
                            item_types.Add(typeof(Data.IO.Core.ExternalResource));
                        } else {
                            item_types.AddRange(derived_types);
                        }
                    } else {
                        item_types.Add(item_type);
                    }
                    var centerButtonStyle = new System.Windows.Style(typeof(Button));
                    centerButtonStyle.Setters.Add(new System.Windows.Setter(Control.MarginProperty, new System.Windows.Thickness(8, 8, 8, 8)));
                    var button = new Button {
                        Content = Strings.warehouse_edit_items,
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Right,
                        Style = centerButtonStyle
                    };
                    button.Click += (object o, System.Windows.RoutedEventArgs args) => {
                        // The editor gets the current list, the declared item type, the types it
                        // may create and the object that owns the property.
                        var win = new BRADATOListEditor((IList)((CustomPropertyItem)cpi).Value, item_type, item_types.ToArray(), cpi.Instance) {
                            Title = Strings.warehouse_editing_items + " " + cpi.DisplayName + "..."
                        };
                        win.ShowDialog();
                        // Saving an array, or a list the property did not hold yet, makes a new
                        // one: it is handed back to a property that can take it.
                        if (!ReferenceEquals(win.Final, cpi.Value) && !cpi.PropertyDescriptor.IsReadOnly)
                            cpi.PropertyDescriptor.SetValue(cpi.Instance, cpi.Value = win.Final);
                    };
                    e.PropertyItem.Editor = button;
                }
            }
        }
    }
}
