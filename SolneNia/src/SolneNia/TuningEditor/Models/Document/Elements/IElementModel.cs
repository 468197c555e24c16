/*
 * Element tree node with parent and child links, child add and remove, depth, a selected element
 * and a NeedsTuning flag.
 */
using System.Collections.Generic;

namespace SolneNia.TuningEditor.Models.Document.Elements
{
    public interface IElementModel
    {
        IElementModel Parent { get; }
        IEnumerable<IElementModel> Children { get; }
        ElementModel SelectedElement { get; set; }

        bool NeedsTuning { get; }
        int Depth { get; }
        void Remove(IElementModel e);
        void Add(IElementModel e);
    }
}
