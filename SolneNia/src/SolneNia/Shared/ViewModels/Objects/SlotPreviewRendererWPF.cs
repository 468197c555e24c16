using System.Windows.Media;
using System.Windows.Media.Media3D;
using HelixToolkit.Wpf;
using SolneNia.Data.IO.BuyBuild.Slots;

namespace SolneNia.Shared.ViewModels.Objects
{
    /// <summary>
    /// The 3D marker of a rig bone in the object editor's viewport (the slot renderer a bone view
    /// model holds): a cylinder sized and coloured by a container slot, a pyramid for an effect
    /// slot or a plain bone, and an arrow along +X while the bone is selected.
    /// </summary>
    public class SlotPreviewRendererWPF : ISlotRenderer
    {
        /// <summary>
        /// Indexed by ContainerSize, so only sizes 0 to 3 have a colour.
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

        private readonly GeometryModel3D preview = new GeometryModel3D();
        private GeometryModel3D preview_x;

        /// <summary>
        /// The marker itself; a viewport hit on it gives back this model.
        /// </summary>
        public object Render => preview;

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

        public void UpdatePreview(ObjectBoneViewModel bone)
        {
            bone.OnPropertyChanged(nameof(ObjectBoneViewModel.DisplayText));

            // Outside rig editing the marker is emptied rather than hidden, so it reappears only
            // after another update.
            if (!bone.Rig.Parent.IsEditingRigs)
            {
                preview.Geometry = null;
                return;
            }

            var builder = new MeshBuilder();

            double SizeOffset = 0;
            var transform = bone.Bone.AbsoluteTransform;
            // Swaps axes for the viewport: bone (x, y, z) is drawn at (x, -z, y).
            var source = new Point3D(transform.M41, -transform.M43, transform.M42);
            var target = source;
            // The cylinder is 0.2 tall and rises along viewport Z from the bone position.
            target.Z += 2 / 10.0;
            var color = Colors.White;
            var slot = bone.Slot;
            if (slot != null && slot.Slot is ContainerSlot cS)
            {
                // ContainerSize must be 0 to 3 here, or the colour lookup throws.
                color = ContainerColors[(int)cS.ContainerSize];
                switch (cS.ContainerSize)
                {
                    case 0:
                    case 1:
                        SizeOffset = kSlotBaseSize;
                        break;
                    case 2:
                        SizeOffset = 0.25;
                        break;
                    case 3:
                        SizeOffset = 0.375;
                        break;
                }
                builder.AddCylinder(source, target, SizeOffset, kSlotSlats);
            }
            else
            {
                SizeOffset = 0.05;
                builder.AddPyramid(source, SizeOffset, SizeOffset);
                color = slot != null && slot.Slot is EffectSlot ? Colors.Orange : Colors.Fuchsia;
            }
            // Unselected markers stay faint at 10% opacity, and selected ones are fully opaque.
            color.ScA = (bone.IsSelected ? 1f : 0.1f);

            preview.Geometry = builder.ToMesh();
            preview.Material = new DiffuseMaterial(new SolidColorBrush(color));
            preview.BackMaterial = new DiffuseMaterial(new SolidColorBrush(color));

            if (bone.IsSelected)
            {
                var builder_x = new MeshBuilder();
                // The selection arrow points along +X for 2 units from the bone.
                builder_x.AddArrow(source, new Point3D(source.X + 2, source.Y, source.Z), 1.0, 1.0, 18);
                PreviewX.Geometry = builder_x.ToMesh();
            }
            else
            {
                PreviewX.Geometry = null;
            }
        }

        public void Dispose()
        {
            preview.Geometry = null;
            if (preview_x != null)
                preview_x.Geometry = null;
        }
    }
}
