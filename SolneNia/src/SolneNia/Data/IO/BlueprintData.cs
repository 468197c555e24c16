/*
 * Plain containers for blueprint contents: lot objects, item pairs, an architecture record bundle
 * and image entries. Collections and the bundle start out non-null, so callers can add to them
 * straight away.
 */
using System.Collections.Generic;
using System.Linq;
using EA.Draneto.Network;
using SolneNia.Shared;
using SolneNia.Data.IO.World.Architecture;

namespace SolneNia.Data.IO;

public class BluePrintData
{
    public int U1 { get; set; }
    public LotObjectList Objects { get; set; }
    public uint U2 { get; set; }

    public List<BlueprintItem> Items { get; set; } = new List<BlueprintItem>();

    /// <summary>
    /// The bundle builds its records through the architecture resource factory.
    /// </summary>
    public RecordBundle ArchitectureBundle { get; set; } = new RecordBundle(new IO.World.Architecture.ArchitectureResourceFactory());

    public List<BluePrintImageData> Images { get; set; } = new List<BluePrintImageData>();
}

public class BluePrintImageData
{
    /// <summary>
    /// The default is seven "00" pairs joined together, which gives fourteen '0' characters.
    /// </summary>
    public string U1 { get; set; } = string.Join("", Enumerable.Range(0, 7).Select(x => "00"));
    public byte[] ImageData { get; set; }

    /// <summary>
    /// B1 and B2 can only be set from inside this assembly.
    /// </summary>
    public byte B1 { get; internal set; }
    public byte B2 { get; internal set; }
}

public class BlueprintItem
{
    public ulong U1 { get; set; }
    public ulong U2 { get; set; }
}
