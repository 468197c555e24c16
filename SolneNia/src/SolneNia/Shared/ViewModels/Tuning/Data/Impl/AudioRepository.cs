/*
 * Lists each audio configuration in the game files as an AudioReference for the audio picker.
 */
using System.Collections.Generic;
using System.Linq;
using BRADATO;
using SolneNia.Shared.IO.Audio;
using SolneNia.Shared.ViewModels.Tuning.Data.Interfaces;
using SolneNia.Shared.ViewModels.Tuning.Data.Items;

namespace SolneNia.Shared.ViewModels.Tuning.Data.Impl
{
    /// <summary>
    /// The game's sounds (audio configurations), as the tuning editor's audio picker lists them.
    /// </summary>
    public class AudioRepository : IAudioRepository
    {
        public IEnumerable<AudioReference> FindAll()
        {
            // Lazy: each enumeration queries again. With no cached name, instance 0x1A shows as
            // 000000000000001A, while Instance keeps the decimal text.
            return AppModel.Instance.GlobalFiles.FindAllByType(AudioConfigurationResource.Type).Select(x => new AudioReference
            {
                Name = ResourceNameCache.Default.GetNonGeneric(x.Type, x.Instance, x.Group) ?? x.Instance.ToString("X16"),
                Instance = x.Instance.ToString()
            });
        }
    }
}
