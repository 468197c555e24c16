// World resources: road polygons written into a package and read back, in both layouts.
using System.IO;
using System.Linq;
using System.Numerics;
using SolneNia.Data.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;
using SolneNia.Tests.Packages;
using Xunit;

namespace SolneNia.Tests.Geometry
{
    /// <summary>
    /// Writes world road polygons in the version 1 and version 2 layouts into one package and
    /// checks what each layout keeps.
    /// </summary>
    public class WorldTests
    {
        /// <summary>
        /// Builds the same content at any version: bounds of ±4, one polygon with two points, one
        /// List2 point and one List3 item with U3 = 7.
        /// </summary>
        static WorldRoadPolysResource Roads(uint version, ulong instance)
        {
            var roads = new WorldRoadPolysResource(new ResourceKey(WorldRoadPolysResource.Type, 0, instance)) { Version = version };
            roads.Bounds.Min = new Vector3(-4, 0, -4);
            roads.Bounds.Max = new Vector3(4, 1, 4);
            var item = new WorldRoadPolysResource.Item();
            item.Vectors.Add(new Vector3(1, 0, 2));
            item.Vectors.Add(new Vector3(3, 0, 4));
            roads.Items.Add(item);
            roads.List2.Add(new Vector2(5, 6));
            roads.List3.Add(new WorldRoadPolysResource.Item2 { F1 = 1.5f, U3 = 7 });
            return roads;
        }

        [Fact]
        public void RoadPolygonsReadBackInBothLayouts()
        {
            // Version 2 goes under instance 1 and version 1 under instance 2, so one package holds
            // both layouts.
            var file = TestPackages.Write(Path.Combine(TestPackages.NewFolder(), "w.package"), Roads(2, 1), Roads(1, 2));
            var package = new DBPFPackage(file);

            var v2 = package.FetchResource<WorldRoadPolysResource>(new ResourceKey(WorldRoadPolysResource.Type, 0, 1));
            Assert.Equal(new Vector3(4, 1, 4), v2.Bounds.Max);
            Assert.Equal(new[] { new Vector3(1, 0, 2), new Vector3(3, 0, 4) }, Assert.Single(v2.Items).Vectors);
            Assert.Equal(new Vector2(5, 6), Assert.Single(v2.List2));
            // Version 2 keeps the bounds, the polygon and both later lists.
            Assert.Equal(7u, Assert.Single(v2.List3).U3);

            // The first layout ends after the polygons: the two later lists are not stored.
            var v1 = package.FetchResource<WorldRoadPolysResource>(new ResourceKey(WorldRoadPolysResource.Type, 0, 2));
            // Version 1 still keeps its single polygon, even though the later lists come back
            // empty.
            Assert.Single(v1.Items);
            Assert.Empty(v1.List2);
            Assert.Empty(v1.List3);
        }
    }
}
