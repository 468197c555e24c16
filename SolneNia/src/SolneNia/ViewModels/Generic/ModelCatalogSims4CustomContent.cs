/*
 * Adds an observable list of Sims4Lod entries to catalog content. The list starts empty, and
 * assigning a different list marks the content changed and raises a notification.
 */
using SolneNia.Data.IO.Package;
using System.Collections.ObjectModel;
using System;

namespace SolneNia.ViewModels.Generic
{
    public abstract class ModelCatalogSims4CustomContent : CatalogSims4CustomContent
    {
        protected ModelCatalogSims4CustomContent(IWindow window, SolneNia.Data.IResourceProvider remoteSource, IDBPFPackage localPackage, ulong prototype_id, Type type) : base(window, remoteSource, localPackage, prototype_id, type)
        {
            // Assigned through the setter, so construction sets IsChanged and raises Lods unless
            // events are paused.
            this.Lods = new();
        }
        private ObservableCollection<Sims4Lod> lods;
        public ObservableCollection<Sims4Lod> Lods
        {
            get => lods;
            set
            {
                if (Equals(lods, value)) return;
                lods = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Lods));
            }
        }
    }
}
