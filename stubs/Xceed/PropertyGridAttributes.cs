// Stands in for Extended WPF Toolkit (Xceed.Wpf.Toolkit), namespace
// Xceed.Wpf.Toolkit.PropertyGrid.Attributes: the attribute the resource classes put on members
// that the property grid opens in place.
using System;

namespace Xceed.Wpf.Toolkit.PropertyGrid.Attributes
{
    /// <summary>Marks a member whose value the property grid shows as a nested, expandable item.</summary>
    public class ExpandableObjectAttribute : Attribute
    {
    }
}
