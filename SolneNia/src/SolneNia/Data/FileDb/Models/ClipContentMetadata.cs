/*
 * Stores an animation clip's name and its key instance as searchable metadata, filled in from the
 * clip header resource.
 */
using System;
using SolneNia.Data.IO;
using SolneNia.Data.IO.Animation;
using SolneNia.Data.IO.CAS;

namespace SolneNia.Data.FileDb.Models;

public class ClipContentMetadata : ContentMetadata<ClipHeaderResource>
{
    public string Name { get; set; }

    public override uint TypeId => ClipResource.Type;

    protected override void DoInitialize(ClipHeaderResource buy_build, IResourceProvider resources, params object[] extra)
    {
        Name = buy_build.ClipName;
        // The 64-bit instance is written as 16 upper-case hex digits, zero-padded, so an instance
        // of 0x1F becomes "000000000000001F".
        PrototypeId = buy_build.Key.Instance.ToString("X16");
    }
}
