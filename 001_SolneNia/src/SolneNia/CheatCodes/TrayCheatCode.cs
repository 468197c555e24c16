using System.Windows;

using SolneNia.UI.Tools;
using SolneNia.Controls;
using SolneNia.Shared;
using SolneNia.Shared.Browser;
using SolneNia.Shared.Common;
using SolneNia.Shared.Theme;
using SolneNia.Shared.Theme.Tools;

namespace SolneNia.CheatCodes
{
	/// <summary>
    /// Show all items in the tray folder. Export saved sim as .SimInfo.
	/// </summary>
	[StudioCheatCode("tray",
		Description = "Shows all items in the tray folder and has an option to export a saved sim as a .SimInfo resource."
		)]
	class TrayCheatCode : StudioPackageCommand {
		/// <summary>
		/// Opens a new, non-modal manager window on each run; the document and arguments are not
		/// used.
		/// </summary>
		public override void Run(StudioDocumentModel d, params string[] args) {
			TrayManager tm = new TrayManager();
			tm.Show();
		}
	}
}
