/*
 * Base tree node for the tuning editor. Each node is built from an XML description element. It
 * keeps its children in an observable collection, with a sorted view and a filtered view. It links
 * upward through a weak parent reference to a root that holds the current selection. Create picks
 * the concrete subclass from the description's element name and its class and type attributes.
 * LoadElement fills a built tree from saved tuning XML. SaveElement writes back the children that
 * need tuning, and ExportElement with EmitClientBinarySchema produces client binary data plus one
 * schema per mapped class.
 */
using SolneNia.Data.IO.Images;
using SolneNia.Shared.IO.Audio;
using SolneNia.ViewModels;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Input;
using System.Xml.Linq;
#nullable enable

namespace SolneNia.TuningEditor.Models.Document.Elements;

public abstract class ElementModel : ViewModelBase, IElementModel, IDisposable
{
  private readonly string? _description;

  /// <summary>
  /// Held weakly, so a child does not keep its parent alive; once the target is collected, Parent
  /// reads as null.
  /// </summary>
  protected readonly WeakReference parent;

  private string? _displayName;

  private bool _isExpanded;

  /// <summary>
  /// Snapshot of Children ordered by SortChildren; it is not live and must be rebuilt whenever
  /// Children change.
  /// </summary>
  private IEnumerable<ElementModel>? _sortedChildren;

  private bool _isOptionalElement;

  private bool _isListElement;

  private bool _isTupleElement;

  private string? _listElementName;

  private ObservableCollection<ElementModel>? _children;

  private string? _class;

  private string[] _exportModes;

  private bool _loading;

  private ElementModel? _selectedElement;

  private int _depth;

  public abstract void LoadData(XElement e);

  public abstract XElement SaveData();

  public abstract XElement EmitClientBinaryData();

  /// <summary>
  /// The weak parent reference is set before IsListElement and IsTupleElement read Parent, so those
  /// checks see the new parent. Depth counts up from the root, which gets -1 + 1 = 0. ExportModes
  /// is split on commas without trimming, so "a,b" gives two modes but "a, b" gives "a" and " b".
  /// </summary>
  protected ElementModel(XElement xe, IElementModel? parent)
  {
    Class = xe.Attribute("class")?.Value;
    MappingClass = xe.Attribute("mapping_class")?.Value;
    Children = new ObservableCollection<ElementModel>();
    SortedChildren = new ObservableCollection<ElementModel>();
    this.parent = new WeakReference(parent);
    Name = xe.Attribute("name")?.Value ?? string.Empty;
    _description = xe.Attribute("description")?.Value;
    DisplayName = xe.Attribute("display")?.Value;
    Group = xe.Attribute("group")?.Value;
    ExportModes = xe.Attribute("export_modes")?.Value?.Split(',') ?? new string[0];
    TuningState = xe.Attribute("tuning_state")?.Value;
    IsListElement = Parent is TunableListElementModel;
    IsTupleElement = Parent is TunableTupleElementModel;
    // Subscribed after Children is assigned, so later adds and removes re-sort the view and notify
    // the document.
    Children.CollectionChanged += OnChildrenChanged;
    Depth = (parent?.Depth ?? -1) + 1;
    IsOptionalElement = parent is OptionalTunableElementModel;
    IsExpanded = true;
  }

  public string? DisplayName
  {
    get
    {
      return _displayName;
    }
    set
    {
      ElementModel? self = this;
      if (!string.Equals(_displayName, value, StringComparison.Ordinal))
      {
        _displayName = value;
        self.IsChanged = true;
        OnPropertyChanged("Display");
        OnPropertyChanged("DisplayName");
      }
    }
  }

  public string? Group { get; }

  public bool IsExpanded
  {
    get
    {
      return _isExpanded;
    }
    set
    {
      ElementModel? self = this;
      if (_isExpanded != value)
      {
        _isExpanded = value;
        self.IsChanged = true;
        OnPropertyChanged("IsExpanded");
      }
    }
  }

  public string? TuningState { get; }

  /// <summary>
  /// 根级别的节点展开后，让后面相连的所有节点也展开
  /// </summary>
  public void ExpandTree()
  {
    Stack<ElementModel> stack = new Stack<ElementModel>();
    stack.Push(this);
    while (stack.TryPop(out var v))
    {
      v.IsExpanded = true;
      foreach (var item in v.FilteredChildren)
      {
        stack.Push(item);
      }
    }
  }

  /// <summary>
  /// Selection lives on the root's SelectedElement rather than on each node, so at most one node
  /// per tree reports IsSelected.
  /// </summary>
  public bool IsSelected
  {
    get
    {
      return Root.SelectedElement == this;
    }
    set
    {
      ElementModel? self = this;
      if (IsSelected != value)
      {
        if (value)
        {
          // The previous selection is cleared first, so that node raises its own IsSelected change
          // before the root points here.
          if (Root.SelectedElement != null)
          {
            Root.SelectedElement.IsSelected = false;
          }
          Root.SelectedElement = this;
        }
        else
        {
          Root.SelectedElement = null;
        }
        self.IsChanged = true;
        OnPropertyChanged("IsSelected");
      }
    }
  }

  /// <summary>
  /// Optional elements show an empty label, list items show their ListElementName, and all other
  /// nodes show DisplayName.
  /// </summary>
  public virtual string? Display
  {
    get
    {
      if (!IsOptionalElement)
      {
        if (!IsListElement)
        {
          return DisplayName;
        }
        return ListElementName;
      }
      return "";
    }
  }

  public ICommand DuplicateCommand => Document.DuplicateCommand;

  public ICommand DeleteCommand => Document.DeleteCommand;

  public ICommand ClearCommand => Document.ClearCommand;

  public ICommand CopyCommand => Document.CopyCommand;

  public ICommand PasteCommand => Document.PasteCommand;

  public virtual bool CanDelete => IsListElement;

  public bool CanDuplicate => IsListElement;

  public virtual bool HideChildElements => false;

  public IEnumerable<ElementModel>? SortedChildren
  {
    get
    {
      return _sortedChildren;
    }
    protected set
    {
      ElementModel? self = this;
      if (!Equals(_sortedChildren, value))
      {
        _sortedChildren = value;
        self.IsChanged = true;
        OnPropertyChanged("FilteredChildren");
        OnPropertyChanged("SortedChildren");
      }
    }
  }

  public virtual IEnumerable<ElementModel>? FilteredChildren
  {
    get
    {
      // A child is visible when it matched the keyword itself (InFilter) or lies on the path to a
      // match (WeakInFilter).
      return SortedChildren.Where((ElementModel x) => x.InFilter || x.WeakInFilter);
    }
  }

  public bool IsOptionalElement
  {
    get
    {
      return _isOptionalElement;
    }
    set
    {
      ElementModel? self = this;
      if (_isOptionalElement != value)
      {
        _isOptionalElement = value;
        self.IsChanged = true;
        OnPropertyChanged("Display");
        OnPropertyChanged("IsOptionalElement");
      }
    }
  }

  public bool IsListElement
  {
    get
    {
      return _isListElement;
    }
    set
    {
      ElementModel? self = this;
      if (_isListElement != value)
      {
        _isListElement = value;
        self.IsChanged = true;
        OnPropertyChanged("Display");
        OnPropertyChanged("CanDelete");
        OnPropertyChanged("CanDuplicate");
        OnPropertyChanged("IsListElement");
      }
    }
  }

  public bool IsTupleElement
  {
    get
    {
      return _isTupleElement;
    }
    set
    {
      ElementModel? self = this;
      if (_isTupleElement != value)
      {
        _isTupleElement = value;
        self.IsChanged = true;
        OnPropertyChanged("IsTupleElement");
      }
    }
  }

  public TuningDocumentModel? Document => Root as TuningDocumentModel;

  public string? ListElementName
  {
    get
    {
      return _listElementName;
    }
    set
    {
      ElementModel? self = this;
      if (!string.Equals(_listElementName, value, StringComparison.Ordinal))
      {
        _listElementName = value;
        self.IsChanged = true;
        OnPropertyChanged("Display");
        OnPropertyChanged("ListElementName");
      }
    }
  }

  public ObservableCollection<ElementModel> Children
  {
    get
    {
      return _children;
    }
    set
    {
      ElementModel? self = this;
      if (!Equals(_children, value))
      {
        _children = value;
        self.IsChanged = true;
        OnPropertyChanged("ExportClientBinary");
        OnPropertyChanged("AllElements");
        OnPropertyChanged("NeedsTuning");
        OnPropertyChanged("SolneNia.TuningEditor.Models.Document.Elements.IElementModel.Children");
        OnPropertyChanged("Children");
      }
    }
  }

  public string? Class
  {
    get
    {
      return _class;
    }
    set
    {
      ElementModel? self = this;
      if (!string.Equals(_class, value, StringComparison.Ordinal))
      {
        _class = value;
        self.IsChanged = true;
        OnPropertyChanged("Class");
      }
    }
  }

  public string? MappingClass { get; }

  public virtual string Name { get; }

  public ElementModel ViewModel => this;

  /// <summary>
  /// Falls back through ancestors, so a node without its own description shows the nearest
  /// ancestor's.
  /// </summary>
  public string? Description => _description ?? ParentElement?.Description;

  /// <summary>
  /// Climbs Parent links to the topmost node; if a weak parent was collected, the climb stops at
  /// the last live node.
  /// </summary>
  public IElementModel Root
  {
    get
    {
      IElementModel current;
      IElementModel result = (current = this);
      while (current.Parent != null)
      {
        result = (current = current.Parent);
      }
      return result;
    }
  }

  public ElementModel? ParentElement => Parent as ElementModel;

  public string[] ExportModes
  {
    get
    {
      return _exportModes;
    }
    set
    {
      ElementModel? self = this;
      if (!Equals(_exportModes, value))
      {
        _exportModes = value;
        self.IsChanged = true;
        OnPropertyChanged("ExportClientBinary");
        OnPropertyChanged("ExportModes");
      }
    }
  }

  public virtual bool ExportClientBinary
  {
    get
    {
      // True when this node, its parent or its grandparent lists "client_binary". Otherwise it is
      // true only if some descendant exports, found recursively through children.
      if (!ExportModes.Contains("client_binary") && ParentElement?.ExportModes?.Contains("client_binary") != true && ParentElement?.ParentElement?.ExportModes?.Contains("client_binary") != true)
      {
        return Children.Any((ElementModel x) => x.ExportClientBinary);
      }
      return true;
    }
  }

  public virtual bool MergeExportElement => false;

  public bool Loading
  {
    get
    {
      return _loading;
    }
    set
    {
      ElementModel? self = this;
      if (_loading != value)
      {
        _loading = value;
        self.IsChanged = true;
        OnPropertyChanged("Loading");
      }
    }
  }

  public virtual IEnumerable<ElementModel> AllElements => Children;

  private bool _inFilter = true;

  public bool InFilter
  {
    get
    {
      return _inFilter;
    }
    set
    {
      ElementModel? self = this;
      if (_inFilter != value)
      {
        _inFilter = value;
        self.IsChanged = true;
        OnPropertyChanged("InFilter");
      }
    }
  }

  private bool _weakInFilter = true;

  public bool WeakInFilter
  {
    get
    {
      return _weakInFilter;
    }
    set
    {
      ElementModel? self = this;
      if (_weakInFilter != value)
      {
        _weakInFilter = value;
        self.IsChanged = true;
        OnPropertyChanged("WeakInFilter");
      }
    }
  }

  /// <summary>
  /// Only detaches the Children handler; children themselves are not disposed.
  /// </summary>
  public void Dispose()
  {
    if (Children != null)
    {
      Children.CollectionChanged -= OnChildrenChanged;
    }
  }

  public ElementModel? SelectedElement
  {
    get
    {
      return _selectedElement;
    }
    set
    {
      ElementModel? self = this;
      if (!Equals(_selectedElement, value))
      {
        _selectedElement = value;
        self.IsChanged = true;
        OnPropertyChanged("SelectedElement");
      }
    }
  }

  /// <summary>
  /// The argument must be an ElementModel; any other IElementModel fails the cast.
  /// </summary>
  public void Remove(IElementModel e)
  {
    Children.Remove((ElementModel)e);
  }

  public void Add(IElementModel e)
  {
    Children.Add((ElementModel)e);
  }

  public IElementModel? Parent
  {
    get
    {
      return parent?.Target as IElementModel;
    }
    set
    {
      ElementModel? self = this;
      if (!Equals(Parent, value))
      {
        // Writes the weak reference's target in place rather than replacing the reference.
        parent.Target = value;
        self.IsChanged = true;
        OnPropertyChanged("ParentElement");
        OnPropertyChanged("Description");
        OnPropertyChanged("ExportClientBinary");
        OnPropertyChanged("Parent");
      }
    }
  }

  /// <summary>
  /// Recursive: a node needs tuning when any child does, unless a subclass overrides this.
  /// </summary>
  public virtual bool NeedsTuning => Children.Any((ElementModel x) => x.NeedsTuning);

  IEnumerable<IElementModel> IElementModel.Children => Children;

  public int Depth
  {
    get
    {
      return _depth;
    }
    set
    {
      ElementModel? self = this;
      if (_depth != value)
      {
        _depth = value;
        self.IsChanged = true;
        OnPropertyChanged("Depth");
      }
    }
  }

  public override void OnPropertyChanged([CallerMemberName] string propertyName = null)
  {
    base.OnPropertyChanged(propertyName);
    // Keeps the computed Display label in step with the three properties it reads.
    if (propertyName == "IsListElement" || propertyName == "DisplayName" || propertyName == "ListElementName")
    {
      OnPropertyChanged("Display");
    }
    if (propertyName == "IsExpanded")
    {
      if (IsExpanded)
      {
        // Auto-expands children needing tuning only when at most ten descendants need tuning.
        // Matching descendants are numbered 0, 1, 2 and so on, numbers above 10 are dropped, and
        // the last number kept is taken. With 4 matches val is 3, and children are expanded. With
        // 15 matches val is 10, and nothing is expanded. With none, val defaults to 0 and the loop
        // finds nothing.
        int num = 10;
        int val = this.Descendants().Where((IElementModel x) => x.NeedsTuning).Select((IElementModel _, int e) => e).TakeWhile((int e) => e <= num)
            .LastOrDefault();
        if (val < num)
        {
          foreach (ElementModel child in Children)
          {
            if (child.NeedsTuning)
            {
              // Setting a child's IsExpanded re-enters this method for that child, so the
              // expansion cascades down the tree.
              child.IsExpanded = IsExpanded;
            }
          }
        }
      }
      else
      {
        // Collapsing is unconditional and cascades through every level, again via each child's own
        // IsExpanded change.
        foreach (ElementModel child2 in Children)
        {
          child2.IsExpanded = false;
        }
      }
    }
  }

  public virtual void OnChildrenChanged(object? sender, NotifyCollectionChangedEventArgs x)
  {
    // Nodes that hide their children get an empty view and send no document-changed notice.
    if (HideChildElements)
    {
      SortedChildren = Enumerable.Empty<ElementModel>();
    }
    else
    {
      SortChildren();
      Document?.NotifyDocumentChanged();
    }
    // Only Add and Remove are distinguished; Replace, Move and Reset actions are reported as
    // Default.
    ElementModelChangeType type = ElementModelChangeType.Default;
    switch (x.Action)
    {
      case NotifyCollectionChangedAction.Add:
        type = ElementModelChangeType.Added;
        break;
      case NotifyCollectionChangedAction.Remove:
        type = ElementModelChangeType.Removed;
        break;
    }
    Document.OnElementChildrenChanged(this, type);

    OnPropertyChanged("FilteredChildren");
  }

  private void SortChildren()
  {
    // Nodes needing tuning come first, then ordering is by Display label; ToArray fixes the result
    // as a snapshot.
    SortedChildren = Children.OrderByDescending((ElementModel x) => x.NeedsTuning).ThenBy((ElementModel y) => y.Display).ToArray();
  }

  /// <summary>
  /// Runs parent-first, so each node sees its parent's fresh InFilter value. A blank keyword sets
  /// WeakInFilter on every node, which shows the whole tree. Otherwise a node matches if its parent
  /// matched, so a match shows its whole subtree, or if its Display contains the keyword, ignoring
  /// case.
  /// </summary>
  internal void Filter(string keyword)
  {
    WeakInFilter = false;
    InFilter = false;
    if (string.IsNullOrWhiteSpace(keyword))
    {
      WeakInFilter = true;
    }
    else
    {
      if (ParentElement?.InFilter ?? false)
      {
        InFilter = true;
      }
      if (!InFilter)
      {
        InFilter = Display?.ToLower()?.Contains(keyword.ToLower()) == true;
      }
      if (InFilter)
      {
        // Marks ancestors visible up to the first one already shown. For example, with keyword
        // "buff" and tree Root > A > B where only B reads "Buff List", A and Root get
        // WeakInFilter.
        for (ElementModel parentElement = ParentElement; parentElement != null && !(parentElement.InFilter || parentElement.WeakInFilter); parentElement = parentElement.ParentElement)
        {
          parentElement.WeakInFilter = true;
        }
      }
    }
    foreach (ElementModel child in Children)
    {
      child.Filter(keyword);
    }
    OnPropertyChanged("FilteredChildren");
  }

  public virtual bool HasKeyword(string keyword)
  {
    // Case-insensitive check of this node, every descendant and then every ancestor; a match
    // anywhere on that line returns true.
    if (Display?.ToLower()?.Contains(keyword.ToLower()) == true || this.Descendants().OfType<ElementModel>().Any((ElementModel x) => x.Display?.ToLower()?.Contains(keyword.ToLower()) == true))
    {
      return true;
    }
    for (ElementModel? p = ParentElement; p != null; p = p.ParentElement)
    {
      if (p.Display?.ToLower()?.Contains(keyword.ToLower()) == true)
      {
        return true;
      }
    }
    return false;
  }

  /// <summary>
  /// Dispatches first on the element's local name, then on its class attribute, then on its type
  /// attribute. Unknown names become DefaultElementModel.
  /// </summary>
  public static ElementModel Create(XElement e, IElementModel parent)
  {
    ElementModel? result = null;
    DateTime start = DateTime.Now;
    string localName;
    switch (localName = e.Name.LocalName)
    {
      case "Instance":
        result = new InstanceElementModel(e, parent);
        break;
      case "Tunable":
        switch (e.Attribute("class")?.Value)
        {
          case "TunableLocalizedString":
            result = new TunableLocalizedStringModel(e, parent);
            break;
          case "TunableReference":
            switch (e.Attribute("type")?.Value)
            {
              case "slot_type":
                result = new TunableSlotTypeModel(e, parent);
                break;
              case "caspart":
                result = new CASPartReferenceModel(e, parent);
                break;
              case "object":
                result = new DefinitionReferenceModel(e, parent);
                break;
              default:
                result = new TunableReferenceModel(e, parent);
                break;
            }
            break;
          default:
            switch (e.Attribute("type")?.Value)
            {
              case "bool":
                result = new TunableBooleanModel(e, parent);
                break;
              case "ResourceKey":
                {
                  // The resource_types attribute is read without a null check and compared against
                  // "0x" plus eight lowercase hex digits of each known tuning type.
                  string rt = e.Attribute("resource_types").Value;
                  if (rt == "0x" + DSTImageResource.TuningType.ToString("x8"))
                  {
                    result = new ImageReferenceModel(e, parent);
                  }
                  else if (rt == "0x" + DSTImageResource.TuningType2.ToString("x8"))
                  {
                    result = new LargeImageReferenceModel(e, parent);
                  }
                  else if (rt == "0x" + AudioConfigurationResource.TuningType.ToString("x8"))
                  {
                    result = new Shared.ViewModels.Tuning.Document.Elements.AudioReferenceModel(e, parent);
                  }
                  else
                  {
                    result = new ResourceKeyReferenceModel(e, parent);
                  }
                  break;
                }
              default:
                result = new TunableElementModel(e, parent);
                break;
            }
            break;
        }
        break;
      case "TunableEnum":
        result = new TunableEnumElementModel(e, parent);
        break;
      case "TunableVariant":
        if (e.Attribute("class")?.Value == "OptionalTunable")
        {
          result = new OptionalTunableElementModel(e, parent);
        }
        else
        {
          result = new TunableVariantElementModel(e, parent);
        }
        break;
      case "TunableList":
        result = new TunableListElementModel(e, parent);
        break;
      case "TunableTuple":
        if (e.Attribute("class")?.Value == "TunableColorRGBA")
        {
          result = new TunableColorRGBAElementModel(e, parent);
        }
        else
        {
          result = new TunableTupleElementModel(e, parent);
        }
        break;
      case "TdescFragTag":
        {
          // Builds a TuningRootDescriptionModel for the fragment's class and deep-copies the first
          // element of its TuningDescription. It overrides the copy's name, description and
          // display with the fragment's own, then builds the node from that copy recursively.
          XElement firstChild = new XElement(new TuningRootDescriptionModel(e.Attribute("class")?.Value, null, null).TuningDescription.Elements().First());
          firstChild.SetAttributeValue("name", e.Attribute("name")?.Value);
          firstChild.SetAttributeValue("description", e.Attribute("description")?.Value);
          firstChild.SetAttributeValue("display", e.Attribute("display")?.Value);
          result = Create(firstChild, parent);
          break;
        }
      case "Check":
        result = new DefaultElementModel(e, parent);
        break;
      case "Module":
        result = new ModuleElementModel(e, parent);
        break;
      case "Class":
        result = new ClassElementModel(e, parent);
        break;
      case "EnumItem":
        result = new EnumItemElementModel(e, parent);
        break;
      case "Deleted":
        result = new DeleteElementModel(e, parent);
        break;
      default:
        result = new DefaultElementModel(e, parent);
        break;
    }
    _ = DateTime.Now - start;
    return result;
  }

  public virtual void Paste(XElement xml)
  {
    LoadElement(xml);
  }

  /// <summary>
  /// Pasted XML carries the name in an "n" attribute. It fits only when that name equals Name and
  /// its element name matches the one SaveData would emit.
  /// </summary>
  public virtual bool CanPaste(XElement xml)
  {
    return Name == (xml.Attribute("n")?.Value ?? "") && SaveData().Name.LocalName == xml.Name.LocalName;
  }

  /// <summary>
  /// Schemas are emitted before data, parent before children, into one shared list. Children are
  /// visited by Name and only if they export. A tuple directly under a variant is flattened: its
  /// schema attribute and child elements are added to the variant's element instead of nesting.
  /// </summary>
  public XElement ExportElement(List<XElement> schemas)
  {
    ElementModel? self = this;
    self.EmitClientBinarySchema(schemas);
    XElement xElement2 = self.EmitClientBinaryData();
    if (!MergeExportElement)
    {
      foreach (ElementModel item in from x in self.AllElements
                                    where x.ExportClientBinary
                                    orderby x.Name
                                    select x)
      {
        XElement xElement3 = item.ExportElement(schemas);
        if (this is TunableVariantElementModel && item is TunableTupleElementModel)
        {
          xElement2.Add(xElement3.Attributes(XName.Get("schema")));
          xElement2.Add(xElement3.Elements());
        }
        else
        {
          xElement2.Add(xElement3);
        }
      }
    }
    return xElement2;
  }

  public virtual XElement SaveElement()
  {
    ElementModel? self = this;
    XElement xe = self.SaveData();
    // Children are written in Children order, not the sorted view, and only those
    // ShouldSaveChildElement accepts.
    foreach (ElementModel child in from x in self.Children
                                   where ShouldSaveChildElement(x)
                                   select x)
    {
      XElement content = child.SaveElement();
      xe.Add(content);
    }
    return xe;
  }

  public virtual bool ShouldSaveChildElement(ElementModel child)
  {
    return child.NeedsTuning;
  }

  /// <summary>
  /// 给一个节点设置值
  /// </summary>
  public void LoadElement(XElement xe)
  {
    Loading = true;
    ElementModel? self = this;
    self.LoadData(xe);
    if (self is TunableListElementModel l)
    {
      using IEnumerator<XElement> enumerator = xe.Elements().GetEnumerator();
      /** 调谐元素如果有列表 **/
      while (enumerator.MoveNext())
      {
        XElement current = enumerator.Current;
        // Each saved list item gets a fresh node from a copy of the template, is loaded before it
        // joins Children, and then the items are renumbered.
        ElementModel child = Create(new XElement(l.TemplateItem), l);
        child.LoadElement(current);
        l.Children.Add(child);
      }
      l.NumberElements();
    }
    else if (self is TunableTupleElementModel t)
    {
      using IEnumerator<XElement> enumerator = xe.Elements().GetEnumerator();
      /** 调谐元素如果有元组 **/
      while (enumerator.MoveNext())
      {
        XElement current = enumerator.Current;
        // Saved entries are matched by "n" against both present children and potential elements. A
        // matched potential element is moved into Children; unmatched entries are ignored.
        ElementModel? child = t.Children.Union(t.PotentialElements).FirstOrDefault((ElementModel x) => x.Name == current.Attribute("n")?.Value);
        if (child != null)
        {
          child.LoadElement(current);
          if (!t.Children.Contains(child))
          {
            t.PotentialElements.Remove(child);
            t.Children.Add(child);
          }
        }
      }
    }
    else
    {
      using IEnumerator<XElement> enumerator = xe.Elements().GetEnumerator();
      /** 调谐元素如果有子元素 **/
      while (enumerator.MoveNext())
      {
        XElement current = enumerator.Current;
        string? innerName = current.Attribute("n")?.Value;
        // Other nodes only load into existing children with the same name; no node is created for
        // an unknown entry.
        self.Children.FirstOrDefault((ElementModel x) => x.Name == innerName)?.LoadElement(current);
      }
    }
    OnChildrenLoaded();
    Loading = false;
  }

  public virtual void OnChildrenLoaded()
  {
    // Re-sorts once after loading, since in-place loads change NeedsTuning without raising a
    // collection change.
    SortChildren();
  }

  public virtual void EmitClientBinarySchema(List<XElement> schemas)
  {
    // The schema is named after the parent's MappingClass when set, or this node's Class
    // otherwise.
    string? cls = ParentElement?.MappingClass ?? Class;
    // No schema is made for merged nodes, lists, unnamed classes, names already in the list, or
    // nodes without elements. The name check means each class appears once per export.
    if (MergeExportElement || this is TunableListElementModel || string.IsNullOrEmpty(cls) || schemas.Any((XElement x) => x.Attribute("name")?.Value == cls) || !AllElements.Any())
    {
      return;
    }
    XElement schema = new XElement(XName.Get("Schema"), new XAttribute(XName.Get("name"), cls), new XElement("Columns", from x in AllElements.OrderBy((ElementModel x) => x.Name)
                                                                                                                       where x.ExportClientBinary
                                                                                                                       select new XElement(XName.Get("Column"), new XAttribute(XName.Get("name"), x.Name), new XAttribute(XName.Get("type"), x.GetSchemaColumnType()), new XAttribute(XName.Get("flags"), "0x00000000"))));
    // The schema is kept only when SchemaHashMap knows the class; otherwise the built element is
    // discarded.
    if (SchemaHashMap.Map.ContainsKey(cls!))
    {
      schema.Add(new XAttribute("schema_hash", SchemaHashMap.Map[cls!]));
      schemas.Add(schema);
    }
  }

  public virtual string GetSchemaColumnType()
  {
    return "Object";
  }

  public override string ToString()
  {
    return Display;
  }
}
