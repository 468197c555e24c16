// Stands in for HelixToolkit.Wpf: MeshBuilder, which builds the marker meshes of the rig editor
// (ObjectBoneViewModel): cylinders, pyramids and arrows, turned into a MeshGeometry3D.
using System;
using System.Windows.Media.Media3D;

namespace HelixToolkit.Wpf
{
    public class MeshBuilder
    {
        readonly Point3DCollection positions = new Point3DCollection();
        readonly System.Windows.Media.Int32Collection indices = new System.Windows.Media.Int32Collection();

        /// <summary>A closed cylinder from p1 to p2, thetaDiv sides round.</summary>
        public void AddCylinder(Point3D p1, Point3D p2, double diameter, int thetaDiv)
        {
            AddFrustum(p1, p2, diameter / 2, diameter / 2, thetaDiv);
        }

        /// <summary>A pyramid on a square base of sideLength centred at center, its tip height above.</summary>
        public void AddPyramid(Point3D center, double sideLength, double height)
        {
            var h = sideLength / 2;
            int b = positions.Count;
            positions.Add(new Point3D(center.X - h, center.Y - h, center.Z));
            positions.Add(new Point3D(center.X + h, center.Y - h, center.Z));
            positions.Add(new Point3D(center.X + h, center.Y + h, center.Z));
            positions.Add(new Point3D(center.X - h, center.Y + h, center.Z));
            positions.Add(new Point3D(center.X, center.Y, center.Z + height));
            for (int i = 0; i < 4; i++)
                AddTriangle(b + i, b + (i + 1) % 4, b + 4);
            AddTriangle(b, b + 2, b + 1);
            AddTriangle(b, b + 3, b + 2);
        }

        /// <summary>An arrow from p1 to p2: a shaft of the diameter, and a head headLength diameters long.</summary>
        public void AddArrow(Point3D p1, Point3D p2, double diameter, double headLength, int thetaDiv)
        {
            var dir = p2 - p1;
            var length = dir.Length;
            dir.Normalize();
            var head = Math.Min(diameter * headLength, length);
            var neck = p1 + dir * (length - head);
            AddFrustum(p1, neck, diameter / 2, diameter / 2, thetaDiv);
            AddFrustum(neck, p2, diameter, 0, thetaDiv);
        }

        public MeshGeometry3D ToMesh()
        {
            return new MeshGeometry3D { Positions = positions.Clone(), TriangleIndices = indices.Clone() };
        }

        // A solid of revolution round the axis p1-p2, of radius r1 at p1 and r2 at p2, with its
        // two ends closed.
        void AddFrustum(Point3D p1, Point3D p2, double r1, double r2, int thetaDiv)
        {
            var axis = p2 - p1;
            axis.Normalize();
            var u = Vector3D.CrossProduct(axis, Math.Abs(axis.Z) < 0.9 ? new Vector3D(0, 0, 1) : new Vector3D(1, 0, 0));
            u.Normalize();
            var v = Vector3D.CrossProduct(axis, u);
            int c1 = positions.Count;
            positions.Add(p1);
            positions.Add(p2);
            int ring = positions.Count;
            for (int i = 0; i < thetaDiv; i++)
            {
                var a = 2 * Math.PI * i / thetaDiv;
                var d = u * Math.Cos(a) + v * Math.Sin(a);
                positions.Add(p1 + d * r1);
                positions.Add(p2 + d * r2);
            }
            for (int i = 0; i < thetaDiv; i++)
            {
                int a1 = ring + 2 * i, a2 = a1 + 1;
                int b1 = ring + 2 * ((i + 1) % thetaDiv), b2 = b1 + 1;
                AddTriangle(a1, b1, b2);
                AddTriangle(a1, b2, a2);
                AddTriangle(c1, b1, a1);
                AddTriangle(c1 + 1, a2, b2);
            }
        }

        void AddTriangle(int a, int b, int c)
        {
            indices.Add(a);
            indices.Add(b);
            indices.Add(c);
        }
    }
}
