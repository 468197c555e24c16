/*
 * Node in a custom content tree with a name, settable path, parent, children and descendants,
 * child add and remove, and Refresh.
 */
using System.Collections.Generic;

namespace SolneNia.ViewModels.MyCC
{
    public interface ICCTreeNode
    {
        IEnumerable<ICCTreeNode> Children { get; }
        IEnumerable<ICCTreeNode> Descendants { get; }
        string Name { get; }
        string Path { get; set; }
        ICCTreeNode Parent { get; }

        void Add(ICCTreeNode child);
        void Remove(ICCTreeNode child);

        void Refresh();
    }
}
