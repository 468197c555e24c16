// The animation feature's clip pack: a pose pack made in a package the test writes, its pose named
// and renamed through the editor's clip view model, then the package reopened.
using System.IO;
using System.Linq;
using SolneNia.Data;
using SolneNia.Data.IO.Animation;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;
using SolneNia.Data.Util;
using SolneNia.Shared;
using SolneNia.Tests.Packages;
using SolneNia.ViewModels.Animation;
using Xunit;

namespace SolneNia.Tests.ViewModels
{
    public class AnimationPackTests
    {
        [Fact]
        public void APosePackKeepsItsPoseNamesAndKeysWhenReopened()
        {
            var dir = TestPackages.NewFolder();
            // The edited package and the game package are separate files in one new folder. The
            // game package is written with no resources and serves only as the provider the pack
            // reads from.
            var file = TestPackages.Write(Path.Combine(dir, "pack.package"));
            var game = new PackageResourceProvider(new DBPFPackage(TestPackages.Write(Path.Combine(dir, "game.package"))));
            var package = new DBPFPackage(file);

            var pack = new AnimationPackCustomContent(S4SCLIWindow.Instance, game, package);
            // Adding a pose pack must create exactly one clip, which Single asserts.
            pack.AddPosePack.Execute(null);
            var pose = pack.Animations.Single();
            pose.PackName = "Wave";
            // The clip's key instance follows its name, as the checks after reopening show with
            // FNV.Hash64("a_wave").
            pose.Name = "a_wave";
            package.Save();

            // A new DBPFPackage over the same file reads back what Save wrote, not the objects
            // still in memory.
            var reopened = new AnimationPackCustomContent(S4SCLIWindow.Instance, game, new DBPFPackage(file));
            Assert.True(reopened.IsPosePack);
            var clip = reopened.Animations.Single();
            Assert.Equal("a_wave", clip.Name);
            Assert.Equal("Wave", clip.PackName);
            Assert.Equal(FNV.Hash64("a_wave"), clip.Clip.Key.Instance);
            // The clip's header is rebuilt under the renamed clip's key.
            Assert.Equal(FNV.Hash64("a_wave"), reopened.LocalSource.FindAllByType(ClipHeaderResource.Type).Single().Instance);
        }

        [Fact]
        public void ABlankClipTakesANameTheFilesDoNotHoldYet()
        {
            var dir = TestPackages.NewFolder();
            // The game already holds a clip named a_blank, keyed by the 64-bit FNV hash of that
            // name, so the blank clip cannot take that name.
            var taken = new ClipResource(new ResourceKey(ClipResource.Type, 0, FNV.Hash64("a_blank"))) { ClipName = "a_blank" };
            var game = new PackageResourceProvider(new DBPFPackage(TestPackages.Write(Path.Combine(dir, "game.package"), taken)));

            var clip = AnimationPackCustomContent.GenerateBlank(game, "a");

            // The prefix "a" gives a_blank. That name is taken, so the suffix _1 is added and the
            // key is hashed again from the new name.
            Assert.Equal("a_blank_1", clip.ClipName);
            Assert.Equal(FNV.Hash64("a_blank_1"), clip.Key.Instance);
            Assert.Equal(string.Empty, clip.Clip.SourceAssetName);
        }
    }
}
