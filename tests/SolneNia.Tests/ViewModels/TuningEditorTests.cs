// The tuning editor (TuningEditorModel) of a document on a package the test writes, with classes
// loaded from a tuning description folder: the package's tuning listed, a selected item's document
// and its elements, add, rename with the references to it fixed, duplicate and delete.
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.Tuning;
using SolneNia.Data.Util;
using SolneNia.TuningEditor.Models;
using SolneNia.TuningEditor.Models.Document.Elements;
using SolneNia.Tests.Packages;
using Xunit;

namespace SolneNia.Tests.ViewModels
{
    [Collection("AppModel")]
    public class TuningEditorTests
    {
        const string Description = "<TuningRoot><Instance class=\"Buff\" instance_type=\"buff\" module=\"buffs.buff\">" +
            "<Tunable class=\"TunableReference\" type=\"buff\" name=\"next_buff\" default=\"None\" /></Instance></TuningRoot>";

        static BuffTuningResource Buff(ulong instance, string name, string next = "") =>
            new BuffTuningResource(new ResourceKey(BuffTuningResource.Type, 0, instance))
            {
                XmlText = $"<?xml version=\"1.0\" encoding=\"utf-8\"?><I c=\"Buff\" i=\"buff\" m=\"buffs.buff\" n=\"{name}\" s=\"{instance}\">{next}</I>"
            };

        [Fact]
        public void TuningIsListedEditedAddedRenamedWithItsReferencesDuplicatedAndDeleted()
        {
            var window = new TestWindow();
            var descriptions = Path.Combine(TestPackages.NewFolder(), "1.0");
            Directory.CreateDirectory(Path.Combine(descriptions, "Buffs"));
            File.WriteAllText(Path.Combine(descriptions, "Buffs", "Buff.tdesc"), Description);
            TuningEditorData.TDescSource.SourcePath = descriptions;
            var file = TestPackages.Write(Path.Combine(TestPackages.NewFolder(), "t.package"),
                Buff(0x8000000000000002, "buff_b"), Buff(0x8000000000000001, "buff_a", "<T n=\"next_buff\">9223372036854775810<!--buff_b--></T>"));
            using var document = new StudioDocumentModel(window, new DBPFPackage(file));
            var editor = document.TuningEditor;
            document.SelectedView = editor;

            Assert.Equal("Buff", Assert.Single(editor.Descriptions).Name);
            Assert.Equal(new[] { "buff_a", "buff_b" }, editor.Items.Select(x => x.DisplayName).OrderBy(x => x));
            editor.SelectedItem = editor.Items.Single(x => x.DisplayName == "buff_a");
            var next = editor.Document.Root.Children.OfType<TunableReferenceModel>().Single();
            Assert.Equal("9223372036854775810", next.Value);
            next.Value = "5";
            Assert.Contains(">5<", editor.SelectedItem.TuningResource.XmlText);
            next.Value = "9223372036854775810";

            window.Answers.Enqueue("buff_new");
            editor.AddTuning.Execute(null);
            Assert.Contains("n=\"buff_new\"", editor.Items.Single(x => x.DisplayName == "buff_new").TuningResource.XmlText);

            var b = editor.Items.Single(x => x.DisplayName == "buff_b");
            window.Answers.Enqueue("buff_c");
            editor.RenameTuning.Execute(b);
            var renamed = FNV.Hash64("buff_c") | 0x8000000000000000;
            Assert.Equal(renamed, editor.Items.Single(x => x.DisplayName == "buff_c").TuningResource.TuningId);
            Assert.Contains($">{renamed}<", editor.Items.Single(x => x.DisplayName == "buff_a").TuningResource.XmlText);

            window.Answers.Enqueue("buff_d");
            editor.DuplicateTuning.Execute(editor.Items.Single(x => x.DisplayName == "buff_c"));
            // A name in use is refused.
            window.Answers.Enqueue("buff_a");
            editor.DuplicateTuning.Execute(editor.Items.Single(x => x.DisplayName == "buff_c"));
            editor.DeleteTuning.Execute(editor.Items.Single(x => x.DisplayName == "buff_a"));

            document.Package.Save();
            var names = new DBPFPackage(file).Entries.Select(x => x.Instance).OrderBy(x => x);
            Assert.Equal(new[] { renamed, FNV.Hash64("buff_d") | 0x8000000000000000, FNV.Hash64("buff_new", true) }.OrderBy(x => x), names);
            Assert.Single(window.Shown);
        }
    }
}
