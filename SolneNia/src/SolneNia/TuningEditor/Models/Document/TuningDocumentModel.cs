/*
 * View model for one tuning document. It wraps a root ElementModel built from XML and presents
 * itself as an IElementModel whose only child is that root. It also holds the duplicate, delete,
 * copy, paste and clear commands, and each command acts on its parameter when that is an
 * ElementModel, otherwise on SelectedElement. SaveDocument serializes the root, and LoadDocument
 * feeds the source document back into the existing root while LoadingData holds back
 * DocumentChanged. Changes to Filter and SelectedGroup pass through OnPropertyChanged to re-filter
 * the whole tree. The window-only constructor leaves Root and Groups null.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using System.Xml.Linq;
using SolneNia.Resources;
using SolneNia.TuningEditor.Data;
using SolneNia.TuningEditor.Models.Document.Elements;
using SolneNia.ViewModels;

namespace SolneNia.TuningEditor.Models.Document
{
    public class TuningDocumentModel : ViewModelBase, IElementModel, IDisposable
    {
	    public TuningDocumentModel( IWindow window )
	    {
		    this.Window = window;
            this.RootList = new ObservableCollection<ElementModel>();
            this.SetupCommands();
        }
	    
        /// <summary>
        /// Create a new instance with a given window and document
        /// </summary>
        /// <param name="window"></param>
        /// <param name="xd">Document with a root which has at least one child</param>
        public TuningDocumentModel(IWindow window, XElement xd) : this(window)
        {
	        // Root must be assigned before SelectedGroup is set below, because that setter leads
	        // OnPropertyChanged to call Root.Filter.
	        this.Root                         = ElementModel.Create( xd, this );
            this.RootList.Add(this.Root);
            // The "all" label comes first, followed by the distinct groups of the root's direct
            // children, sorted. Example: children in groups B, A, B give [all, A, B]; Union also
            // drops a child group that equals the label.
            this.Groups                       = new[] { Strings.clone_filter_all }.Union( this.Root.Children.Select( x => x.Group ).Distinct().OrderBy( x => x ) ).ToList();
            if ( !this.Groups.Contains( this.SelectedGroup ) )
            {
                // Skip(1) passes over the "all" label, so the first real group is selected, for
                // example A from [all, A, B]. With no child groups the result is null.
                this.SelectedGroup = this.Groups.Skip( 1 ).FirstOrDefault();
            }
        }

        /// <summary>
        /// Source for the tuning descriptions
        /// </summary>
        public ITDescSource TDescSource
        {
            get { return TuningEditorData.TDescSource; }
        }
        
        /// <summary>
        /// Window hosting this page
        /// </summary>
        public IWindow Window
        {
	        get => field;
	        // Equal values return early, so PropertyChanged fires only on a real change; the other
	        // setters in this class follow the same pattern.
	        set
	        {
		        if( Equals( field, value ) ) return;
		        field = value;
		        IsChanged = true;
		        OnPropertyChanged();
	        }
        }
        
        /// <summary>
        /// Source of the document
        /// </summary>
        public ITuningDocumentSource DocumentSource
        {
	        get => field;
	        set
	        {
		        if( Equals( field, value ) ) return;
		        field = value;
		        IsChanged = true;
		        OnPropertyChanged();
	        }
        }

        /// <summary>
        /// Gets called on any document changed event
        /// </summary>
        /// <param name="elementModel"></param>
        /// <param name="type"></param>
        public void OnElementChildrenChanged(ElementModel elementModel, ElementModelChangeType type)
        {
            // Raised with the document as sender; the element and change type are carried in the
            // event args.
            this.ElementChildrenChanged?.Invoke(this, new ElementModelEventArgs(elementModel, type));
        }

        public event EventHandler<ElementModelEventArgs> ElementChildrenChanged;
        
        /// <summary>
        /// Inform that the document was changed
        /// </summary>
        public void NotifyDocumentChanged()
        {
            // While LoadDocument runs, LoadingData is true, so edits made during loading raise no
            // DocumentChanged. OnDocumentChanged raises the event without this check.
            if (this.LoadingData) return;
            OnDocumentChanged();
        }
        
        public event EventHandler DocumentChanged;

        public void OnDocumentChanged()
        {
            this.DocumentChanged?.Invoke(this, EventArgs.Empty);
        }

        public override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // Listeners get PropertyChanged before the tree is re-filtered.
            base.OnPropertyChanged(propertyName);
            switch (propertyName)
            {
                case nameof(Filter):
                    // Re-filter when the filter changes by updating every element
                    this.Root.Filter( this.Filter );
                    break;
                case nameof(SelectedGroup):
                    // Changing the group first reports a Default change on the root, then applies
                    // the current filter text again.
                    this.OnElementChildrenChanged(this.Root, ElementModelChangeType.Default);
                    this.Root.Filter( this.Filter );
                    break;
            }
        }

        /// <summary>
        /// Saves the tuning into a XML document
        /// </summary>
        /// <returns>The document that was saved</returns>
        public XDocument SaveDocument()
        {
            var result = new XDocument();
            var root   = this.Root.SaveElement();
            result.Add(root);
            return result;
        }

        /// <summary>
        /// Loads the tuning from the <see cref="DocumentSource"/> into <see cref="Root"/>
        /// </summary>
        public void LoadDocument()
        {
            var doc = DocumentSource?.Document;
            // When there is no source or the source has no document, Root is left untouched.
            if (doc == null) return;
            try
            {
                this.LoadingData = true;
                this.Root.LoadElement(doc.Root);
            }
            finally
            {
                // The flag is reset even if LoadElement throws; otherwise every later
                // NotifyDocumentChanged call would be dropped.
                this.LoadingData = false;
            }
        }

        /// <summary>
        /// Exports the client binary data of the document, if the root requests it
        /// </summary>
        /// <returns>The XML document that was exported, or null</returns>
        public XDocument ExportClientBinary()
        {
            // Returns null when the root does not request a client binary export.
            if (this.Root.ExportClientBinary)
            {
	            List<XElement> xdescs       = [];
                // ExportElement fills xdescs as a side effect, so it must run before the Schemas
                // element is built from that list.
                XElement       instances = this.Root.ExportElement(xdescs); // Xds are added to the list xdescs
                XDocument      result = new XDocument();
                // PackID is cast to uint and written as eight uppercase hex digits; for example,
                // 255 becomes "0x000000FF".
                result.Add(new XElement(XName.Get("SimData"), 
                                        new XAttribute(XName.Get("version"), "0x00000101"),     
                                        new XAttribute(XName.Get("u"), "0x" + ((uint)DocumentSource.PackID).ToString("X8")),
                                        new XElement(XName.Get("Instances"), instances),
                                        new XElement(XName.Get("Schemas"), xdescs)));
                return result;
            }

            return null;
        }

        public ICommand DuplicateCommand 
        { 
	        get => field;
	        private set
	        {
		        if( Equals( field, value ) ) return;
		        field = value;
		        IsChanged = true;
		        OnPropertyChanged();
	        }
        }

        private bool CanExecuteDuplicateCommand(object o)
        {
            var elem = o as ElementModel ?? this.SelectedElement;
            if (elem == null)
                return false;

            // Only list entries can be duplicated.
            return elem.IsListElement;
        }

        private void ExecuteDuplicateCommand(object o)
        {
            var elem = o as ElementModel ?? this.SelectedElement;
            // Nothing happens when the parent element is not a list.
            if (elem.ParentElement is TunableListElementModel list)
            {
                // The copy is a new element built from the list's template and filled from the
                // original's saved XML. It shares no models with the original and is appended to
                // the same parent.
                var el = ElementModel.Create(list.TemplateItem, elem.Parent);
                var xml = elem.SaveElement();
                el.LoadElement(xml);
                elem.Parent.Add(el);
            }
        }
        
        public ICommand DeleteCommand 
        { 
	        get => field;
	        private set
	        {
		        if( Equals( field, value ) ) return;
		        field = value;
		        IsChanged = true;
		        OnPropertyChanged();
	        }
        }

        private bool CanExecuteDeleteCommand(object o)
        {
            var elem = o as ElementModel ?? this.SelectedElement;
            if (elem == null)
                return false;
            return elem.CanDelete;
        }

        private void ExecuteDeleteCommand(object o)
        {
            var elem = o as ElementModel ?? this.SelectedElement;
            // The element is removed only if the parent still holds it.
            if (elem.Parent.Children.Contains(elem))
                elem.Parent.Remove(elem);
            // When the parent is a tuple, the removed element is moved into PotentialElements
            // instead of being discarded, and it is not added there twice.
            if (elem.Parent is TunableTupleElementModel e && !e.PotentialElements.Contains(elem))
                e.PotentialElements.Add(elem);
            this.NotifyDocumentChanged();
        }
        
        public ICommand CopyCommand 
        { 
	        get => field;
	        private set
	        {
		        if( Equals( field, value ) ) return;
		        field = value;
		        IsChanged = true;
		        OnPropertyChanged();
	        }
        }

        public void ExecuteCopyCommand(object o)
        {
            var elem = o as ElementModel ?? this.SelectedElement;
            // The clipboard receives the element's saved XML as text, and paste reads that same
            // format back.
            this.Window.SetClipboard(elem.SaveElement().ToString());
        }
        
        public ICommand PasteCommand 
        { 
	        get => field;
	        private set
	        {
		        if( Equals( field, value ) ) return;
		        field = value;
		        IsChanged = true;
		        OnPropertyChanged();
	        }
        }

        public bool CanExecutePasteCommand(object o)
        {
            var pasteElem = o as ElementModel ?? this.SelectedElement;
            if (pasteElem == null)
                return false;
            
            XElement res = null;
            try
            {
                // A failed cast or parse is swallowed and simply makes paste unavailable. The
                // clipboard is read and parsed on every availability check.
                res = XElement.Parse((string)this.Window.GetClipboard());
            }
            catch (Exception) { /* Ignored */ }

            if (res == null) return false;
            // The target element decides whether the parsed XML fits it.
            return pasteElem.CanPaste(res);
        }

        public void ExecutePasteCommand(object o)
        {
            var pasteElem = o as ElementModel ?? this.SelectedElement;
            // The clipboard is read and parsed again here; the result from CanExecutePasteCommand
            // is not kept.
            var res = XElement.Parse((string)this.Window.GetClipboard());
            pasteElem.Paste(res);
        }
        
        public ICommand ClearCommand 
        { 
	        get => field;
	        private set
	        {
		        if( Equals( field, value ) ) return;
		        field = value;
		        IsChanged = true;
		        OnPropertyChanged();
	        }
        }

        public void SetupCommands()
        {
            this.DeleteCommand = new GenericUserCommand(CanExecuteDeleteCommand, ExecuteDeleteCommand);
            this.DuplicateCommand = new GenericUserCommand(CanExecuteDuplicateCommand, ExecuteDuplicateCommand);
            // Only Copy is not given an availability check.
            this.ClearCommand = new GenericUserCommand(CanExecuteClearCommand, ExecuteClearCommand);
            this.CopyCommand = new GenericUserCommand(this.ExecuteCopyCommand);
            this.PasteCommand = new GenericUserCommand(this.CanExecutePasteCommand, this.ExecutePasteCommand);
        }

        private bool CanExecuteClearCommand(object o)
        {
            var elem = o as ElementModel ?? this.SelectedElement;
            // Clear is offered only for list or tuple elements that have at least one child.
            return (elem is TunableListElementModel || elem is TunableTupleElementModel) && elem.Children.Any();
        }

        private void ExecuteClearCommand(object o)
        {
            var elem = o as ElementModel ?? this.SelectedElement;
            // ToArray takes a snapshot so that children can be removed while looping. Unlike
            // delete, cleared tuple children are not moved into PotentialElements.
            foreach (var el in elem.Children.ToArray())
                elem.Children.Remove(el);

            this.NotifyDocumentChanged();
        }

        /// <summary>
        /// Root element of the document
        /// </summary>
        public ElementModel Root
        {
	        get => field;
	        set
	        {
		        if( Equals( field, value ) ) return;
		        field         = value;
		        IsChanged = true;
		        // TuningRoot, Children and NeedsTuning are all derived from Root, so they are
		        // announced as changed along with it. RootList and Groups are not updated here.
		        OnPropertyChanged(nameof(TuningRoot));
		        OnPropertyChanged(nameof(Children));
		        OnPropertyChanged(nameof(NeedsTuning));
		        OnPropertyChanged(nameof(Root));
	        }
        }

        /// <summary>
        /// Null when the root does not implement ITuningRoot.
        /// </summary>
        public ITuningRoot TuningRoot => this.Root as ITuningRoot;

        /// <summary>
        /// Groups that are within the tuning
        /// </summary>
        public List<string> Groups { get; }
        
        /// <summary>
        /// The group which is displayed
        /// </summary>
        public string SelectedGroup
        {
	        get => field;
	        set
	        {
		        // Ordinal comparison, so values that differ only in case count as a change.
		        if( string.Equals( field, value, StringComparison.Ordinal ) ) return;
		        field         = value;
		        IsChanged = true;
		        OnPropertyChanged();
	        }
        }
        
        /// <summary>
        /// Root elements in the document
        /// </summary>
        public ObservableCollection<ElementModel> RootList
        {
	        get => field;
	        set
	        {
		        if( Equals( field, value ) ) return;
		        field = value;
		        IsChanged = true;
		        OnPropertyChanged();
	        }
        }

        /// <summary>
        /// Whether the document is currently being loaded
        /// </summary>
        public bool LoadingData
        {
	        get => field;
	        set
	        {
		        if( field == value ) return;
		        field = value;
		        IsChanged = true;
		        OnPropertyChanged();
	        }
        }

        public string Filter
        {
	        get => field;
	        set
	        {
		        if( string.Equals( field, value, StringComparison.Ordinal ) ) return;
		        field = value;
		        IsChanged = true;
		        OnPropertyChanged();
	        }
        }
        
        public ElementModel SelectedElement
        {
	        get => field;
	        set
	        {
		        if( Equals( field, value ) ) return;
		        field = value;
		        IsChanged = true;
		        OnPropertyChanged();
	        }
        }
        
        /// <summary>
        /// The document is the top of the tree: it has no parent and depth 0, its only child is
        /// Root, and adding or removing through the interface throws NotSupportedException.
        /// </summary>
        public void Remove(IElementModel e) { throw new NotSupportedException(); }
        public void Add(IElementModel e) { throw new NotSupportedException(); }
        public IElementModel Parent { get { return null; } }
        public IEnumerable<IElementModel> Children { get { return new[] { this.Root }; } }
        public bool NeedsTuning { get { return this.Root.NeedsTuning; } }
        public int Depth { get { return 0; } }

        public void Dispose()
        {
            // Only the source is released; the setter still raises PropertyChanged and marks the
            // model as changed.
            this.DocumentSource = null;
        }
    }
}
