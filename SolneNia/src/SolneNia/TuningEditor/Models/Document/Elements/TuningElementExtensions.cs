/*
 * Walks an element model tree depth-first in pre-order, each node before its children.
 */
using System.Collections.Generic;

namespace SolneNia.TuningEditor.Models.Document.Elements
{
    public static class TuningElementExtensions
    {
        public static IEnumerable<IElementModel> Descendants(this IElementModel self)
        {
            // Lazy: the node itself comes first, then each child's whole subtree in order.
            yield return self;
            foreach(IElementModel child in self.Children)
            {
                foreach(IElementModel descendant in Descendants(child))
                {
                    yield return descendant;
                }
            }
        }
    }
}
