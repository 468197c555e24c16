// Stands in for Extended WPF Toolkit (Xceed.Wpf.Toolkit), namespace
// Xceed.Wpf.Toolkit.PropertyGrid.Attributes: the attribute that orders a class's category in the
// property grid.
using System;

namespace Xceed.Wpf.Toolkit.PropertyGrid.Attributes
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class CategoryOrderAttribute : Attribute
    {
        public CategoryOrderAttribute(string name, int order)
        {
            Name = name;
            Order = order;
        }

        public string Name { get; }

        public int Order { get; }
    }
}
