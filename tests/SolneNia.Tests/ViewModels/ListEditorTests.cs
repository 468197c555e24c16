// The property grid's list editors (WarehouseResourceListEditorViewModel, and the bone list editor
// of a rig): items added and removed and the list handed back on save, values in a list or a new
// array; a copied decoration slot bone numbered after the slots of its size, the slots saved last
// in order of size and number.
using System.Collections.Generic;
using System.Linq;
using SolneNia.Data.IO.Animation;
using SolneNia.Data.IO.Core;
using SolneNia.Shared;
using SolneNia.ViewModels.Warehouse;
using Xunit;

namespace SolneNia.Tests.ViewModels
{
    [Collection("AppModel")]
    public class ListEditorTests
    {
        [Fact]
        public void ValuesAreAddedRemovedAndSavedIntoTheListOrANewArray()
        {
            var ids = new List<uint> { 1, 2 };
            var editor = new WarehouseResourceListEditorViewModel(ids, new[] { typeof(ValueItem<uint>) }, null, ids.GetType()) { Window = new TestWindow() };
            editor.AddCommand.Execute(null);
            editor.Items[0].IsSelected = true;
            editor.RemoveCommand.Execute(null);
            editor.SaveCommand.Execute(null);
            Assert.Equal(new uint[] { 2, 0 }, ids);

            var array = new uint[] { 5 };
            editor = new WarehouseResourceListEditorViewModel(array, new[] { typeof(ValueItem<uint>) }, null, array.GetType()) { Window = new TestWindow() };
            editor.AddCommand.Execute(null);
            editor.SaveCommand.Execute(null);
            Assert.Equal(new uint[] { 5, 0 }, Assert.IsType<uint[]>(editor.Final));
        }

        [Fact]
        public void ACopiedDecorationSlotTakesTheNextNumberOfItsSize()
        {
            var rig = new RigResource(new ResourceKey(RigResource.Type, 0, 9)) { VersionMajor = 4, Name = "rig" };
            var bones = new[] { "b__ROOT__", "_ctnm_deco_sml_2", "_ctnm_deco_lrg_1", "_ctnm_deco_sml_1" }.Select(x => new Bone(rig) { Name = x }).ToList();
            var editor = new WarehouseBoneListEditorViewModel(bones, new[] { typeof(Bone) }, rig, bones.GetType()) { Window = new TestWindow() };
            editor.Items.Single(x => ((Bone)x.Data).Name == "_ctnm_deco_sml_1").IsSelected = true;

            editor.CopyCommand.Execute(null);
            editor.SaveCommand.Execute(null);

            Assert.Equal(new[] { "b__ROOT__", "_ctnm_deco_lrg_1", "_ctnm_deco_sml_1", "_ctnm_deco_sml_2", "_ctnm_deco_sml_3" }, bones.Select(x => x.Name));
        }
    }
}
