using SolneNia.Shared.Common;
using SolneNia.ViewModels.BuildBuy;
using System;
using System.Runtime.Serialization.Json;

namespace SolneNia.Shared.Common {
    /// <summary>
    /// Toggles texture autoresizing on the open wall pattern and
    /// reports the new state.
    /// </summary>
	public class EnableAutoResizeCommand : StudioPackageCommand {
		public override void Run(StudioDocumentModel doc, params String[] args) {
			// Does nothing unless the open document is a standalone wall pattern editor.
			var x = doc?.StudioViewModel as WallPatternStandalone;
			if (x != null) {
				x.AutoresizeTextures = !x.AutoresizeTextures;
                // Shows the value after toggling, so the alert states the state now in effect.
                doc.Window.Alert(String.Format("Autoresize textures enabled: {0}", x.AutoresizeTextures), null);
			}
		}
	}
}
