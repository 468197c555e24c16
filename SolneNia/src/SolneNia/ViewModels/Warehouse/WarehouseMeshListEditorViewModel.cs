/*
 * Mesh-list editor that switches off adding, clearing, copying and deleting, so the list keeps its
 * existing meshes.
 */
using SolneNia.Data.IO.BuyBuild.Geometry;
using System;
using System.Collections.Generic;

namespace SolneNia.ViewModels.Warehouse
{
    public class WarehouseMeshListEditorViewModel : WarehouseResourceListEditorViewModel
    {
        public WarehouseMeshListEditorViewModel(IList<ModelMesh> list, IEnumerable<Type> newItemTypes, object parent_object, Type originalListType)
            : base((System.Collections.IList)list, newItemTypes, parent_object, originalListType)
        {

        }

        /// <summary>
        /// All four Can* overrides return false unconditionally, regardless of the list or the
        /// selection.
        /// </summary>
        public override bool CanAdd { get { return false; } }

        public override bool CanClear { get { return false; } }

        public override bool CanCopy { get { return false; } }

        public override bool CanDelete { get { return false; } }
    }
}
