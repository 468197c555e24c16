/*
 * Wraps one Bone of a rig as an editable view model whose setters write position, rotation, scale,
 * name and parent straight into the Bone and then raise change notifications. The overridden
 * OnPropertyChanged catches each transform, name or parent notification. For each one it resyncs
 * the rig's slots, refreshes the rig preview and forwards the change to the rig through
 * NotifyBoneChange. Rotation is stored only as the Bone's quaternion, and Euler values are derived
 * from it on every read. The rotation mode lives in application settings, and Dispose drops the
 * bone and rig references and disposes the preview renderer.
 */
using SolneNia.Data.IO.Animation;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.Util;
using SolneNia.ViewModels;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Numerics;

namespace SolneNia.Shared.ViewModels.Objects
{
    public class ObjectBoneViewModel : ViewModelBase, IDisposable
    {
        /// <summary>
        /// Owning rig, which supplies the bone list, skeleton and slot resource; nulled by Dispose.
        /// </summary>
        private ObjectRigViewModel rig;
        private Bone bone;

        private bool _isSelected;

        /// <summary>
        /// Renderer drawing this bone's preview; set in the constructor and disposed and nulled by
        /// Dispose.
        /// </summary>
        private ISlotRenderer _preview;
        public ISlotRenderer Preview
        {
            get { return _preview; }
            private set
            {
                if (Equals(_preview, value))
                {
                    return;
                }

                _preview = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Preview));
            }
        }

        /// <summary>
        /// Preview must be assigned before RefreshPreview, which does nothing while Preview is
        /// null; the renderer is handed this view model to draw from.
        /// </summary>
        public ObjectBoneViewModel(ObjectRigViewModel rig, Bone bone)
        {
            this.rig = rig;
            this.bone = bone;

            Preview = new SlotPreviewRendererWPF();
            RefreshPreview();
        }

        /// <summary>
        /// Compares the bone's one-based position in rig.Bones with RigResource.MAX_BONES, so the
        /// first MAX_BONES bones are supported and any later one is flagged.
        /// </summary>
        public bool Unsupported => rig.Bones.IndexOf(this) + 1 > RigResource.MAX_BONES;

        /// <summary>
        /// Runs the base notification first, then turns bone-editing notifications into rig
        /// updates; other names, such as IsSelected, Preview or DisplayText, only reach the base.
        /// </summary>
        public override void OnPropertyChanged(string propertyName)
        {
            base.OnPropertyChanged(propertyName);

            switch (propertyName)
            {
                case nameof(PositionX):
                case nameof(PositionY):
                case nameof(PositionZ):
                case nameof(EulerX):
                case nameof(EulerY):
                case nameof(EulerZ):
                case nameof(QuaternionX):
                case nameof(QuaternionY):
                case nameof(QuaternionZ):
                case nameof(QuaternionW):
                case nameof(Name):
                case nameof(Parent):
                case nameof(ScaleX):
                case nameof(ScaleY):
                case nameof(ScaleZ):
                    // A rotation or scale edit reaches this eight times: seven from
                    // OnRotationChanged and one for the edited property itself, each rerunning the
                    // full sync.
                    UpdateSlots(); // Update preview view
                    Rig.UpdatePreview();
                    Rig.NotifyBoneChange(this, new PropertyChangedEventArgs(propertyName));
                    break;
                default: break;
            }
        }

        /// <summary>
        /// Null check covers the time after Dispose, when Preview is null.
        /// </summary>
        public void RefreshPreview()
        {
            if (Preview != null)
                Preview.UpdatePreview(this);
        }

        public string Name
        {
            get { return bone.Name; }
            set
            {
                // Ordinal comparison, so a change in letter case alone counts as a new name.
                if (string.Equals(Name, value, StringComparison.Ordinal))
                {
                    return;
                }

                // Renaming also changes which slot the Slot property finds, since slots are
                // matched on a hash of this name.
                bone.Name = value;
                OnPropertyChanged(nameof(Name));
                OnPropertyChanged(nameof(DisplayText));
                IsChanged = true;
            }
        }

        public float PositionZ
        {
            // Exact float equality decides whether the setter does anything; any difference,
            // however small, is stored and notified.
            get => (float)bone.PositionZ;
            set
            {
                if (PositionZ == value)
                {
                    return;
                }

                bone.PositionZ = value;
                OnPropertyChanged(nameof(PositionZ));
                OnPropertyChanged(nameof(DisplayText));
                IsChanged = true;
            }
        }

        public float PositionY
        {
            get => (float)bone.PositionY;
            set
            {
                if (PositionY == value)
                {
                    return;
                }

                bone.PositionY = value;
                OnPropertyChanged(nameof(PositionY));
                OnPropertyChanged(nameof(DisplayText));
                IsChanged = true;
            }
        }

        public float PositionX
        {
            get => (float)bone.PositionX;
            set
            {
                if (PositionX == value)
                {
                    return;
                }

                bone.PositionX = value;
                OnPropertyChanged(nameof(PositionX));
                OnPropertyChanged(nameof(DisplayText));
                IsChanged = true;
            }
        }

        /// <summary>
        /// Decomposes the current orientation, replaces only the components passed and rebuilds the
        /// quaternion; components left null keep their decomposed values, so SetEuler(x: 30) keeps
        /// Y and Z as read from the current quaternion.
        /// </summary>
        private void SetEuler(float? x = default, float? y = default, float? z = default)
        {
            EulerAngle euler = new EulerAngle(bone.Orientation);
            if (x != null)
                euler.X = (float)x;
            if (y != null)
                euler.Y = (float)y;
            if (z != null)
                euler.Z = (float)z;

            var quat = euler.ToQuaternion();
            bone.Orientation = quat;
            OnRotationChanged();
        }

        public float EulerX
        {
            // Recomputed from the stored quaternion on every read; no Euler values are kept.
            get { return new EulerAngle(bone.Orientation).X; }
            set
            {
                if (EulerX == value)
                {
                    return;
                }

                SetEuler(x: value);
                IsChanged = true;
                OnPropertyChanged(nameof(EulerX));
            }
        }

        /// <summary>
        /// EulerZ reads and writes the EulerAngle's Y component, and EulerY below uses its Z
        /// component.
        /// </summary>
        public float EulerZ
        {
            get { return new EulerAngle(bone.Orientation).Y; }
            set
            {
                if (EulerZ == value)
                {
                    return;
                }

                SetEuler(y: value);
                IsChanged = true;
                OnPropertyChanged(nameof(EulerZ));
            }
        }

        public float EulerY
        {
            get { return new EulerAngle(bone.Orientation).Z; }
            set
            {
                if (EulerY == value)
                {
                    return;
                }
                SetEuler(z: value);


                IsChanged = true;
                OnPropertyChanged(nameof(EulerY));
            }
        }

        /// <summary>
        /// Components are written as given with no renormalising here, so setting only W to 0.5 on
        /// the identity rotation (0,0,0,1) stores (0,0,0,0.5).
        /// </summary>
        private void SetQuaternion(float? x = default, float? y = default, float? z = default, float? w = default)
        {
            Quaternion quat = bone.Orientation;
            if (x != null)
                quat.X = (float)x;

            if (y != null)
                quat.Y = (float)y;

            if (z != null)
                quat.Z = (float)z;

            if (w != null)
                quat.W = (float)w;

            bone.Orientation = quat;
            OnRotationChanged();
        }

        private void OnScaleChanged()
        {
            OnPropertyChanged(nameof(ScaleX));
            OnPropertyChanged(nameof(ScaleY));
            OnPropertyChanged(nameof(ScaleZ));
        }

        /// <summary>
        /// nameof(Bone.Orientation) gives "Orientation", which the OnPropertyChanged switch
        /// ignores; the other seven names each trigger it.
        /// </summary>
        private void OnRotationChanged()
        {
            OnPropertyChanged(nameof(Bone.Orientation));
            OnPropertyChanged(nameof(QuaternionX));
            OnPropertyChanged(nameof(QuaternionY));
            OnPropertyChanged(nameof(QuaternionZ));
            OnPropertyChanged(nameof(QuaternionW));
            OnPropertyChanged(nameof(EulerX));
            OnPropertyChanged(nameof(EulerY));
            OnPropertyChanged(nameof(EulerZ));
        }

        public float QuaternionX
        {
            get { return bone.Orientation.X; }
            set
            {
                if (QuaternionX == value)
                {
                    return;
                }

                SetQuaternion(x: value);
                IsChanged = true;
                OnPropertyChanged(nameof(QuaternionX));
            }
        }

        public float QuaternionY
        {
            get { return bone.Orientation.Y; }
            set
            {
                if (QuaternionY == value)
                {
                    return;
                }

                SetQuaternion(y: value);
                IsChanged = true;
                OnPropertyChanged(nameof(QuaternionY));
            }
        }

        public float QuaternionZ
        {
            get { return bone.Orientation.Z; }
            set
            {
                if (QuaternionZ == value)
                {
                    return;
                }

                SetQuaternion(z: value);
                IsChanged = true;
                OnPropertyChanged(nameof(QuaternionZ));
            }
        }

        public float QuaternionW
        {
            get { return bone.Orientation.W; }
            set
            {
                if (QuaternionW == value)
                {
                    return;
                }

                SetQuaternion(w: value);
                IsChanged = true;
                OnPropertyChanged(nameof(QuaternionW));
            }
        }

        /// <summary>
        /// The two choices offered for RotationMode.
        /// </summary>
        public IEnumerable<BoneRotationMode> RotationModes => new BoneRotationMode[] { BoneRotationMode.Euler, BoneRotationMode.Quaternion };

        /// <summary>
        /// Setting this to true selects Euler mode through RotationMode; both booleans are derived
        /// from that single setting.
        /// </summary>
        public bool EulerMode
        {
            get
            {
                return RotationMode == BoneRotationMode.Euler;
            }
            set
            {
                if (EulerMode == value)
                {
                    return;
                }

                RotationMode = BoneRotationMode.Euler;
                OnPropertyChanged(nameof(EulerMode));
                OnPropertyChanged(nameof(QuaternionMode));
                IsChanged = true;
            }
        }

        public bool QuaternionMode
        {
            get
            {
                return RotationMode == BoneRotationMode.Quaternion;
            }
            set
            {
                if (QuaternionMode == value)
                {
                    return;
                }

                RotationMode = BoneRotationMode.Quaternion;
                OnPropertyChanged(nameof(EulerMode));
                OnPropertyChanged(nameof(QuaternionMode));
                IsChanged = true;
            }
        }

        public BoneRotationMode RotationMode
        {
            // Read from and written to application-wide settings, so every bone view model shares
            // one mode, and a change is saved immediately.
            get => SolneNia.Settings.Default.BoneRotationMode;
            set
            {
                if (RotationMode == value)
                {
                    return;
                }

                var settings = SolneNia.Settings.Default;
                if (settings.BoneRotationMode != value)
                {
                    settings.BoneRotationMode = value;
                    settings.Save();
                }

                IsChanged = true;
                OnPropertyChanged(nameof(EulerMode));
                OnPropertyChanged(nameof(QuaternionMode));
                OnPropertyChanged(nameof(RotationMode));
            }
        }

        /// <summary>
        /// Same pattern as SetEuler: copies the current scale, replaces only the passed components
        /// and writes the vector back to the Bone.
        /// </summary>
        private void SetScale(float? x = default, float? y = default, float? z = default)
        {
            System.Numerics.Vector3 scale = bone.Scale;
            if (x != null)
                scale.X = (float)x;

            if (y != null)
                scale.Y = (float)y;

            if (z != null)
                scale.Z = (float)z;

            bone.Scale = scale;
            OnRotationChanged();
        }

        public float ScaleX
        {
            get { return bone.Scale.X; }
            set
            {
                if (ScaleX == value)
                {
                    return;
                }

                SetScale(x: value);
                IsChanged = true;
                OnPropertyChanged(nameof(ScaleX));
            }
        }

        public float ScaleY
        {
            get { return bone.Scale.Y; }
            set
            {
                if (ScaleY == value)
                {
                    return;
                }

                SetScale(y: value);
                IsChanged = true;
                OnPropertyChanged(nameof(ScaleY));
            }
        }

        public float ScaleZ
        {
            get { return bone.Scale.Z; }
            set
            {
                if (ScaleZ == value)
                {
                    return;
                }

                SetScale(z: value);
                IsChanged = true;
                OnPropertyChanged(nameof(ScaleZ));
            }
        }

        public ObjectBoneViewModel Parent
        {
            // Finds the view model whose Bone is this bone's parent, falling back to this
            // instance's NoneBone, the same object ParentCandidates lists, so a selector can match
            // it.
            get => Rig.Bones.FirstOrDefault(x => x.Bone == Bone.Parent) ?? NoneBone;
            set
            {
                if (Parent != value)
                {
                    // The parent is stored as an index into the skeleton's bone list, located by
                    // the chosen view model's Bone.
                    Bone.ParentIndex = Rig.Skeleton.Bones.IndexOf(value.Bone);
                    OnPropertyChanged(nameof(Parent));
                    OnPropertyChanged(nameof(ParentCandidates));
                }

                // Marked changed even when the assigned parent equals the current one.
                IsChanged = true;
            }
        }

        /// <summary>
        /// Cached placeholder returned by NoneBone.
        /// </summary>
        private ObjectBoneViewModel none_bone;

        /// <summary>
        /// Created lazily once per view model as a bone named "None" on a new Bone of the rig's
        /// skeleton; caching keeps Parent and ParentCandidates returning the same instance. Its
        /// constructor also creates a preview renderer.
        /// </summary>
        public ObjectBoneViewModel NoneBone
        {
            get
            {
                if (none_bone == null)
                {
                    none_bone = new ObjectBoneViewModel(Rig, new Bone(Rig.Skeleton)
                    {
                        Name = "None"
                    });
                }

                return none_bone;
            }
        }

        /// <summary>
        /// Rebuilt on each read: NoneBone first, then each rig bone except this one and bones
        /// having it among their ancestors, so no choice makes a loop; with A parenting B and B
        /// parenting C, B gets None and A.
        /// </summary>
        public IEnumerable<ObjectBoneViewModel> ParentCandidates
        {
            get
            {
                var candidateParents = new List<ObjectBoneViewModel> { NoneBone };
                foreach (var rigBone in rig.Bones)
                {
                    if (rigBone == this)
                        continue;

                    if (rigBone.bone.Ancestors.Any(x => x == bone))
                        continue;

                    candidateParents.Add(rigBone);
                }

                return candidateParents;
            }
        }

        /// <summary>
        /// Delegates to the rig, which resyncs its slots after any bone edit.
        /// </summary>
        public void UpdateSlots()
        {
            rig.RigSync(true, true);
        }

        public Bone Bone => bone;

        /// <summary>
        /// Besides refreshing this preview, tells the rig to re-read its selection-derived
        /// properties, because they depend on each bone's flag.
        /// </summary>
        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                if (_isSelected == value)
                {
                    return;
                }

                _isSelected = value;
                IsChanged = true;
                RefreshPreview();
                OnPropertyChanged(nameof(IsSelected));
                rig.OnPropertyChanged(nameof(ObjectRigViewModel.SelectedBones));
                rig.OnPropertyChanged(nameof(ObjectRigViewModel.SelectedBone));
                rig.OnPropertyChanged(nameof(ObjectRigViewModel.EditingBone));
            }
        }

        /// <summary>
        /// Searches effect and container slots together for the first whose BoneNameHash equals
        /// FNV.Hash32 of the bone's name; yields null when none matches and a new
        /// ObjectSlotViewModel on every read.
        /// </summary>
        public ObjectSlotViewModel Slot =>
            Rig.SlotResource.EffectSlots.Cast<Data.IO.BuyBuild.Slots.Slot>().Union(Rig.SlotResource.ContainerSlots)
            .Where(x => x.BoneNameHash == FNV.Hash32(bone.Name))
            .Select(x => new ObjectSlotViewModel(Rig, x))
            .FirstOrDefault();

        public ObjectRigViewModel Rig => rig;

        /// <summary>
        /// Null once Dispose has cleared the bone.
        /// </summary>
        public string DisplayText => bone?.ToString();

        public override string ToString()
        {
            return bone?.Name;
        }

        /// <summary>
        /// References are cleared before the preview is disposed; nulling Preview then raises only
        /// "Preview", which the switch ignores, so nothing reaches the now-null rig.
        /// </summary>
        public void Dispose()
        {
            bone = null;
            rig = null;
            none_bone = null;

            if (Preview != null)
            {
                Preview.Dispose();
                Preview = null;
            }
        }

        /// <summary>
        /// Judged by the bone reference alone, which only Dispose clears.
        /// </summary>
        public bool Disposed => bone == null;
    }
}
