/*
 * Presents an object's rig (its bones) and slot resource for editing, and keeps the slots placed
 * on the bones they hang on. Skeleton and SlotResource are loaded lazily from the parent's global
 * source by instance, with empty resources as the fallback. Bones and Slots wrap them in view
 * models that OnPropertyChanged rebuilds from scratch whenever "Bones" or "Slots" is raised, and
 * every raised property also raises "Preview". The delete, copy and transform commands change the
 * bones and then call RigSync, which copies each bone's absolute transform onto the slots that
 * hash to its name. The add, delete and copy commands raise "Slots", "Bones" and the parent's
 * "ExtraModels" so views reload, then restore the selection by matching the underlying Bone,
 * because the rebuild replaces every view model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;

using System.Windows;
using System.Windows.Input;
using System.Collections.ObjectModel;
using System.Windows.Media.Media3D;

using SolneNia.Core;
using SolneNia.Data;
using SolneNia.Data.IO.Animation;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.BuyBuild.Slots;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Tuning;
using SolneNia.Data.Util;
using SolneNia.Shared.ViewModels.Objects;
using SolneNia.UI.Warehouse;
using SolneNia.ViewModels.Generic;
using SolneNia.ViewModels.Warehouse;
using IO = System.IO;

using SolneNia.UI;


namespace SolneNia.ViewModels
{
    public partial class ObjectRigViewModel : ViewModelBase
    {
        private BuyBuildSims4CustomContent parent;
        public BuyBuildSims4CustomContent Parent
        {
            get { return parent; }
        }

        /// <summary>
        /// Instance ids used to find the rig and slot resources on first access of Skeleton and
        /// SlotResource; the slot id also decides in RigSync whether the slot resource is saved.
        /// </summary>
        private ulong _rigInstance;
        private ulong _slotInstance;

        public ObjectRigViewModel(BuyBuildSims4CustomContent parent, ulong rig_instance, ulong slot_instance)
        {
            this.parent = parent;
            _rigInstance = rig_instance;
            _slotInstance = slot_instance;

            // Going through the private setter raises "Bones", and the override rebuilds _bones
            // again from Skeleton.Bones, so the collection assigned here is replaced by an equal
            // fresh one.
            Bones = new ObservableCollection<ObjectBoneViewModel>(Skeleton.Bones
                .Select(x => new ObjectBoneViewModel(this, x)));

            // Only container slots are wrapped here, but the setter raises "Slots", and the
            // override then rebuilds _slots from the container and effect slots together.
            Slots = new ObservableCollection<ObjectSlotViewModel>(
                SlotResource.ContainerSlots.Select(x => new ObjectSlotViewModel(this, x)));

            // Copy, transform and delete are only enabled while at least one bone view model is
            // selected.
            CopyBoneCommand = new GenericUserCommand(
                () => SelectedBones.Any(),
                CopyCommandExecute);

            TransformBoneCommand = new GenericUserCommand(
                () => SelectedBones.Any(),
                TransformBoneCommandExecute);

            DeleteBoneCommand = new GenericUserCommand(
                () => SelectedBones.Any(),
                () => {
                    // Snapshots the Bone objects first, because SelectedBones is a lazy query over
                    // Bones and Bones is rebuilt further down.
                    Bone[] bones = SelectedBones.Select(x => x.Bone).ToArray();
                    if (!bones.Any()) return; // no bone selected

                    // select prev or next bone to visualize
                    var last = SelectedBones.Last();
                    // SelectedBones keeps list order, so the entry after the last selected one is
                    // never itself selected; with five bones and the last selection at index 2,
                    // next is Bones[3], and if the last selection is the final bone, nothing gets
                    // selected afterwards.
                    var index = Bones.IndexOf(last)+1;
                    ObjectBoneViewModel next = null;
                    if (index < Bones.Count)
                        next = Bones[index];

                    // delete all bones
                    foreach (var item in bones)
                    {
                        Skeleton.Bones.Remove(item);

                        // delete all related slots
                        var bhash = FNV.Hash32(item.Name);
                        // Slots are tied to bones only by the FNV-32 hash of the bone name, so
                        // every slot in all four lists that hashes to a deleted bone's name goes
                        // with it.
                        SlotResource.ContainerSlots.RemoveAll(x => x.BoneNameHash == bhash);
                        SlotResource.ConeSlots.RemoveAll(x => x.BoneNameHash == bhash);
                        SlotResource.EffectSlots.RemoveAll(x => x.BoneNameHash == bhash);
                        SlotResource.RoutingSlots.RemoveAll(x => x.BoneNameHash == bhash);
                    }

                    // Re-places the remaining slots on their bones; the rig is not saved here.
                    RigSync(false, true);

                    // update lists and views
                    OnPropertyChanged("Slots");
                    OnPropertyChanged("Bones");
                    
                    // Bones now holds new view models, so next's old instance is no longer in the
                    // list and the match has to be made on its Bone.
                    if (next != null)
                    {
                        // select next view model
                        SelectedBone = Bones.FirstOrDefault(x => x.Bone == next.Bone);
                    }

                    Parent.OnPropertyChanged("ExtraModels");
                });

            AddBoneCommand = new GenericUserCommand(
                () => {
                    // The new bone hangs under the bone named "transformbone" in any letter case,
                    // else under the first bone, and gets no parent if the skeleton has no bones.
                    var newBone = new Bone(Skeleton);
                    newBone.Parent = Skeleton.Bones.FirstOrDefault(x => x.Name.ToLower() == "transformbone")
                        ?? Skeleton.Bones.FirstOrDefault();
                    
                    // add a bone
                    Skeleton.Bones.Add(newBone);

                    // update lists and views
                    OnPropertyChanged("Slots");
                    OnPropertyChanged("Bones");
                    Parent.OnPropertyChanged("ExtraModels");

                    // select new view model
                    SelectedBone = Bones.FirstOrDefault(x => x.Bone == newBone);
                });
        }


        /// <summary>
        /// Raising "Bones" or "Slots" discards the current view models and builds new ones, which
        /// also drops their IsSelected state; every property raised through here is followed by
        /// "Preview".
        /// </summary>
        public override void OnPropertyChanged(string propertyName)
        {
            switch (propertyName)
            {
                case "Bones":
                    _bones = new ObservableCollection<ObjectBoneViewModel>(Skeleton.Bones
                        .Select(x => new ObjectBoneViewModel(this, x)));
                    break;

                case "Slots":
                    _slots = new ObservableCollection<ObjectSlotViewModel>(
                        SlotResource.ContainerSlots.Cast<Slot>().Union(SlotResource.EffectSlots)
                            .Select(x => new ObjectSlotViewModel(this, x)));
                    break;
            }
            
            // Raised after the rebuild, so listeners that read Bones or Slots see the new
            // collection.
            base.OnPropertyChanged(propertyName);

            // update preview as well
            base.OnPropertyChanged("Preview");
        }


        /// <summary>
        /// The slot data of the object.
        /// </summary>
        private SlotResource _slot;
        public SlotResource SlotResource
        {
            get
            {
                if (_slot == null)
                {
                    // A missing resource gives an empty SlotResource, whose key instance then
                    // differs from _slotInstance; RigSync relies on that to skip saving it.
                    var res = parent.GlobalSource.Find(SlotResource.Type, _slotInstance);
                    _slot = res != null ? res.Data<SlotResource>() : new SlotResource();
                }
                return _slot;
            }
        }

        /// <summary>
        /// Loads the skeleton (bone) data of the Objects.
        /// </summary>
        private RigResource _rig;
        public RigResource Skeleton
        {
            get
            {
                if (_rig == null)
                {
                    // load skeleton (object as animsource)
                    var res = parent.GlobalSource.Find(RigResource.Type, _rigInstance);
                    // A missing rig gives an empty RigResource, so Bones starts empty and
                    // AddBoneCommand gives its first bone no parent.
                    _rig = res != null ? res.Data<RigResource>() : new RigResource();
                }
                return _rig;
            }
        }

        private ObservableCollection<ObjectBoneViewModel> _bones;
        public ObservableCollection<ObjectBoneViewModel> Bones
        {
            get { return _bones; }
            private set { _bones = value; OnPropertyChanged("Bones"); }
        }

        private ObservableCollection<ObjectSlotViewModel> _slots;
        public ObservableCollection<ObjectSlotViewModel> Slots
        {
            get { return _slots; }
            private set { _slots = value; OnPropertyChanged("Slots"); }
        }

        /// <summary>
        /// Reads the live Bones collection on every enumeration, so the result follows IsSelected
        /// changes and rebuilds.
        /// </summary>
        public IEnumerable<ObjectBoneViewModel> SelectedBones
        {
            get { return Bones.Where(x => x.IsSelected); }
        }

        /// <summary>
        /// Null unless exactly one bone is selected, so with two selected bones EditingBone is
        /// false.
        /// </summary>
        public ObjectBoneViewModel SelectedBone
        {
            get {
                return SelectedBones.Count() == 1
                    ? SelectedBones.First() : null; }
            // Selects only the given view model and clears the rest; null clears the whole
            // selection.
            set {
                foreach (var item in Bones)
                    item.IsSelected = item == value;
                OnPropertyChanged("SelectedBone"); }
        }

        /// <summary>
        /// Apply transforms from rig to the preview.
        /// </summary>
        public void UpdatePreview()
        {
            foreach (var item in Bones)
                item.RefreshPreview();
        }

        public bool EditingBone
        {
            get { return SelectedBone != null; }
        }

        /// <summary>
        /// Builds a new list on each read, with two models per bone: its rendered model and its
        /// PreviewX, so three bones give six entries.
        /// </summary>
        public List<GeometryModel3D> Preview
        {
            get
            {
                List<GeometryModel3D> preview = new List<GeometryModel3D>();
                foreach (var item in Bones)
                {
                    var model = item.Preview;
                    preview.Add((GeometryModel3D)model.Render);
                    // Each bone's preview must be a SlotPreviewRendererWPF, otherwise this cast
                    // throws.
                    preview.Add(((SlotPreviewRendererWPF)model).PreviewX);
                }
                return preview;
            }
        }
        

        /// <summary>
        /// Brings the slots in line with the rig: each slot takes the place of the bone it hangs
        /// on (matched by the bone name hash). With save, the rig and its slots go into the
        /// object's package.
        /// </summary>
        public void RigSync(bool save, bool slots = true)
        {
            if (slots)
            {
                // A slot whose hash matches no bone keeps its transform; if two bones share a
                // name, the later one in Skeleton.Bones sets it last.
                foreach (var bone in Skeleton.Bones)
                {
                    var bhash = FNV.Hash32(bone.Name);
                    // Container, effect, cone and routing slots are all covered, although Slots
                    // only lists the container and effect ones.
                    foreach (var slot in SlotResource.ContainerSlots.Cast<Slot>().Concat(SlotResource.EffectSlots)
                        .Concat(SlotResource.ConeSlots).Concat(SlotResource.RoutingSlots).Where(x => x.BoneNameHash == bhash))
                        slot.Transform = bone.AbsoluteTransform;
                }
            }

            if (save)
            {
                parent.LocalPackage.Add(Skeleton);
                // An object without a slot resource has an empty one here, which is not saved.
                if (SlotResource.Key.Instance == _slotInstance)
                    parent.LocalPackage.Add(SlotResource);
            }
        }

        /// <summary>
        /// A bone of this rig was edited: the rig and its object count as changed.
        /// </summary>
        public void NotifyBoneChange(ObjectBoneViewModel bone, PropertyChangedEventArgs e)
        {
            // The event arguments are not used: any bone edit marks both this rig and the owning
            // object as changed.
            IsChanged = true;
            Parent.IsChanged = true;
        }

        public void Dispose()
        {
            // Iterates over a copy, so the live collection is not enumerated while bones are
            // disposed; both collections may still be null and are skipped then.
            foreach (var bone in _bones?.ToArray() ?? Array.Empty<ObjectBoneViewModel>())
                bone.Dispose();
            _bones?.Clear();
            _slots?.Clear();
        }

        #region Commmand Elements
        public ICommand CopyBoneCommand { get; set; }

        public ICommand AddBoneCommand { get; set; }

        public ICommand DeleteBoneCommand { get; set; }
        
        public ICommand TransformBoneCommand { get; set; }



        /// <summary>
        /// Applies one position edit from the dialog to every selected bone: "Offset" adds the
        /// entered values and "Move" sets them.
        /// </summary>
        protected void TransformBoneCommandExecute()
        {
            TransformPickerDialog dlg = new TransformPickerDialog();
            dlg.Owner = App.BRADATO.MainWindow;
            // Closing or cancelling the dialog leaves every bone unchanged.
            if (dlg.ShowDialog() != true)
                return;

            // The selection is copied because each position setter may raise change events on the
            // view models.
            ObjectBoneViewModel[] bones = SelectedBones.ToArray();
            foreach (var item in bones)
            {
                var x = item.Bone;
                switch (dlg.Mode)
                {
                    case "Offset":
                        // Only axes with a value are touched; the sum binds before ??, so
                        // PositionX 1.5 with PosX 0.25 becomes 1.75.
                        if (dlg.Model.PosX != null)
                            x.PositionX = x.PositionX + dlg.Model.PosX ?? 0;
                        if (dlg.Model.PosY != null)
                            x.PositionY = x.PositionY + dlg.Model.PosY ?? 0;
                        if (dlg.Model.PosZ != null)
                            x.PositionZ = x.PositionZ + dlg.Model.PosZ ?? 0;
                        break;

                    case "Move":
                        if (dlg.Model.PosX != null)
                            x.PositionX = dlg.Model.PosX ?? 0;
                        if (dlg.Model.PosY != null)
                            x.PositionY = dlg.Model.PosY ?? 0;
                        if (dlg.Model.PosZ != null)
                            x.PositionZ = dlg.Model.PosZ ?? 0;
                        break;
                    // A mode other than the two known ones skips the bone and leaves it unchanged.
                    default:
                        continue;
                }
            }

            // Moves the slots along with the changed bones; Bones is not rebuilt, so only the
            // edited bones' previews are refreshed.
            RigSync(false, true);
            
            foreach (var item in bones)
                item.RefreshPreview();
        }

        /// <summary>
        /// Clones every selected bone into the skeleton and gives slot-style bones the next free
        /// number.
        /// </summary>
        protected void CopyCommandExecute()
        {
            var dlg = new TransformPickerDialog();
            dlg.Owner = App.BRADATO.MainWindow;
            Boolean trans = false; // copy transformed?
            // With Shift held, the dialog's position edit is also applied to the clones, and
            // cancelling it aborts the whole copy; without Shift the clones keep the original
            // positions.
            if (Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift))
            {
                if(dlg.ShowDialog() == true)
                    trans = true;
                else
                    return;
            }

            // create clones and add them to the skeleton

            var bones = SelectedBones.ToArray();
            var new_bones = new List<Bone>();
            foreach (var item in bones)
            {
                var clone = (Bone)item.Bone.Clone();
                if (DecoBoneSlot.Is(item.Bone))
                {
                    DecoBoneSlot f = new DecoBoneSlot(clone);
                    // The source bone is still in Skeleton.Bones, so Max always has at least one
                    // element; deco bones of the same size numbered 1, 2 and 4 give the clone
                    // number 5.
                    var max = Skeleton.Bones.Where(x => DecoBoneSlot.Is(x))
                            .Select(x => new DecoBoneSlot(x))
                            .Where(x => x.Size == f.Size)
                            .Max(x => x.Number);
                        f.Number = max + 1;
                }
                if (EffectBoneSlot.Is(item.Bone))
                {
                    EffectBoneSlot f = new EffectBoneSlot(clone);
                    // Effect bones count across all sizes, and clones added earlier in this loop
                    // take part, so copying two effect bones when the highest is 3 gives 4 and 5.
                    var max = Skeleton.Bones.Where(x => EffectBoneSlot.Is(x))
                            .Select(x => new EffectBoneSlot(x))
                            .Max(x => x.Number);

                    f.Number = max + 1;
                }
                if (trans)
                {
                    switch (dlg.Mode)
                    {
                        case "Offset":
                            if (dlg.Model.PosX != null)
                                clone.PositionX = clone.PositionX + dlg.Model.PosX ?? 0;
                            if (dlg.Model.PosY != null)
                                clone.PositionY = clone.PositionY + dlg.Model.PosY ?? 0;
                            if (dlg.Model.PosZ != null)
                                clone.PositionZ = clone.PositionZ + dlg.Model.PosZ ?? 0;
                            break;

                        case "Move":
                            if (dlg.Model.PosX != null)
                                clone.PositionX = dlg.Model.PosX ?? 0;
                            if (dlg.Model.PosY != null)
                                clone.PositionY = dlg.Model.PosY ?? 0;
                            if (dlg.Model.PosZ != null)
                                clone.PositionZ = dlg.Model.PosZ ?? 0;
                            break;
                    }
                }

                // Added inside the loop so that later clones in the same copy see this one when
                // taking the next number.
                Skeleton.Bones.Add(clone);
                new_bones.Add(clone);
            }
            // Places slots on the new bones before the lists are rebuilt below.
            RigSync(false, true);

            // update lists and views
            OnPropertyChanged("Slots");
            OnPropertyChanged("Bones");
            Parent.OnPropertyChanged("ExtraModels");

            // clone selection
            SelectedBone = null;
            // Runs on the rebuilt Bones, so the copies end up selected and the originals do not.
            Bones.Where(x => new_bones.Contains(x.Bone)).ToList().ForEach(x => x.IsSelected = true);
        }
        #endregion

    }
}
