// Tests of the package commands the cheat console runs, on packages the test writes, with the
// console window S4SCLIWindow (it prints what it shows). The commands that need a content editor,
// the warehouse or a file picker are followed through the code: those are WPF-bound.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using SolneNia.Data;
using SolneNia.Data.IO.Animation;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.BuyBuild.Slots;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.CAS.Geometry;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;
using SolneNia.Shared;
using SolneNia.Shared.Common;
using SolneNia.Tests.Packages;
using SolneNia.Tools.Commands;
using Xunit;

namespace SolneNia.Tests.Commands
{
    public class PackageCommandTests
    {
        // The open document as the commands read it: its window, package and package source. Its
        // views (content editor, tuning editor, warehouse) are WPF-bound, so they are left unmade.
        internal static StudioDocumentModel Doc(DBPFPackage package)
        {
            var d = (StudioDocumentModel)RuntimeHelpers.GetUninitializedObject(typeof(StudioDocumentModel));
            foreach (var (name, value) in new (string, object)[] {
                (nameof(d.Window), S4SCLIWindow.Instance), (nameof(d.Package), package),
                (nameof(d.PackageSource), package == null ? null : new PackageResourceProvider(package)) })
                typeof(StudioDocumentModel).GetField($"<{name}>k__BackingField", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(d, value);
            return d;
        }

        internal static DBPFPackage Package(params IPackedResource[] resources) =>
            new(TestPackages.Write(Path.Combine(TestPackages.NewFolder(), "p.package"), resources));

        // What the console window printed while the command ran; it stands as the home window,
        // which the commands show to when no project is open.
        internal static string Printed(Action run)
        {
            AppModel.Instance.HomeWindow = S4SCLIWindow.Instance;
            var old = Console.Out;
            var w = new StringWriter();
            Console.SetOut(w);
            try { run(); } finally { Console.SetOut(old); }
            return w.ToString();
        }

        [Fact]
        public void RigAndSlotGetOneNewInstanceAndTheDefinitionFollows()
        {
            var objd = new ObjectDefinitionResource(new ResourceKey(ObjectDefinitionResource.Type, 0, 0x99));
            objd.Rig.Add(new ResourceKey(0, 0, 0x10));
            objd.Slot.Add(new ResourceKey(0, 0, 0x10));
            using var p = Package(objd, TestPackages.Resource(RigResource.Type, 0, 0x10, TestPackages.Text("r")),
                TestPackages.Resource(SlotResource.Type, 0, 0x10, TestPackages.Text("s")));

            var shown = Printed(() => new RenumberRigAndSlotCommand().Run(Doc(p)));

            p.Save();
            using var saved = new DBPFPackage(p.Filename);
            var instances = saved.FindByTypes(SlotResource.Type, RigResource.Type).Select(x => x.Instance).Distinct().ToArray();
            var renumbered = Assert.Single(instances);
            Assert.NotEqual(0x10ul, renumbered);
            var def = saved.FetchResource<ObjectDefinitionResource>(new ResourceKey(ObjectDefinitionResource.Type, 0, 0x99));
            Assert.Equal((RigResource.Type, renumbered), (def.Rig[0].Type, def.Rig[0].Instance));
            Assert.Equal((SlotResource.Type, renumbered), (def.Slot[0].Type, def.Slot[0].Instance));
            Assert.Contains(def.Components, x => x.Value == ObjectComponentType.Slot);
            Assert.Contains($"0000000000000010 => {renumbered:X16}", shown);

            // A package without object definitions is told so.
            using var rigOnly = Package(TestPackages.Resource(RigResource.Type, 0, 0x10, TestPackages.Text("r")));
            Assert.Contains(SolneNia.Resources.Strings.tools_renumber_slot_error_no_object_definitions_found,
                Printed(() => new RenumberRigAndSlotCommand().Run(Doc(rigOnly))));
        }

        [Fact]
        public void CommandsThatEditAPackageSayWhenNoneIsOpen()
        {
            foreach (StudioPackageCommand command in new StudioPackageCommand[] {
                new RenumberRigAndSlotCommand(), new AddPackIDCommand(), new AlphalphaCheatCode(), new RemoveDuplicateSlotCommand() })
                Assert.Contains(SolneNia.Resources.Strings.tools_error_must_have_an_open_package, Printed(() => command.Run(null)));
        }

        // slots.optimize on an open package that is not an object has no rigs to go through.
        [Fact]
        public void SlotOptimizeLeavesAPackageThatIsNotAnObject()
        {
            using var p = Package(TestPackages.Resource(RigResource.Type, 0, 0x10, TestPackages.Text("r")));
            Printed(() => new RemoveDuplicateSlotCommand().Run(Doc(p)));
        }

        [Fact]
        public void GeometryLosesItsStitchesAndSlotRays()
        {
            var geom = new GeometryResource(new ResourceKey(GeometryResource.Type, 0, 0x5));
            geom.UvStitches.Add(new UVStitchData());
            geom.SlotRayIntersections.Add(new SlotRayIntersectData(geom));
            geom.Bones = new();
            using var p = Package(geom);
            var d = Doc(p);
            var stored = d.PackageSource.Find(geom.Key).Data<GeometryResource>();
            Assert.Single(stored.UvStitches);

            new UnstitchCASGeometry().Run(d);
            new RemoveSlotRaysCommand().Run(d);

            Assert.Empty(stored.UvStitches);
            Assert.Empty(stored.SlotRayIntersections);
        }

        // gamefiles.find looks through the game folder and the packs folder beside it, with no
        // project open.
        [Fact]
        public void GamePackagesHoldingAnInstanceAreListed()
        {
            var settings = Settings.Default;
            var before = settings.GamePath;
            try
            {
                settings.GamePath = Path.Combine(TestPackages.NewFolder(), "Game");
                var client = Path.Combine(settings.GamePath, "Data", "Client");
                TestPackages.Write(Path.Combine(client, "full.package"), TestPackages.Resource(0x1234, 0, 0x99, TestPackages.Text("a")));
                TestPackages.Write(Path.Combine(client, "other.package"), TestPackages.Resource(0x1234, 0, 0x98, TestPackages.Text("b")));
                TestPackages.Write(Path.Combine(settings.PackRoot, "EP01", "ep.package"), TestPackages.Resource(0x4321, 0, 0x99, TestPackages.Text("c")));

                var shown = Printed(() => new GameFileResourceSearchCommand().Run(null, "0x99"));

                Assert.Contains("full.package]", shown);
                Assert.Contains("ep.package]", shown);
                Assert.DoesNotContain("other.package", shown);
                Assert.Contains("00004321", shown);

                // An upper-case prefix reads as hex too; a number it can't read is told so.
                Assert.Contains("full.package]", Printed(() => new GameFileResourceSearchCommand().Run(null, "0X99")));
                Assert.Contains("Please enter a valid decimal or hexadecimal number.", Printed(() => new GameFileResourceSearchCommand().Run(null, "0xZZ")));
            }
            finally
            {
                settings.GamePath = before;
            }
        }
    }
}
