/*
 * Gives the tuning editor one static place to get its data repositories. Most are created when the
 * class is first used. The string table and tuning reference repositories are wrapped in Lazy and
 * built on the first access to StringRepository or TuningReferenceRepository.
 */
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Tuning;
using SolneNia.TuningEditor.Data;
using SolneNia.TuningEditor.Data.Interfaces;
using SolneNia.ViewModels;
using System;

namespace SolneNia.TuningEditor.Models
{
    public class TuningEditorData
    {
        /// <summary>
        /// This is a separate instance from ResourceKeyRepository below, although both have the
        /// same type.
        /// </summary>
        public static IResourceKeyReferenceRepository ASMRepository = new Shared.ViewModels.Tuning.Data.Impl.ResourceKeyReferenceRepository();        
        public static ICASPartRepository CASPartRepository = new CASPartRepository();        
        /// <summary>
        /// Constructing TDescSource selects the first source and indexes it, so first use of this
        /// class reads from disk.
        /// </summary>
        public static ITDescSource TDescSource = new TDescSource();
        public static IEnumRepository EnumRepository = new EnumRepository();
        public static Lazy<IStringTableRepository> LazyStringRepository = new Lazy<IStringTableRepository>(() => new StringTableRepository());
        /// <summary>
        /// Lazy's default mode is thread-safe, so only one repository is ever created; its game
        /// tuning scan still waits until Init.
        /// </summary>
        public static Lazy<ITuningReferenceRepository> LazyTuningReferenceRepository = new Lazy<ITuningReferenceRepository>(()=>new TuningReferenceRepository());
        public static IResourceKeyReferenceRepository ResourceKeyRepository = new Shared.ViewModels.Tuning.Data.Impl.ResourceKeyReferenceRepository();        
        public static Shared.ViewModels.Tuning.Data.Interfaces.IIconrepository IconRepository = new Shared.ViewModels.Tuning.Data.Impl.IconRepository();
        public static IDefinitionRepository DefinitionRepository = new DefinitionRepository();
        public static Shared.ViewModels.Tuning.Data.Interfaces.IAudioRepository AudioRepository = new Shared.ViewModels.Tuning.Data.Impl.AudioRepository();

        public static IStringTableRepository StringRepository => LazyStringRepository.Value;        
        public static ITuningReferenceRepository TuningReferenceRepository => LazyTuningReferenceRepository.Value;        
    }
}
