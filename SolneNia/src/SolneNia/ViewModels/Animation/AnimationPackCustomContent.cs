using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Input;
using System.Xml.Linq;
using System.Xml.Serialization;
using SolneNia.Core;
using SolneNia.Data;
using SolneNia.Data.IO.Animation;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Locale;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.Tuning;
using SolneNia.Data.IO.Tuning.Serialization;
using SolneNia.Data.Util;
using SolneNia.Rendering;
using SolneNia.ViewModels.Generic;

namespace SolneNia.ViewModels.Animation
{
    /// <summary>
    /// The animation editor's content: a package of clips (an animation or pose pack) opened in the
    /// studio. Each clip is an AnimationContent; a pose pack is a package that also holds a snippet
    /// tuning of the class PosePackInstance listing its clips with their names, descriptions and
    /// icons (string table keys and image keys into the same package).
    /// </summary>
    public class AnimationPackCustomContent : Sims4CustomContent
    {
        private SnippetTuningResource pose_pack;
        private PosePackInstance pose_pack_data;
        private AnimationRigOption selected_rig_option;
        private AnimationExportMode export_mode;

        public AnimationPackCustomContent(IWindow window, IResourceProvider remoteSource, IDBPFPackage localPackage)
            : base(window, remoteSource, localPackage, null)
        {
            Localization = new StringTableManager(localPackage);
            RigOptions = new ObservableCollection<AnimationRigOption>
            {
                new AnimationRigOption { Name = "Adult", Prefix = "a", Sim = SimBody.YF },
                new AnimationRigOption { Name = "Child", Prefix = "c", Sim = SimBody.CU },
                new AnimationRigOption { Name = "Toddler", Prefix = "p", Sim = SimBody.PU },
                new AnimationRigOption { Name = "Infant", Prefix = "i", Sim = SimBody.IU },
            };
            SelectedRigOption = RigOptions.First();

            pose_pack = LocalSource.FindAllByType(SnippetTuningResource.Type)
                .Select(x => x.Data<SnippetTuningResource>())
                .FirstOrDefault(x => x.Class == PosePackAttribute.Class);
            if (pose_pack != null)
                pose_pack_data = pose_pack.Root != null ? (PosePackInstance)ReadTunable(pose_pack.Root, typeof(PosePackInstance)) : new PosePackInstance();
            if (pose_pack_data?.Icon != null)
                PackIcon = LocalSource.Find(pose_pack_data.Icon)?.Data<DSTImageResource>();

            Animations = new ObservableCollection<AnimationContent>();
            foreach (var clip in LocalSource.FindAllByType(ClipResource.Type).Select(x => x.Data<ClipResource>()).ToArray())
            {
                var content = new AnimationContent(clip, this) { SortOrder = Animations.Count };
                var item = pose_pack_data?.PoseList.FirstOrDefault(x => x.PoseName == clip.ClipName);
                if (item != null)
                {
                    content.SortOrder = pose_pack_data.PoseList.IndexOf(item);
                    content.PackNameKey = ParseStringKey(item.PoseDisplayName);
                    content.PackDescriptionKey = ParseStringKey(item.Description);
                    if (item.Icon != null)
                        content.PackIcon = LocalSource.Find(item.Icon)?.Data<DSTImageResource>();
                }
                Animations.Add(content);
            }

            AddPosePack = new GenericUserCommand(() => !IsPosePack, ExecuteAddPosePack);
            CreateNew = new GenericUserCommand(ExecuteCreateNew);
            ImportAnimation = new GenericUserCommand(ExecuteImportAnimation);
            ExportAnimation = new GenericUserCommand(o => o is AnimationContent, ExecuteExportAnimation);
        }

        private static TunableInstanceAttribute PosePackAttribute => typeof(PosePackInstance).GetCustomAttribute<TunableInstanceAttribute>();

        public StringTableManager Localization { get; }

        /// <summary>
        /// The pack's clips, in the pose pack's order.
        /// </summary>
        public ObservableCollection<AnimationContent> Animations { get; }

        public bool IsPosePack => pose_pack != null;

        /// <summary>
        /// The pose pack's own icon, shown for a clip that has none.
        /// </summary>
        public DSTImageResource PackIcon { get; private set; }

        public ObservableCollection<AnimationRigOption> RigOptions { get; }

        /// <summary>
        /// The rig a new clip is made for.
        /// </summary>
        public AnimationRigOption SelectedRigOption
        {
            get => selected_rig_option;
            set => Set(ref selected_rig_option, value);
        }

        /// <summary>
        /// Whether ExportAnimation writes the clip as the package holds it or the game's clip of
        /// the same key.
        /// </summary>
        public AnimationExportMode ExportMode
        {
            get => export_mode;
            set => Set(ref export_mode, value);
        }

        public ICommand AddPosePack { get; }
        public ICommand CreateNew { get; set; }
        public ICommand ImportAnimation { get; }
        public ICommand ExportAnimation { get; }

        /// <summary>
        /// The text of a key in the pack's string table; empty when the table does not hold it.
        /// </summary>
        public string GetString(uint key)
        {
            return Localization.ContainsString(key) ? Localization.LocalizeString(key) : string.Empty;
        }

        /// <summary>
        /// Writes the text in every language; a key not yet in the table is replaced by a new one.
        /// </summary>
        public void SetString(ref uint key, string value)
        {
            if (key == 0 || !Localization.ContainsString(key))
                key = Localization.CreateKey();
            Localization.SetString(key, value);
        }

        /// <summary>
        /// A clip with no motion for the rig of the given name prefix ("a" adult, "c" child...),
        /// named and keyed by a name that the given files do not hold yet.
        /// </summary>
        public static ClipResource GenerateBlank(IResourceProvider source, string prefix)
        {
            var name = prefix + "_blank";
            for (int i = 1; source.Find(ClipResource.Type, FNV.Hash64(name)) != null; i++)
                name = $"{prefix}_blank_{i}";
            var clip = new ClipResource(new ResourceKey(ClipResource.Type, 0, FNV.Hash64(name)))
            {
                ClipName = name,
                ActorName = "x",
            };
            clip.Clip.Name = name;
            clip.Clip.Version = 2;
            clip.Clip.TickLength = 1f / 30f;
            clip.Clip.TickCount = 1;
            return clip;
        }

        /// <summary>
        /// Replaces every clip header of the package by one built from each clip as it stands.
        /// </summary>
        public void GenerateHeaders()
        {
            foreach (var header in LocalSource.FindAllByType(ClipHeaderResource.Type).ToArray())
                LocalPackage.Remove((IResourceKey)header);
            foreach (var content in Animations)
                LocalPackage.Add(new ClipHeaderResource(content.Clip), DBPFCompressionType.Zlib);
        }

        /// <summary>
        /// Writes the pose pack tuning from the clips: their names, string keys and icons, in sort
        /// order.
        /// </summary>
        public void SavePosePack()
        {
            if (!IsPosePack) return;
            pose_pack_data.PoseList = Animations.OrderBy(x => x.SortOrder).Select(x => new PosePackItem
            {
                PoseName = x.Name,
                PoseDisplayName = $"0x{x.PackNameKey:X8}",
                Description = $"0x{x.PackDescriptionKey:X8}",
                Icon = x.PackIcon == null ? null : new ResourceKey(x.PackIcon.Key),
            }).ToList();
            var attribute = PosePackAttribute;
            var root = new XElement("I",
                new XAttribute("c", attribute.Class),
                new XAttribute("i", attribute.InstanceType),
                new XAttribute("m", attribute.Module));
            pose_pack.XmlText = new XDocument(WriteTunable(pose_pack_data, root)).ToString();
        }

        private void ExecuteAddPosePack()
        {
            var name = "posepack_" + CloneUtils.GetTimestamp(DateTime.UtcNow);
            pose_pack_data = new PosePackInstance { Name = name, Id = FNV.Hash64(name) | 0x8000000000000000 };
            pose_pack = new SnippetTuningResource(new ResourceKey(SnippetTuningResource.Type, 0, pose_pack_data.Id));
            LocalPackage.Add(pose_pack, DBPFCompressionType.Zlib);
            SavePosePack();
            if (!Animations.Any())
                CreateNew.Execute(null);
            OnPropertyChanged(nameof(IsPosePack));
        }

        private void ExecuteCreateNew()
        {
            var clip = GenerateBlank(LocalSource, SelectedRigOption.Prefix);
            LocalPackage.Add(clip, DBPFCompressionType.Zlib);
            Animations.Add(new AnimationContent(clip, this) { SortOrder = Animations.Count });
            GenerateHeaders();
            SavePosePack();
        }

        /// <summary>
        /// Each chosen clip file comes in under the key of its clip name, in place of a clip of
        /// that key.
        /// </summary>
        private void ExecuteImportAnimation()
        {
            var result = Window.GetOpenFilepath(new FilePickerOptions { Multiselect = true, Extensions = { FilePickerOptions.Ext.Binary } });
            if (result?.Result != true) return;
            foreach (var file in result.FileNames)
            {
                var clip = new ClipResource();
                using (var stream = File.OpenRead(file))
                    clip.Read(stream);
                clip.Key.Instance = FNV.Hash64(clip.ClipName);
                var existing = Animations.FirstOrDefault(x => x.Clip.Key.Instance == clip.Key.Instance);
                if (existing != null)
                {
                    LocalPackage.Remove(existing.Clip);
                    existing.Clip = clip;
                }
                else
                    Animations.Add(new AnimationContent(clip, this) { SortOrder = Animations.Count });
                LocalPackage.Add(clip, DBPFCompressionType.Zlib);
            }
            GenerateHeaders();
            SavePosePack();
        }

        private void ExecuteExportAnimation(object parameter)
        {
            var content = (AnimationContent)parameter;
            var clip = ExportMode == AnimationExportMode.Game ? RemoteSource.Find(content.Clip.Key)?.Data<ClipResource>() : content.Clip;
            if (clip == null) return;
            var result = Window.GetSaveFilepath(new FilePickerOptions { DefaultFilepath = clip.ClipName, Extensions = { FilePickerOptions.Ext.Binary } });
            if (result?.Result != true) return;
            using (var stream = File.Create(result.FileName))
                clip.Write(stream);
        }

        private static uint ParseStringKey(string text) => string.IsNullOrEmpty(text) ? 0 : Convert.ToUInt32(text, 16);

        /// <summary>
        /// A tunable object as tuning XML: its XmlAttribute properties as attributes of the
        /// element, each Tunable property as a T element, each TunableList as an L element of U
        /// elements. Resource keys are written type:group:instance in hexadecimal.
        /// </summary>
        private static XElement WriteTunable(object value, XElement element)
        {
            foreach (var property in value.GetType().GetProperties())
            {
                var v = property.GetValue(value);
                if (v == null) continue;
                if (property.GetCustomAttribute<XmlAttributeAttribute>() is XmlAttributeAttribute attribute)
                    element.Add(new XAttribute(attribute.AttributeName, v));
                else if (property.GetCustomAttribute<TunableListAttribute>() is TunableListAttribute list)
                    element.Add(new XElement("L", new XAttribute("n", list.Name), ((IEnumerable)v).Cast<object>().Select(x => WriteTunable(x, new XElement("U")))));
                else if (property.GetCustomAttribute<TunableAttribute>() is TunableAttribute tunable)
                    element.Add(new XElement("T", new XAttribute("n", tunable.Name), v is IResourceKey k ? $"{k.Type:X8}:{k.Group:X8}:{k.Instance:X16}" : v.ToString()));
            }
            return element;
        }

        /// <summary>
        /// The reverse of WriteTunable; a value the element does not hold stays as constructed.
        /// </summary>
        private static object ReadTunable(XElement element, Type type)
        {
            var value = Activator.CreateInstance(type);
            foreach (var property in type.GetProperties())
            {
                if (property.GetCustomAttribute<XmlAttributeAttribute>() is XmlAttributeAttribute attribute)
                {
                    var text = (string)element.Attribute(attribute.AttributeName);
                    if (text != null)
                        property.SetValue(value, Convert.ChangeType(text, property.PropertyType));
                }
                else if (property.GetCustomAttribute<TunableListAttribute>() is TunableListAttribute list)
                {
                    var items = (IList)property.GetValue(value);
                    var item_type = property.PropertyType.GetGenericArguments()[0];
                    foreach (var u in element.Elements("L").Where(x => (string)x.Attribute("n") == list.Name).Elements("U"))
                        items.Add(ReadTunable(u, item_type));
                }
                else if (property.GetCustomAttribute<TunableAttribute>() is TunableAttribute tunable)
                {
                    var text = element.Elements("T").FirstOrDefault(x => (string)x.Attribute("n") == tunable.Name)?.Value;
                    if (text == null) continue;
                    if (property.PropertyType == typeof(ResourceKey))
                    {
                        var parts = text.Split(':');
                        property.SetValue(value, new ResourceKey(Convert.ToUInt32(parts[0], 16), Convert.ToUInt32(parts[1], 16), Convert.ToUInt64(parts[2], 16)));
                    }
                    else
                        property.SetValue(value, text);
                }
            }
            return value;
        }
    }
}
