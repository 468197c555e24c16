/*
 * Gives every slot and rig resource in the open package a new instance ID, then points each object
 * definition's slot and rig references at the new IDs. It also adds a slot component to any
 * definition that lacks one. Finally it reports how many definitions were visited, along with the
 * old-to-new mapping.
 */
using SolneNia.Data.IO.Animation;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.BuyBuild.Slots;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;
using SolneNia.Data.Util;
using SolneNia.Resources;
using SolneNia.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SolneNia.Shared.Common
{
    public class RenumberRigAndSlotCommand : StudioPackageCommand
    {
        public override void Run(StudioDocumentModel doc, params string[] args)
        {
            if (doc?.Package == null)
            {
                App.HomeWindow.Alert(Strings.tools_error_must_have_an_open_package, null, null);
                return;
            }

            // Maps each old instance to its new one. Because slots and rigs share this map, a slot
            // and a rig with the same old instance get the same new instance and stay paired.
            var renameStorage = new Dictionary<ulong, ulong>();
            // The pointers are copied to an array first, since the loop changes resource keys
            // while the package is still being searched.
            foreach (IDBPFResourcePointer pointer in doc.Package.FindByTypes(SlotResource.Type, RigResource.Type).ToArray())
            {
                var resource = doc.Package.FetchResource<BasicResource>(pointer);
                if (!renameStorage.TryGetValue(resource.Key.Instance, out ulong hash))
                {
                    // The hash is built from the creator name, the full key of the first resource
                    // seen with this instance, and the current time of day. Rerunning the command
                    // at a different time therefore gives different IDs.
                    hash = FNV.Hash64($"{Settings.Default.CreatorName}:{resource.Key}_{DateTime.Now.ToLongTimeString()}");
                    renameStorage[resource.Key.Instance] = hash;
                }
                // Copies the old key and replaces only its instance, so type and group are kept.
                resource.Key = new ResourceKey(resource.Key) { Instance = hash };
            }

            int buildBuyCount = 0;

            foreach (var pointer in from x in doc.Package.Entries
                                    where x.Type == ObjectDefinitionResource.Type
                                    select x)
            {
                var resource = doc.Package.FetchResource<ObjectDefinitionResource>(pointer);
                if(!resource.Components.Any(x => x.Value == ObjectComponentType.Slot))
                {
                    resource.Components.Add(new ObjectDefinitionResource.ObjectComponent() { Value = ObjectComponentType.Slot });
                }
                foreach (var key in resource.Slot)
                {
                    // The reference type is forced to the slot type. The instance changes only
                    // when it matches a resource renamed above, and references to other packages
                    // keep their instance.
                    key.Type = SlotResource.Type;
                    if (renameStorage.TryGetValue(key.Instance, out ulong value))
                    {
                        key.Instance = value;
                    }
                }
                foreach (var key in resource.Rig)
                {
                    key.Type = RigResource.Type;
                    if (renameStorage.TryGetValue(key.Instance, out ulong value))
                    {
                        key.Instance = value;
                    }
                }
                // Every object definition is counted, whether or not any of its references
                // changed.
                buildBuyCount++;
            }

            // By this point the slot and rig keys have already been renumbered, and only the
            // report is skipped.
            if (buildBuyCount == 0)
            {
                doc.Window.Alert(Strings.tools_renumber_slot_error_no_object_definitions_found, null, null);
                return;
            }

            var builder = new StringBuilder();
            builder.AppendFormat(Strings.tools_renumber_slot_object_definitions_updated + Environment.NewLine, buildBuyCount);
            builder.AppendFormat(Strings.tools_renumber_slot_rig_slots_updated + Environment.NewLine);
            foreach (ulong key in renameStorage.Keys)
            {
                ulong value = renameStorage[key];
                // Both IDs are printed as 16-digit hex, so an old instance of 1 appears as
                // 0000000000000001.
                builder.AppendFormat("{0:X16} => {1:X16}\r\n", key, value);
            }
            doc.Window.Alert(builder.ToString(), null, null);
        }
    }
}
