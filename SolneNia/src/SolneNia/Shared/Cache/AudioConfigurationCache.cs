using System.Collections.Generic;
using System.Linq;
using BRADATO;
using SolneNia.Shared.IO.Audio;

namespace SolneNia.Shared.Cache
{
    /// <summary>
    /// The game's sounds (audio configuration resources) by name and instance, as the sound list
    /// cheat code lists them; read from the game files once and kept.
    /// </summary>
    public class AudioConfigurationCache
    {
        public static AudioConfigurationCache Instance { get; } = new AudioConfigurationCache();

        private Entry[] entries;

        public IEnumerable<Entry> Get()
        {
            // Named as the tuning editor's audio picker names them (AudioRepository).
            return entries ??= AppModel.Instance.GameFiles.FindAllByType(AudioConfigurationResource.Type)
                .Select(x => new Entry(ResourceNameCache.Default.GetNonGeneric(x.Type, x.Instance, x.Group) ?? x.Instance.ToString("X16"), x.Instance))
                .ToArray();
        }

        public class Entry
        {
            public Entry(string name, ulong instance)
            {
                this.name = name;
                this.instance = instance;
            }

            public readonly string name;
            public readonly ulong instance;

            public override string ToString() => name;
        }
    }
}
