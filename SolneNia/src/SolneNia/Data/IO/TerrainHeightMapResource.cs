/*
 * Subclasses BasicResource, adding only a static Type identifier; construction defers to the base
 * constructor.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using SolneNia.Core;
using SolneNia.Data.IO.Core;
using SolneNia.UI;

namespace SolneNia.Data.IO {
	public class TerrainHeightMapResource : BasicResource {
		public TerrainHeightMapResource()
			: base() {
		}

		/// <summary>
		/// The new modifier hides the base Type, so TerrainHeightMapResource.Type reads this value.
		/// </summary>
		public static new uint Type = 0x2AD195F2;
	}
}
