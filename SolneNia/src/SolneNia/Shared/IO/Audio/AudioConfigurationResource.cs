using SolneNia.Data.IO.Core;

namespace SolneNia.Shared.IO.Audio;

/// <summary>
/// A game sound's configuration, as the sound list, the tuning editor's audio picker and the JSON
/// export name it. Its layout is not read: it keeps its bytes and writes them back unchanged.
/// </summary>
public class AudioConfigurationResource : BasicResource
{
    /// <summary>
    /// The resource type id, and the id tuning names it by. Neither value is confirmed by
    /// anything in this tree; both are the game's audio configuration type.
    /// </summary>
    public static uint Type = 0xFD04E3BE;
    public static uint TuningType = 0xFD04E3BE;

    public AudioConfigurationResource(IResourceKey key) : base(key)
    {
    }

    public AudioConfigurationResource() : this(new ResourceKey(Type))
    {
    }

    public class ConfigurationEntry
    {
    }
}
