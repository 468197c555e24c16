/*
 * Reassigns base-game resources in an open catalog package to a pack the user picks. Run checks
 * that a package is open and its view model is CatalogSims4CustomContent. It then gathers the
 * swatch resources that implement IPackID, and asks the window for a new pack ID only if at least
 * one of them is still BaseGame. The chosen ID reaches SetPackID through a callback. SetPackID
 * asks for confirmation, writes the ID into each BaseGame CAS part or buy/build swatch, and
 * reports how many it changed.
 */
using System.Collections.Generic;
using System.Linq;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.CAS;
using SolneNia.Shared.Common;
using SolneNia.ViewModels.Generic;

namespace SolneNia.Tools.Commands
{
    public class AddPackIDCommand : StudioPackageCommand
    {
        public override void Run(StudioDocumentModel doc, params string[] args)
        {
            if (doc?.Package == null)
            {
                App.HomeWindow.Alert(Resources.Strings.tools_error_must_have_an_open_package);
                return;
            }
            
            if (doc.StudioViewModel is not CatalogSims4CustomContent vm)
            {
                doc.Window.Alert(Resources.Strings.tools_add_pack_id_error_no_pack_id_resources_found);
                return;
            }

            var pack_resources = vm.Swatches
                .Select(x => x.SwatchResource)
                .OfType<IPackID>()
                .ToArray();

            // If no resource is BaseGame there is nothing to reassign, so the pack picker is
            // skipped and an alert is shown instead.
            if (pack_resources.Any(x => x.PackID == PackID.BaseGame))
            {
                doc.Window.GetPackID(new_pack_id => SetPackID(doc, new_pack_id, pack_resources));
            }
            else
            {
                doc.Window.Alert(Resources.Strings.tools_add_pack_id_error_no_base_game_resources_found);
            }
        }

        public static void SetPackID(StudioDocumentModel doc, PackID new_pack_id, IEnumerable<IPackID> pack_resources)
        {
            int pack_resource_set_count = 0;

            // Declining the confirmation leaves every resource unchanged.
            if (!doc.Window.Confirm(string.Format(Resources.Strings.tools_add_pack_id_confirm_mesage, new_pack_id)))
            {
                return;
            }

            foreach (var pack_resource in pack_resources)
            {
                // Resources already tagged with a non-base pack are left as they are.
                if (pack_resource.PackID == PackID.BaseGame)
                {
                    if (pack_resource is CASPartResource cas)
                    {
                        cas.PackIDInternal = (short)new_pack_id;
                        pack_resource_set_count++;
                    }

                    if (pack_resource is BuyBuildSwatchResource swatch)
                    {
                        // Buy/build swatches keep the pack ID in their Common block rather than on
                        // the resource itself.
                        swatch.Common.PackIDInternal = (short)new_pack_id;
                        pack_resource_set_count++;
                    }
                }
            }

            // A count of zero, for example when the BaseGame resources are neither CAS parts nor
            // swatches, ends without any message; one change uses the singular text and two or
            // more use the plural text with the count.
            if (pack_resource_set_count > 0)
            {
                string message = pack_resource_set_count > 1
                    ? string.Format(Resources.Strings.tools_add_pack_complete_plural, new_pack_id, pack_resource_set_count)
                    : string.Format(Resources.Strings.tools_add_pack_complete_singular, new_pack_id);

                doc.Window.Alert(message);
            }
        }
    }
}
