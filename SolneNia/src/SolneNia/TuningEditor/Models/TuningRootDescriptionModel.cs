using System.Linq;
using System.Xml.Linq;
using SolneNia.TuningEditor.Data;
using SolneNia.Util;
using SolneNia.ViewModels;

namespace SolneNia.TuningEditor.Models;

/// <summary>
/// Model for the description of a tunable instance, tuning pack or tdesc fragment
/// </summary>
public class TuningRootDescriptionModel : ViewModelBase
{
    // -------------------------------------------------------------------------------------------
	// Constructors
    // -------------------------------------------------------------------------------------------
	
    public TuningRootDescriptionModel(string name, string path = null, string fullPath = null)
    {
        this.Name = name;
        this.path = path;
        this.FullPath = fullPath;
    }
    
    /// <summary>
    /// Only IsFragment reads this path; FullPath is kept separately and never inspected here.
    /// </summary>
    private readonly string path;

    // -------------------------------------------------------------------------------------------
	// Properties
    // -------------------------------------------------------------------------------------------
    
    public string FullPath { get; }
    
    /// <summary>
    /// Source for the tuning descriptions
    /// </summary>
    public ITDescSource TDescSource
    {
        get { return TuningEditorData.TDescSource; }
    }
    
    /// <summary>
    /// Document of the description
    /// </summary>
    public XDocument Document
    {
        get { return this.TDescSource.Repository.Get(this.Name); }
    }

    /// <summary>
    /// Checks wether this description belongs to a fragment
    /// </summary>
    public bool IsFragment
    {
        // The match ignores case, so "TDescFrag" counts as well. A description with no path is
        // never a fragment.
        get { return path != null && path.ToLower().Contains("tdescfrag"); }
    }
    
    /// <summary>
    /// Gets the tuning description element
    /// </summary>
    public XElement TuningDescription
    {
        // The tuning description is taken to be the first child element of the document root.
        // First() throws if the root has no child elements.
        get { return this.Document.Root.Elements().First(); }
    }
    
    /// <summary>
    /// Name of the instance
    /// </summary>
    public string Name { get; }
    
    /// <summary>
    /// Display name for the instance, this is just a nicer version of name
    /// </summary>
    public string DisplayName
    {
        get
        {
            // Underscores become spaces before the camel-case split, and the result is trimmed at
            // both ends.
            return StringUtil.SplitCamelCase(Name.Replace('_', ' ')).Trim();
        }
    }
    
    private string type;
    
    /// <summary>
    /// Gets the instance type according to the repository from the instance name given to the constructor
    /// </summary>
    public string Type
    {
        get
        {
            // The type is looked up once and then cached. A null result is not cached, so it is
            // looked up again on the next read.
            if (type == null) type = this.TDescSource.Repository.GetInstanceType(this.Name);
            return type;
        }
    }

    // -------------------------------------------------------------------------------------------
	// Overrides from object
    // -------------------------------------------------------------------------------------------

    protected bool Equals(TuningRootDescriptionModel other)
    {
        // Identity is the name alone, so two models with the same name but different paths are
        // equal.
        return string.Equals(this.Name, other.Name);
    }

    public override bool Equals(object obj)
    {
        if (ReferenceEquals(null, obj)) return false;
        if (ReferenceEquals(this, obj)) return true;
        if (obj.GetType() != this.GetType()) return false;
        return Equals((TuningRootDescriptionModel)obj);
    }

    public override int GetHashCode()
    {
        // The hash comes from the name only, to stay consistent with Equals.
        return this.Name != null ? this.Name.GetHashCode() : 0;
    }

    public override string ToString()
    {
        return GetType().Name + ": " + this.DisplayName;
    }
}
