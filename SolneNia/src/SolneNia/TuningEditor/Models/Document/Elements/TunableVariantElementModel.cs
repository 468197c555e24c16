/*
 * Models a tunable variant element: a node whose XML children are the alternative variants, of
 * which one is selected at a time and rebuilt as the node's only child. The constructor reads the
 * variant list, the child templates and the default name, then selects the default. Selecting a
 * variant triggers OnPropertyChanged, which clears Children, builds a child from a copy of the
 * matching template and marks the document changed. LoadData and SaveData round-trip the choice
 * through the "t" attribute, and EmitClientBinaryData writes it as a 32-bit hash.
 * TunableVariantTypeModel holds one variant's name, display name, description and class.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Xml.Linq;
using SolneNia.Data.Util;

namespace SolneNia.TuningEditor.Models.Document.Elements
{
    public class TunableVariantElementModel : ElementModel
    {
        private ObservableCollection<XElement> variantTemplates;
        private ObservableCollection<TunableVariantTypeModel> variants;
        private TunableVariantTypeModel selectedVariant;

        public TunableVariantElementModel(XElement xe, IElementModel parent) : base(xe, parent)
        {
            // Loading stays true while SelectedVariant is first set, so building the initial child
            // does not expand the node.
            Loading = true;
            Variants = new ObservableCollection<TunableVariantTypeModel>(xe.Elements().Select(x => new TunableVariantTypeModel(x)));
            // Templates must be assigned before SelectedVariant below, because the children
            // rebuild reads them.
            VariantTemplates = new ObservableCollection<XElement>(xe.Elements());
            DefaultVariant = xe.Attribute("default")?.Value;
            // Falls back to the first variant when the default name is missing or matches none;
            // with no child elements, the selection stays null.
            SelectedVariant = Variants.FirstOrDefault(x => x.Name == DefaultVariant) ?? Variants.FirstOrDefault();
            Loading = false;
        }

        public ObservableCollection<XElement> VariantTemplates
        {
            get => variantTemplates;
            set
            {
                if(object.Equals(variantTemplates, value))
                {
                    return;
                }
                variantTemplates = value;
                IsChanged = true;
                OnPropertyChanged(nameof(VariantTemplates));
            }
        }

        public string DefaultVariant { get; }

        /// <summary>
        /// Needs tuning when the choice differs from the default, e.g. default "enabled" with
        /// "disabled" selected; with no default attribute, any named selection counts.
        /// </summary>
        public override bool NeedsTuning => base.NeedsTuning || (SelectedVariant != null && SelectedVariant.Name != DefaultVariant);

        public ObservableCollection<TunableVariantTypeModel> Variants
        {
            get => variants;
            set
            {
                if(object.Equals(variants, value))
                {
                    return;
                }
                variants = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Variants));
            }
        }

        /// <summary>
        /// Merged into export only for an OptionalTunable that is still on its default variant,
        /// with nothing else needing tuning.
        /// </summary>
        public override bool MergeExportElement => Class == "OptionalTunable" && !NeedsTuning;

        public TunableVariantTypeModel SelectedVariant
        {
            get => selectedVariant;
            set
            {
                if(object.Equals(selectedVariant, value))
                {
                    return;
                }
                selectedVariant = value;
                IsChanged = true;
                // NeedsTuning and MergeExportElement depend on the selection, so they are notified
                // first; the SelectedVariant notice comes last and starts the children rebuild.
                OnPropertyChanged(nameof(NeedsTuning));
                OnPropertyChanged(nameof(MergeExportElement));
                OnPropertyChanged(nameof(SelectedVariant));
            }
        }

        public override void OnPropertyChanged(string propertyName)
        {
            base.OnPropertyChanged(propertyName);
            if(propertyName == nameof(SelectedVariant))
            {
                Children.Clear();
                if(SelectedVariant != null)
                {
                    // The template is copied with new XElement, so edits to the built child do not
                    // reach the stored template; Create receives this node as parent.
                    ElementModel view = Create(VariantTemplates.Where(y => y.Attribute("name")?.Value == SelectedVariant.Name).Select(x => new XElement(x)).FirstOrDefault(), this);
                    // A built child of class "TunableExistance" is not shown, which leaves
                    // Children empty.
                    if(view.Class != "TunableExistance")
                    {
                        Children.Add(view);
                    }
                }
                // Only changes made after construction expand the node.
                if(!Loading)
                {
                    IsExpanded = true;
                }
                Document?.NotifyDocumentChanged();
            }
        }

        public override string GetSchemaColumnType()
        {
            return "Variant";
        }

        public override void LoadData(XElement e)
        {
            // A missing "t" attribute or an unknown name sets the selection to null, which clears
            // Children.
            SelectedVariant = Variants.FirstOrDefault(x => x.Name == e.Attribute("t")?.Value);
        }

        public override XElement SaveData()
        {
            // Writes element "V" with "n" for the name and "t" for the variant, the same attribute
            // LoadData reads back.
            XElement e = new XElement(XName.Get("V"));
            if(!string.IsNullOrEmpty(Name))
            {
                e.Add(new XAttribute(XName.Get("n"), Name));
            }
            if(!string.IsNullOrEmpty(SelectedVariant?.Name))
            {
                e.Add(new XAttribute(XName.Get("t"), SelectedVariant.Name));
            }
            return e;
        }

        public override XElement EmitClientBinaryData()
        {
            XElement e = new XElement(XName.Get("V"));
            if(!string.IsNullOrEmpty(Name))
            {
                e.Add(new XAttribute(XName.Get("name"), Name));
            }
            if(!string.IsNullOrEmpty(SelectedVariant?.Name))
            {
                // The variant is written as "0x" plus eight uppercase hex digits of FNV.Hash32 of
                // the name.
                e.Add(new XAttribute(XName.Get("variant"), "0x" + FNV.Hash32(SelectedVariant.Name).ToString("X8")));
            }
            return e;
        }

        public override void EmitClientBinarySchema(System.Collections.Generic.List<XElement> schemas)
        {

        }

    }

    public class TunableVariantTypeModel : ViewModels.ViewModelBase
    {
        private string name;
        private string displayName;
        private string description;
        private string @class;

        public TunableVariantTypeModel(XElement xe)
        {
            Name = xe.Attribute("name")?.Value;
            // DisplayName falls back to Name when the "display" attribute is absent.
            DisplayName = xe.Attribute("display")?.Value ?? Name;
            Description = xe.Attribute("description")?.Value;
            Class = xe.Attribute("class")?.Value;
        }

        public string Name
        {
            get => name;
            set
            {
                if(string.Equals(name, value, StringComparison.Ordinal))
                {
                    return;
                }
                name = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Name));
            }
        }

        public string DisplayName
        {
            get => displayName;
            set
            {
                if(string.Equals(displayName, value, StringComparison.Ordinal))
                {
                    return;
                }
                displayName = value;
                IsChanged = true;
                OnPropertyChanged(nameof(DisplayName));
            }
        }

        public string Description
        {
            get => description;
            set
            {
                if(string.Equals(description, value, StringComparison.Ordinal))
                {
                    return;
                }
                description = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Description));
            }
        }

        public string Class
        {
            get => @class;
            set
            {
                if(string.Equals(@class, value, StringComparison.Ordinal))
                {
                    return;
                }
                @class = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Class));
            }
        }

    }
}
