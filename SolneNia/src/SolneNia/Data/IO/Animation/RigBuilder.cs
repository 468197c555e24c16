/*
 * Builds a bone hierarchy into a rig resource through nested callbacks. AddBone appends a bone
 * parented to the builder's current bone, then passes a child builder, sharing the same rig and
 * slot resource, to the callback so descendants go under the new bone. AddIKTarget adds a bone the
 * same way and also records a target slot for it on the slot resource.
 */
using SolneNia.Data.IO.BuyBuild.Slots;
using System;
using System.Numerics;

namespace SolneNia.Data.IO.Animation
{
    public class RigBuilder
    {
        private readonly RigResource self;
        private readonly SlotResource slot;
        public RigBuilder(RigResource rig, SlotResource slot, Bone parent)
        {
            this.self = rig;
            this.slot = slot;
            Bone = parent;
        }

        public Bone Bone { get; }

        public RigBuilder AddBone(String name, uint? flags = null, Vector3? position = null, Quaternion? orientation = null, Action<RigBuilder> children = null)
        {
            // A "#" becomes one more than the rig's FindId result for the name, so FindId
            // returning 3 turns "ik_#" into "ik_4".
            if (name.Contains("#"))
            {
                int id = FindId(name);
                id++;
                name = name.Replace("#", id.ToString());
            }
            var bone = new Bone(self) { Name = name };
            if (Bone != null)
            {
                bone.Parent = Bone;
            }
            if (flags.HasValue)
            {
                bone.Flags = flags.Value;
            }
            if (position.HasValue)
            {
                bone.Position = position.Value;
            }
            if (orientation.HasValue)
            {
                bone.Orientation = orientation.Value;
            }
            this.self.Bones.Add(bone);
            var next = new RigBuilder(self, slot, bone);
            children?.Invoke(next);
            return next;
        }

        public int FindId(string name)
        {
            return this.self.FindId(name);
        }

        internal RigBuilder AddIKTarget(string name, uint? flags = null, Vector3? position = null, Quaternion? orientation = null, Action<RigBuilder> children = null)
        {
            return AddBone(name, flags, position, orientation, r =>
            {
                // This runs inside the AddBone callback, so the bone's name already has "#"
                // replaced and its parent is set before hashing and taking its absolute transform.
                this.slot.TargetSlots.Add(new TargetSlot()
                {
                    BoneNameHash = Data.Util.FNV.Hash32(r.Bone.Name),
                    NameHash = Data.Util.FNV.Hash32(r.Bone.Name),
                    Transform = r.Bone.AbsoluteTransform
                });
                children?.Invoke(r);
            });
        }
    }
}
