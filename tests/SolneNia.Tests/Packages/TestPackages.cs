// TestPackages: writes package files for the tests with the program's own DBPFPackage, in a
// temporary folder of the test's own.
using System;
using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;

namespace SolneNia.Tests.Packages
{
    public static class TestPackages
    {
        /// <summary>
        /// A new, empty folder under the system's temporary folder.
        /// </summary>
        public static string NewFolder()
        {
            var dir = Path.Combine(Path.GetTempPath(), "SolneNiaTests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// Saves a package at path holding each resource given (a BasicResource with its bytes
        /// is the plainest), stored with the given compression.
        /// </summary>
        public static string Write(string path, DBPFCompressionType compression, params IPackedResource[] resources)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            var package = new DBPFPackage();
            foreach (var resource in resources)
                package.Add(resource, compression);
            package.Save(path);
            return path;
        }

        public static string Write(string path, params IPackedResource[] resources) =>
            Write(path, DBPFCompressionType.Zlib, resources);

        /// <summary>
        /// A BasicResource under the key with the given bytes.
        /// </summary>
        public static BasicResource Resource(uint type, uint group, ulong instance, byte[] data) =>
            new BasicResource(new ResourceKey(type, group, instance)) { Data = data };

        /// <summary>
        /// Bytes that compress well, so a compressed entry is stored compressed.
        /// </summary>
        public static byte[] Text(string text, int repeat = 20)
        {
            var s = string.Concat(System.Linq.Enumerable.Repeat(text, repeat));
            return System.Text.Encoding.ASCII.GetBytes(s);
        }
    }
}
