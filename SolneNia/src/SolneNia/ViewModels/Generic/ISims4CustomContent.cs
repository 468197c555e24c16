/*
 * Base for custom content view models: parent and root in a hierarchy, the owning window, a remote
 * resource provider and a local DBPF package, with change notification.
 */
using SolneNia.Data;
using SolneNia.Data.IO.Package;
using System.ComponentModel;

namespace SolneNia.ViewModels.Generic
{
    public interface ISims4CustomContent : INotifyPropertyChanged
    {
        ISims4CustomContent Parent { get; }
        ISims4CustomContent Root { get; }
        IWindow Window { get; }

        IResourceProvider RemoteSource { get; }
        IDBPFPackage LocalPackage { get; }
    }
}
