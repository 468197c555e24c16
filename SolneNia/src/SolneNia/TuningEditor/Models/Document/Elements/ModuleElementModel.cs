/*
 * Represents a module as a tuning root whose instance number is the 64-bit FNV hash of its name
 * with dots changed to dashes, so "a.b" is hashed as "a-b". Children come from each child element
 * that is not Deleted. LoadData later replaces both the hashed instance and the name with the
 * stored s and n attributes.
 */
using SolneNia.Data.Util;
using System.Linq;
using System.Xml.Linq;

namespace SolneNia.TuningEditor.Models.Document.Elements;

public class ModuleElementModel : ElementModel, ITuningRoot
{
    private string _instanceName;
    private ulong  _instance;

    public ModuleElementModel(XElement xe, IElementModel parent) : base(xe, parent)
    {
        InstanceName = xe.Attribute("name")?.Value;
        // A missing name attribute makes InstanceName null, and Replace then throws.
        Instance     = FNV.Hash64(InstanceName.Replace(".", "-"));
        foreach (var ele in xe.Elements().Where(x => x.Name.LocalName != "Deleted")
                              .Select(x => Create(x, this)))
            Children.Add(ele);
    }

    public override string Display => Name;

    /// <summary>
    /// Hashes the base Name rather than InstanceName, so it is not updated by changes made through
    /// the InstanceName setter.
    /// </summary>
    public uint SimDataGroup => FNV.Hash24(Name);

    public string InstanceName
    {
        get => _instanceName;
        set
        {
            if (string.Equals(_instanceName, value)) return;
            _instanceName = value;
            IsChanged     = true;
            OnPropertyChanged();
        }
    }

    public ulong Instance 
    {
        get => _instance;
        set
        {
            if (_instance == value) return;
            _instance = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    public override void LoadData(XElement e)
    {
        Instance     = ulong.Parse(e.Attribute("s")?.Value ?? "0");
        InstanceName = e.Attribute("n")?.Value ?? string.Empty;
    }

    public override XElement SaveData() => new XElement(XName.Get("M"),
            new XAttribute(XName.Get("n"), InstanceName),
            new XAttribute(XName.Get("s"), Instance));

    public override XElement EmitClientBinaryData() => new XElement(XName.Get("I"),
                                                                    new XAttribute(XName.Get("name"), InstanceName),
                                                                    new XAttribute(XName.Get("schema"), InstanceName),
                                                                    new XAttribute(XName.Get("type"), "Object"));
}
