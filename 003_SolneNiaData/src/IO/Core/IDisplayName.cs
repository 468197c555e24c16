/*
 * Declares a read-only display name, kept out of JSON and property grids.
 */
using Newtonsoft.Json;
using System.ComponentModel;

namespace SolneNia.Data.IO.Core
{
	public interface IDisplayName
	{
		[JsonIgnore, Browsable(false)]
		string DisplayName { get; }
	}
}
