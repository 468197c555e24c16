/*
 * Extends a packed resource with swatch colours, prototype and thumbnail instances, and a sort
 * field that the property grid can edit.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Media;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.CAS;

namespace SolneNia.Data.IO.BuyBuild
{
	public interface ISwatchResource : IPackedResource
	{
		List<Color> SwatchColors { get; set; }
		ulong PrototypeId { get; set; }
		[Browsable(false)] ulong VariantThumbnailInstance { get; set; }
		ulong ThumbnailInstance { get; }
		/// <summary>
		/// A catalog resource stores this as a ushort, so set values outside 0 to 65535 are
		/// truncated.
		/// </summary>
		int SortField { get; set; }
	}
}
