/*
 * Shows the mod updater window, then attaches a new view model bound to it as its data context,
 * and only after that calls the model's Init.
 */
using SolneNia.Shared;
using SolneNia.Shared.Common;
using SolneNia.Shared.ViewModels.Tools;
using SolneNia.UI.Tools;
using System;

namespace SolneNia.CheatCodes {
    public class ModUpdaterToolCommand : StudioPackageCommand {
        public override async void Run(StudioDocumentModel d, params String[] args) {
            var wnd = new ModUpdaterWindow();
            var vm = new ModUpdaterViewModel(wnd);
            wnd.Show();
            wnd.DataContext = vm;
            vm.Init();
        }
    }
}
