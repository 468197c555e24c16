/*
 * A serializable resource with an editable key, a read-only state, a change flag and a KeyChanged
 * event.
 */
using System;
using System.ComponentModel;
using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;

namespace SolneNia.Data.IO.Core
{
	public interface IPackedResource : ISerializable
	{
		[ExpandableObject] IResourceKey Key { get; set; }
		[Browsable(false)] bool ReadOnly { get; }
		[Browsable(false)] bool IsChanged { get; set; }
		event EventHandler<ResourceKeyChangedEventArgs> KeyChanged;
	}
}
