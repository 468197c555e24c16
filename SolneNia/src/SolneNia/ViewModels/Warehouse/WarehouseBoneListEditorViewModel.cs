/*
 * Adds bone-specific behaviour to the generic list editor. A Transform action and Shift+Copy both
 * open the transform dialog. In "Offset" mode the entered X/Y/Z are added to positions, with blank
 * fields counted as 0. In "Move" mode only the filled fields are set. Copying a decoration-slot
 * bone gives the clone the next number after the highest one among slots of the same size. Saving
 * moves all decoration-slot bones to the end, sorted by size and then number, before the base save
 * runs.
 */
using SolneNia.Data.IO.Animation;
using SolneNia.Util;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SolneNia.ViewModels.Warehouse
{
    public class WarehouseBoneListEditorViewModel : WarehouseResourceListEditorViewModel
    {
        public WarehouseBoneListEditorViewModel(IList<Bone> list, IEnumerable<Type> newItemTypes, object parent_object, Type originalListType)
            : base((System.Collections.IList)list, newItemTypes, parent_object, originalListType)
        {
            // The Transform command can run only while at least one item is selected.
            Actions.AddRange(new List<WarehouseResourceListItemCommand>()
            {
                new WarehouseResourceListItemCommand(this)
                {Command = new GenericUserCommand(()=> SelectedItems.Any(), ()=>
                {
                    var decoController = Window.ShowTransformDialog();
                    // DialogResult is a nullable bool, so only an explicit true applies the
                    // transform; cancelling or closing the dialog leaves the bones untouched.
                    if (decoController.Window.DialogResult == true)
                    {
                        switch (decoController.Mode)
                        {
                            case "Offset":
                            {
                                // Example: PosX 1, PosY blank and PosZ -2 add (1, 0, -2) to every
                                // selected bone.
                                var diff = new System.Numerics.Vector3
                                {
                                    X = decoController.PosX ?? 0,
                                    Y = decoController.PosY ?? 0,
                                    Z = decoController.PosZ ?? 0
                                };

                                // OfType<Bone> skips any selected item whose Data is not a Bone.
                                var bones = SelectedItems.Select(x => x.Data).OfType<Bone>();
                                foreach (var b in bones)
                                {
                                    b.Position += diff;
                                }
                            }
                                break;
                            case "Move":
                            {
                                var bones = SelectedItems.Select(x => x.Data).OfType<Bone>();
                                foreach (var b in bones)
                                {
                                    // Setting each axis separately lets a blank field keep that
                                    // axis's current value.
                                    if (decoController.PosX != null)
                                        b.PositionX = decoController.PosX.GetValueOrDefault();
                                    if (decoController.PosY != null)
                                        b.PositionY = decoController.PosY.GetValueOrDefault();
                                    if (decoController.PosZ != null)
                                        b.PositionZ = decoController.PosZ.GetValueOrDefault();
                                }
                            }
                                break;
                        }
                    }

                }), CommandText = "Transform" }
        });
        }

        protected override void CopyCommandExecute()
        {
            bool doTransform = false;
            ITransformDialog decoController = null;
            // Holding Shift shows the dialog first, and cancelling it aborts the whole copy, so no
            // clones are made.
            if (Window.Keyboard.IsShiftPressed)
            {
                decoController = Window.ShowTransformDialog();
                if (decoController.Window.DialogResult == true)
                {
                    doTransform = true;
                }
                else
                {
                    return;
                }
            }

            // The selection is copied to an array before clones are added to items.
            var toadd = SelectedItems.ToArray();

            foreach (var vm in toadd)
            {

               var bone = (Bone)vm.Data;
               // Only the clone is edited; the source bone keeps its position and slot number.
               var newbone = (Bone)bone.Clone();

                if (DecoBoneSlot.Is(bone))
                {
                    DecoBoneSlot bt = new DecoBoneSlot(newbone);
                    // The maximum is taken over every decoration slot of the same size that is
                    // already in items. Slots numbered 0, 1 and 3 give the clone number 4. Clones
                    // added earlier in this loop count as well, so copying two slots of one size
                    // gives them consecutive numbers.
                    var newone = (items.Where(x=>DecoBoneSlot.Is((Bone)x.Data)).Select(x=>new DecoBoneSlot((Bone)x.Data))).Where(x=>x.Size == bt.Size).Max(x => x.Number);
                    bt.Number = newone + 1;
                }

                if (doTransform)
                {
                    switch (decoController.Mode)
                    {
                        case "Offset":
                        {
                            newbone.Position += new System.Numerics.Vector3
                            {
                                X = decoController.PosX ?? 0,
                                Y = decoController.PosY ?? 0,
                                Z = decoController.PosZ ?? 0
                            };
                        }
                            break;
                        case "Move":
                        {
                            // Vector3 is a struct, so Position is copied into pos, edited, and
                            // written back. Changing a component of the property directly would
                            // not update the bone.
                            var pos = newbone.Position;
                            if (decoController.PosX != null)
                                pos.X = decoController.PosX.GetValueOrDefault();
                            if (decoController.PosY != null)
                                pos.Y = decoController.PosY.GetValueOrDefault();
                            if (decoController.PosZ != null)
                                pos.Z = decoController.PosZ.GetValueOrDefault();
                            newbone.Position = pos;
                        }
                            break;
                    }
                }

                items.Add(new WarehouseResourceListItemViewModel(newbone, this));
            }

            // Selection moves to the last item, which is the final clone added.
            SelectedItem = Items.LastOrDefault();
        }

        protected override void SaveCommandExecute()
        {
            // Example: decoration slots with (size, number) of (1,2), (0,5) and (1,0) are ordered
            // (0,5), (1,0), (1,2).
            var mapper = items.Where(x => DecoBoneSlot.Is((Bone)x.Data)).Select(x=>new {d = new DecoBoneSlot((Bone)x.Data), i=x}).OrderBy(x=>x.d.Size).ThenBy(x=>x.d.Number);

            var decos = mapper.Select(x => x.i).ToList();
            // decos is turned into a list before items is replaced. The non-decoration items keep
            // their original order, and the sorted decoration items are appended after them.
            items = new System.Collections.ObjectModel.ObservableCollection<WarehouseResourceListItemViewModel>(items.Where(x => !decos.Contains(x)));

            foreach (var n in decos)
            {
                items.Add(n);
            }

            base.SaveCommandExecute();
        }
    }
}
