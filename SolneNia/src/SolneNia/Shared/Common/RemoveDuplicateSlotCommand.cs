/*
 * Removes duplicate decorative slot bones from every rig of the open object. Within a rig, deco
 * slot bones whose absolute transforms print the same text form a group. The bone with the largest
 * container size in each group is kept, and the rest are selected. The rig's delete command is
 * then run, and the total number deleted across all rigs is reported.
 */
using SolneNia.Data.IO.Animation;
using SolneNia.Data.IO.BuyBuild.Slots;
using SolneNia.Resources;
using SolneNia.ViewModels;
using System;
using System.Linq;

namespace SolneNia.Shared.Common
{
    [StudioCheatCode("slots.optimize", Flags = CheatCodeFlags.Package,
       Description = "Finds and removes duplicate decorative slots (same exact position) from a package.",
       MenuDeprecatedMessage = new[] { "Studio", "editor_rig_slots" })]
    public class RemoveDuplicateSlotCommand : StudioPackageCommand
    {
        public override void Run(StudioDocumentModel doc, params string[] args)
        {
            if (doc?.Package == null)
            {
                App.HomeWindow.Alert(Strings.tools_error_must_have_an_open_package, null, null);
                return;
            }
            ObjectCustomContentViewModel vm = doc.StudioViewModel as ObjectCustomContentViewModel;
            if (vm == null)
            {
                return;
            }
            int del = 0;
            foreach (var rig in vm.Rigs)
            {
                // Positions count as equal only when their ToString output matches exactly. In a
                // group of three bones with container sizes 4, 2 and 2, the size-4 bone is kept
                // and the other two are deleted.
                var deleting = rig.Bones.Where(x => DecoBoneSlot.Is(x.Bone))
                    .GroupBy(x => x.Bone.AbsoluteTransform.ToString())
                    .Where(x => x.Count() > 1)
                    .Select(x => x.ToArray())
                    .SelectMany(x => x.OrderByDescending(y => ((ContainerSlot)y.Slot.Slot).ContainerSize).Skip(1)).ToArray();
                del += deleting.Length;
                foreach (var bone in rig.Bones)
                {
                    // The selection is reset to exactly the bones to delete, which also deselects
                    // any bone the user had picked. The delete command runs right after and is
                    // given no argument.
                    bone.IsSelected = Array.IndexOf(deleting, bone) > -1;
                }
                rig.DeleteBoneCommand.Execute(null);
            }
            doc.Window.Alert(string.Format(Strings.tools_slot_optimize_complete, del), null, null);
        }
    }
}
