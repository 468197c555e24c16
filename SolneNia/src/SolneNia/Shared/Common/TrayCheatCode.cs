/*
 * Running the "tray" cheat code opens the home window's tray manager, ignoring the document and
 * any arguments.
 */
namespace SolneNia.Shared.Common;

[StudioCheatCode("tray", Description = "Shows all items in the tray folder and has an option to export a saved sim as a .SimInfo resource.", MenuDeprecatedMessage = new string[] { "menu_content_management", "tools_tray" })]
internal class TrayCheatCode : StudioPackageCommand
{
    public override void Run(StudioDocumentModel d, params string[] args)
    {
        App.HomeWindow.ShowTrayManager();
    }
}
