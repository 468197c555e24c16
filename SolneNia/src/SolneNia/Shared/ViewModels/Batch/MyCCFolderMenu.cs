/*
 * Builds a menu holding a single "BatchEdit" submenu, which wraps two batch resource editors, each
 * in its own BatchFixMenuItemViewModel entry.
 */
using System.Linq;
using SolneNia.Core;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Tags;
using SolneNia.UI.Cheats.Batch;
using SolneNia.ViewModels;

namespace SolneNia.Shared.ViewModels.Batch;

public class MyCCFolderMenu : MenuItemViewModel
{
    public MyCCFolderMenu()
    {
        Submenu.Add(new MenuItemViewModel(new BatchResourceEditor[]{new ChangeCASDisplayIndex(), new ChangeCASDisplayIndexAlphabetical()}.Select((BatchResourceEditor x) => new BatchFixMenuItemViewModel(x)))
        {
            Text = "BatchEdit"
        });
    }
}
