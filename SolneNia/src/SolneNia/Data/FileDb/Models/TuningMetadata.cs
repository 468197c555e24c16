/*
 * Writes a tuning resource's XML to its own file under the tuning root, recording the filename and
 * group id.
 */
using System;
using System.IO;
using SolneNia.Data.IO;
using SolneNia.Data.IO.Tuning;

namespace SolneNia.Data.FileDb.Models;

public class TuningMetadata : ContentMetadata<CombinedBinaryTuningResource>
{
    public uint GroupId { get; set; }
    public string Filename { get; set; }

    public override bool Initialized
    {
        // Initialized is reported as true only when that file exists on disk, and assignments to
        // it are ignored.
        get => File.Exists(Path.Combine(Sims4FileTable.TuningRoot, Filename ?? ""));
        set { }
    }

    protected override void DoInitialize(CombinedBinaryTuningResource buy_build, IResourceProvider resources, params object[] extra)
    {
        // For group 1, instance 2 and type 3 this builds "0x00000001!0x0000000000000002.00000003".
        var filename = $"0x{buy_build.Key.Group:x8}!0x{buy_build.Key.Instance:x16}.{buy_build.Key.Type:x8}";

        Filename = filename;
        GroupId = buy_build.Key.Group;
        
        // CreateText overwrites any existing file with the same name.
        using (var writer = File.CreateText(Path.Combine(Sims4FileTable.TuningRoot, filename)))
        {
            writer.Write(buy_build.Xml);
        }

        GC.Collect(2);
    }
    
    public override string ToString()
    {
        return Filename;
    }
}
