/*
 * Builds an item view model lazily from a factory and caches it, so the work runs the first time
 * ModItemViewModel is read rather than at construction. If the factory throws, the error is shown
 * through the manager's window and a fixed message string is cached in place of the item. Dispose
 * releases the cached item if it is disposable and then drops the factory and parent references.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolneNia.Logging;

namespace SolneNia.ViewModels.MyCC
{
    public class ModContentViewModel : ViewModelBase, IDisposable
    {
        private readonly ModManagerViewModel manager;
        private ModPackageViewModel parent;

        private Func<object> rtv;
        private object vm;

        public ModContentViewModel(Func<object> modItemViewModel, ModManagerViewModel manager, string type, ModPackageViewModel parent)
        {
            rtv = modItemViewModel;
            this.manager = manager;
            Type = type;
            this.parent = parent;
        }

        public string Type { get; }

        public object ModItemViewModel
        {
            get
            {
                // The check is on the cached value, so a factory that returns null is called again
                // on every read.
                if (vm == null)
                {
                    try
                    {
                        vm = rtv();
                    }
                    catch (Exception e)
                    {
                        Window.ShowException(e);
                        // The fallback string is cached like a real item, so the factory is not
                        // retried and Name then reports the string type's name.
                        vm = "Unable to load item.";
                    }
                }

                return vm;
            }
        }

        public IWindow Window => manager.Window;

        public IEnumerable<ICCTreeNode> Children =>
            Enumerable.Empty<ICCTreeNode>();

        /// <summary>
        /// Reading Name builds the item through ModItemViewModel if it does not exist yet.
        /// </summary>
        public string Name => ModItemViewModel.GetType().Name;

        public void Dispose()
        {
            // References are cleared only when an item was built; disposing before the first read
            // leaves the factory and parent in place.
            if (vm != null)
            {
                (vm as IDisposable)?.Dispose();
                vm = null;
                rtv = null;
                parent = null;
            }
        }
    }
}
