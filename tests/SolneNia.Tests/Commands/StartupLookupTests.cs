// Tests of the name lookups AppModel fills at start (InitLookups) from its embedded data files.
using System.Collections.Generic;
using SolneNia.Cache;
using SolneNia.Data.Util;
using Xunit;

namespace SolneNia.Tests.Commands
{
    public class StartupLookupTests
    {
        // AppModel.InitLookups hands the known bones file to BoneNameProvider.Init; the rig and
        // slot editors then name bones by hash.
        [Fact]
        public void KnownBonesGivenAtStartAreLookedUpByHash()
        {
            var hash = FNV.Hash32("b__ROOT_bind__");
            BoneNameProvider.Init(new Dictionary<uint, string> { [hash] = "b__ROOT_bind__" });

            Assert.Equal("b__ROOT_bind__", BoneNameProvider.LookupBone(hash));
            Assert.Equal("", BoneNameProvider.LookupBone(hash + 1));
        }
    }
}
