/*
 * Wraps one skeleton bone for a WPF rig editor, writing name and position edits to the bone and
 * raising change notifications for them. The constructor's own PropertyChanged handler turns those
 * edits into a slot resync and a rig preview refresh. UpdatePreview draws the bone's 3D marker:
 * the slot whose bone-name hash matches this bone picks its shape, size and colour, and selection
 * sets its opacity and an extra arrow model. Both preview models are created lazily and then
 * reused.
 */
using HelixToolkit.Wpf;
using SolneNia.Data.IO.Animation;
using SolneNia.Data.IO.BuyBuild.Slots;
using SolneNia.Data.Util;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using System.Windows.Media.Media3D;

namespace SolneNia.ViewModels
{
	public class ObjectBoneViewModel : ViewModelBase
	{
		/// <summary>
		/// Indexed by the container slot's size cast to int, so sizes 0 to 3 map to cyan,
		/// green-yellow, blue and red.
		/// </summary>
		private static Color[] ContainerColors = new Color[]
		{
			Colors.Cyan,
			Colors.GreenYellow,
			Colors.Blue,
			Colors.Red,
		};
		private const double kSlotBaseSize = 0.125;
		private const int kSlotSlats = 20;

		private ObjectRigViewModel rig;
		private Bone bone;
		private bool _isSelected;
		private GeometryModel3D _preview;
		private GeometryModel3D preview_x;

		private ObjectBoneViewModel none_bone;

		public ObjectBoneViewModel(ObjectRigViewModel rig, Bone bone)
		{
			this.rig = rig;
			this.bone = bone;
			// DisplayText and IsSelected are not in this list, so they never trigger a slot
			// resync.
			this.PropertyChanged += (o, e) =>
			{
				switch (e.PropertyName)
				{
					case "PositionX":
					case "PositionY":
					case "PositionZ":
					case "Name":
					case "Parent":
						UpdateSlots();
						this.rig.UpdatePreview();
						break;
				}
			};
		}

		public string Name
		{
			get
			{
				return bone.Name;
			}
			set
			{
				bone.Name = value;

				OnPropertyChanged("Name");
				OnPropertyChanged("DisplayText");
			}
		}

		public double PositionZ
		{
			get
			{
				return bone.PositionZ;
			}
			set
			{
				bone.PositionZ = value;

				OnPropertyChanged("PositionZ");
				OnPropertyChanged("DisplayText");
			}
		}

		public double PositionY
		{
			get
			{
				return bone.PositionY;
			}
			set
			{
				bone.PositionY = value;

				OnPropertyChanged("PositionY");
				OnPropertyChanged("DisplayText");
			}
		}

		public double PositionX
		{
			get
			{
				return bone.PositionX;
			}
			set
			{
				bone.PositionX = value;

				OnPropertyChanged("PositionX");
				OnPropertyChanged("DisplayText");
			}
		}

		public ObjectBoneViewModel Parent
		{
			get
			{
				// A root bone has no matching view model, so this falls back to the None
				// placeholder and bindings always receive an item.
				return Rig.Bones.FirstOrDefault(x => x.Bone == Bone.Parent) ?? NoneBone;
			}
			set
			{
				// Skips redundant writes and notifications; the stored parent is the chosen bone's
				// index in the skeleton's bone list.
				if (Parent != value)
				{
					Bone.ParentIndex = Rig.Skeleton.Bones.IndexOf(value.Bone);

					OnPropertyChanged("Parent");
					OnPropertyChanged("ParentCandidates");
				}
			}
		}

		public ObjectBoneViewModel NoneBone
		{
			get
			{
				// Built once per instance, so Parent and ParentCandidates hand out the same
				// placeholder object and reference comparisons match.
				if (none_bone == null)
				{
					none_bone = new ObjectBoneViewModel(Rig, new Data.IO.Animation.Bone(Rig.Skeleton)
					{
						Name = "None",
					});
				}
				return none_bone;
			}
		}

		public IEnumerable<ObjectBoneViewModel> ParentCandidates
		{
			get
			{
				var candidates = new List<ObjectBoneViewModel>();
				candidates.Add(NoneBone);
				foreach (var candidate in rig.Bones)
				{
					if (candidate == this)
						continue;

					// Drops descendants, that is bones whose ancestor chain contains this bone, so
					// choosing one could not form a cycle.
					if (candidate.bone.Ancestors.Any(x => x == bone))
						continue;

					candidates.Add(candidate);
				}
				return candidates;
			}
		}

		public void UpdateSlots()
		{
			rig.RigSync(false, true);
		}

		public Bone Bone
		{
			get
			{
				return bone;
			}
		}

		public bool IsSelected
		{
			get
			{
				return _isSelected;
			}
			set
			{
				_isSelected = value;
				OnPropertyChanged("IsSelected");

				// Redraws this marker so its opacity and arrow follow the new selection state.
				this.UpdatePreview(Preview);

				rig.OnPropertyChanged("SelectedBones");
				rig.OnPropertyChanged("SelectedBone");
				rig.OnPropertyChanged("EditingBone");
			}
		}

		public ObjectSlotViewModel Slot
		{
			get
			{
				// Matches the 32-bit FNV hash of the bone name against effect slots, then
				// container slots, and wraps the first hit in a new view model; the result is null
				// when nothing matches.
				return Rig.SlotResource.EffectSlots.Cast<Slot>().Union(Rig.SlotResource.ContainerSlots).Where(x => x.BoneNameHash == FNV.Hash32(Bone.Name)).Select(x => new ObjectSlotViewModel(this.Rig, x)).FirstOrDefault();
			}
		}

		public ObjectRigViewModel Rig
		{
			get
			{
				return rig;
			}
		}

		public string DisplayText
		{
			get
			{
				return Bone.ToString();
			}
		}

		public void UpdatePreview(GeometryModel3D pp)
		{
			OnPropertyChanged("DisplayText");

			// Outside rig editing the marker is cleared and no mesh is built.
			if (!Rig.Parent.IsEditingRigs)
			{
				pp.Geometry = null;
				return;
			}

			var builder = new MeshBuilder();

			double SizeOffset = 0;
			var transform = Bone.AbsoluteTransform;
			var offset = new Vector3D(transform.OffsetX, transform.OffsetY, transform.OffsetZ);
			// Axes are remapped as (x, -z, y); for example, an offset of (1, 2, 3) gives source
			// (1, -3, 2) and target (1, -3, 2.2).
			var source = new Point3D(offset.X, -offset.Z, offset.Y);
			var target = source;
			target.Z += 2 / 10.0;
			var color = Colors.White;
			if (Slot != null && Slot.Slot is ContainerSlot)
			{
				var cS = Slot.Slot as ContainerSlot;
				if (cS != null)
				{
					color = ContainerColors[(int)cS.ContainerSize];
					// Sizes 0 and 1 share a radius of 0.125, size 2 uses 0.25 and size 3 uses
					// 0.375; any other size adds no cylinder.
					switch (cS.ContainerSize)
					{
						case 0:
							SizeOffset = kSlotBaseSize;
							builder.AddCylinder(source, target, SizeOffset, kSlotSlats);
							break;
						case 1:
							SizeOffset = kSlotBaseSize;
							builder.AddCylinder(source, target, SizeOffset, kSlotSlats);
							break;
						case 2:
							SizeOffset = 0.25;
							builder.AddCylinder(source, target, SizeOffset, kSlotSlats);
							break;
						case 3:
							SizeOffset = 0.375;
							builder.AddCylinder(source, target, SizeOffset, kSlotSlats);
							break;
					}
				}
			}
			else if (Slot != null && Slot.Slot is EffectSlot)
			{
				// Effect slots get a small orange pyramid, and bones with no slot get the same
				// pyramid in fuchsia.
				SizeOffset = 0.05;
				builder.AddPyramid(source, SizeOffset, SizeOffset);
				color = Colors.Orange;
			}
			else
			{
				SizeOffset = 0.05;
				builder.AddPyramid(source, SizeOffset, SizeOffset);
				color = Colors.Fuchsia;
			}
			// Unselected markers are drawn at 10% opacity.
			color.ScA = (IsSelected ? 1f : 0.1f);


			var mesh = builder.ToMesh();
			pp.Geometry = mesh;
			pp.Material = new DiffuseMaterial(new SolidColorBrush(color));
			pp.BackMaterial = new DiffuseMaterial(new SolidColorBrush(color));

			// Selection adds a red arrow two units along X from the marker, held in the separate
			// PreviewX model.
			if (IsSelected)
			{
				var builder_x = new MeshBuilder();
				builder_x.AddArrow(source, new Point3D(source.X + 2, source.Y, source.Z), 1.0, 1.0, 18);
				PreviewX.Geometry = builder_x.ToMesh();
			}
			else
			{
				PreviewX.Geometry = null;
			}
		}

		public override string ToString()
		{
			return bone.Name;
		}

		public GeometryModel3D PreviewX
		{
			get
			{
				if (preview_x == null)
				{
					preview_x = new GeometryModel3D();
					preview_x.Material = new DiffuseMaterial(new SolidColorBrush(Colors.Red));
				}
				return preview_x;
			}
		}

		public GeometryModel3D Preview
		{
			get
			{
				// The first access builds the geometry; later redraws come through IsSelected or
				// the rig.
				if (_preview == null)
				{
					_preview = new GeometryModel3D();
					UpdatePreview(_preview);
				}
				return _preview;
			}
		}
	}
}
