/*
 * Lets a resource expose its renderable meshes, which are kept out of JSON and property grids.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Newtonsoft.Json;

namespace SolneNia.Data.IO.Core.Geometry
{
	public interface IMesh
	{
		[Browsable(false), JsonIgnore] IEnumerable<MeshData> RenderableMeshes { get; }
	}
}
