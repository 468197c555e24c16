/*
 * A resource key made of type, group and instance, with change notification and key equality.
 */
using System.ComponentModel;
using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;

namespace SolneNia.Data.IO.Core
{
	[ExpandableObject]
	public interface IResourceKey : INotifyPropertyChanged
	{
		bool Equals(IResourceKey other);

		uint Type { get; set; }
		uint Group { get; set; }
		ulong Instance { get; set; }
	}
}
