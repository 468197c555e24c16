// Stands in for Extended WPF Toolkit (Xceed.Wpf.Toolkit), namespace Xceed.Wpf.Toolkit.PropertyGrid:
// the property grid control and its items, with only the members the program calls
// (BRADATOPropertyGrid): a plain Control raising PreparePropertyItem for each item it prepares.
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace Xceed.Wpf.Toolkit.PropertyGrid
{
    public delegate void PropertyItemEventHandler(object sender, PropertyItemEventArgs e);

    public class PropertyItemEventArgs : RoutedEventArgs
    {
        public PropertyItemEventArgs(PropertyItemBase propertyItem)
        {
            PropertyItem = propertyItem;
        }

        public PropertyItemBase PropertyItem { get; private set; }
    }

    /// <summary>One row of the grid: its name, its editor and whether it opens in place.</summary>
    public abstract class PropertyItemBase : Control
    {
        public string DisplayName { get; set; }
        public FrameworkElement Editor { get; set; }
        public bool IsExpandable { get; set; }
        public bool IsExpanded { get; set; }
    }

    /// <summary>A row that carries a value.</summary>
    public class CustomPropertyItem : PropertyItemBase
    {
        public object Value { get; set; }
    }

    /// <summary>A row made from a property of the shown object.</summary>
    public class PropertyItem : CustomPropertyItem
    {
        public PropertyDescriptor PropertyDescriptor { get; set; }
        public Type PropertyType { get; set; }
        public object Instance { get; set; }
    }

    public class PropertyGrid : Control
    {
        public bool IsCategorized { get; set; }

        /// <summary>Raised for each item before it is shown, so the owner can adjust it.</summary>
        public event PropertyItemEventHandler PreparePropertyItem;

        protected void OnPreparePropertyItem(PropertyItemBase item)
        {
            PreparePropertyItem?.Invoke(this, new PropertyItemEventArgs(item));
        }
    }
}
