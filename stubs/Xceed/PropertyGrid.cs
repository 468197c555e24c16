// Stands in for Extended WPF Toolkit (Xceed.Wpf.Toolkit), namespace Xceed.Wpf.Toolkit.PropertyGrid:
// the property grid control and its items, with only the members the program uses
// (BRADATOPropertyGrid): a plain control showing one row per public property of its SelectedObject
// (the property's display name and a text box through its type converter, read-only where the
// property is), raising PreparePropertyItem for each row before it is shown and showing the Editor
// the handler sets in place of the text box; an expanded row shows its value's rows under it.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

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
    public abstract class PropertyItemBase : ContentControl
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

    public class PropertyGrid : ContentControl
    {
        public static readonly DependencyProperty SelectedObjectProperty = DependencyProperty.Register(
            nameof(SelectedObject), typeof(object), typeof(PropertyGrid),
            new PropertyMetadata(null, (grid, e) => ((PropertyGrid)grid).Show()));

        public bool IsCategorized { get; set; }

        /// <summary>The object whose properties the grid shows; the rows are made again when it changes.</summary>
        public object SelectedObject
        {
            get => GetValue(SelectedObjectProperty);
            set => SetValue(SelectedObjectProperty, value);
        }

        /// <summary>Raised for each item before it is shown, so the owner can adjust it.</summary>
        public event PropertyItemEventHandler PreparePropertyItem;

        protected void OnPreparePropertyItem(PropertyItemBase item)
        {
            PreparePropertyItem?.Invoke(this, new PropertyItemEventArgs(item));
        }

        private void Show()
        {
            Content = SelectedObject == null ? null : new ScrollViewer { Content = Rows(SelectedObject) };
        }

        /// <summary>
        /// The browsable properties of the instance, one row each: the name in a column as wide as
        /// the widest name, then the editor. A property or type marked ExpandableObject makes an
        /// expandable row, as in the library.
        /// </summary>
        private StackPanel Rows(object instance)
        {
            var rows = new StackPanel();
            Grid.SetIsSharedSizeScope(rows, true);
            foreach (PropertyDescriptor descriptor in TypeDescriptor.GetProperties(instance))
            {
                if (!descriptor.IsBrowsable) continue;
                var item = new PropertyItem
                {
                    Focusable = false,
                    PropertyDescriptor = descriptor,
                    PropertyType = descriptor.PropertyType,
                    Instance = instance,
                    DisplayName = descriptor.DisplayName,
                    Value = ValueOf(descriptor, instance),
                    IsExpandable = descriptor.Attributes[typeof(Attributes.ExpandableObjectAttribute)] != null ||
                        Attribute.IsDefined(descriptor.PropertyType, typeof(Attributes.ExpandableObjectAttribute)),
                };
                OnPreparePropertyItem(item);
                item.Editor ??= TextEditor(item);

                var row = new Grid { Margin = new Thickness(0, 1, 0, 1) };
                row.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto, SharedSizeGroup = "Name" });
                row.ColumnDefinitions.Add(new ColumnDefinition());
                row.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                row.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                var name = new TextBlock { Text = item.DisplayName, Margin = new Thickness(0, 0, 8, 0), VerticalAlignment = VerticalAlignment.Center };
                row.Children.Add(name);
                Grid.SetColumn(item.Editor, 1);
                row.Children.Add(item.Editor);
                if (item.IsExpanded && item.Value != null)
                {
                    var nested = Rows(item.Value);
                    nested.Margin = new Thickness(16, 0, 0, 0);
                    Grid.SetRow(nested, 1);
                    Grid.SetColumnSpan(nested, 2);
                    row.Children.Add(nested);
                }
                item.Content = row;
                rows.Children.Add(item);
            }
            return rows;
        }

        /// <summary>
        /// A getter that throws leaves the row without a value, as the library's binding does.
        /// </summary>
        private static object ValueOf(PropertyDescriptor descriptor, object instance)
        {
            try
            {
                return descriptor.GetValue(instance);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// The default editor: a text box bound to the property, converting through its type
        /// converter; read-only where the property is, or where text does not convert to it.
        /// </summary>
        private static TextBox TextEditor(PropertyItem item)
        {
            var descriptor = item.PropertyDescriptor;
            var converter = descriptor.Converter;
            bool read_only = descriptor.IsReadOnly || !converter.CanConvertFrom(typeof(string));
            var editor = new TextBox { IsReadOnly = read_only };
            editor.SetBinding(TextBox.TextProperty, new Binding(descriptor.Name)
            {
                Source = item.Instance,
                Mode = read_only ? BindingMode.OneWay : BindingMode.TwoWay,
                Converter = new TextConverter(converter),
                ValidatesOnExceptions = true,
            });
            return editor;
        }

        /// <summary>Value to text and back through a property's type converter.</summary>
        private class TextConverter : IValueConverter
        {
            private readonly TypeConverter converter;

            public TextConverter(TypeConverter converter)
            {
                this.converter = converter;
            }

            public object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
                converter.ConvertToString(null, culture, value);

            public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) =>
                converter.ConvertFromString(null, culture, (string)value);
        }
    }
}
