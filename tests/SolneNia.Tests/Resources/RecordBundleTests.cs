/*
 * Writes a RecordBundle of three records under two types to a stream, reads it into a new bundle,
 * then checks that every byte was read and that each record's key and data came back.
 */
using System.IO;
using System.Linq;
using SolneNia.Data.IO.Core;
using SolneNia.Shared;
using Xunit;

namespace SolneNia.Tests.Resources
{
    public class RecordBundleTests
    {
        [Fact]
        public void RecordsOfSeveralTypeGroupsReadBackWithTheirKeysAndBytes()
        {
            var bundle = new RecordBundle(null) { Version = 3 };
            bundle.Records.Add(new RecordBundle.Record(bundle, new ResourceKey(0x20u, 0u, 7ul), new byte[] { 1, 2, 3 }));
            bundle.Records.Add(new RecordBundle.Record(bundle, new ResourceKey(0x10u, 1u, 9ul), new byte[] { 4, 5, 6, 7, 8 }));
            // A record with no bytes checks that zero-length data is kept.
            bundle.Records.Add(new RecordBundle.Record(bundle, new ResourceKey(0x10u, 1u, 5ul), new byte[0]));
            var ms = new MemoryStream();
            bundle.Write(ms);

            ms.Position = 0;
            var back = new RecordBundle(null);
            back.Read(ms);

            Assert.Equal(ms.Length, ms.Position);
            // Records come back grouped by type, 0x10 before 0x20, while the two records of type
            // 0x10 keep the order they were added in: 9, then 5.
            Assert.Equal(
                new[] { "10:1:9:0405060708", "10:1:5:", "20:0:7:010203" },
                back.Records.Select(r => $"{r.Key.Type:X}:{r.Key.Group}:{r.Key.Instance}:{System.Convert.ToHexString(r.GetData())}"));
        }
    }
}
