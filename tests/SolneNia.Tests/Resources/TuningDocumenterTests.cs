// The tuning documenter as the RestoreTuningComments command runs it: the strings of a package
// the test writes, then comments on every tuning value that names a string or a tuning. (The
// object, CAS and build/buy providers need their *_references.json lists, which are not in the
// tree, and the game's tuning index: the documenter starts without them. Adding the game's
// combined tuning, and CombinedTuning's extraction, go through ContentMetadata and the resource
// class map, which load every type of the program, WPF ones too: not on Linux.)
using System.IO;
using System.Linq;
using System.Xml.Linq;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Locale;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.Tuning;
using SolneNia.Tests.Packages;
using SolneNia.TuningEditor.Data;
using Xunit;

namespace SolneNia.Tests.Resources
{
    // The documenter reads the game's metadata through AppModel's file table, whose database the
    // file index tests rebuild: it runs with them, one at a time.
    [Collection("AppModel")]
    public class TuningDocumenterTests
    {
        static TuningDocumenter Documenter(bool classNames)
        {
            var stbl = new StringTable(new ResourceKey(StringTable.Type, 0, (ulong)StringTableLocale.ENG_US << 56 | 1));
            stbl[0x1234ABCDu] = "Hello";
            var file = TestPackages.Write(Path.Combine(TestPackages.NewFolder(), "strings.package"), stbl);

            var documenter = new TuningDocumenter(new TuningPreferences { IncludeClassNamesInComments = classNames });
            documenter.AddPackage(new DBPFPackage(file));
            documenter.CommentProviders.Add(new TuningDocumenter.TuningReferenceCommentProvider(new[]
            {
                new TuningReference { Instance = "123", Class = "Buff", Name = "my_buff" }
            }));
            return documenter;
        }

        [Fact]
        public void CommentsStringKeysAndTuningReferencesOfATuningResource()
        {
            var buff = new BuffTuningResource(new ResourceKey(BuffTuningResource.Type, 0, 5))
            {
                XmlText = "<I c=\"Buff\" i=\"buff\" n=\"b\" s=\"5\"><T n=\"name\">0x1234ABCD</T><L n=\"loots\"><T>123</T></L></I>"
            };

            Documenter(true).DocumentInstanceNode(new TuningResourceBase[] { buff });

            var root = XDocument.Parse(buff.XmlText).Root;
            Assert.Equal("Hello", root.Element("T").Nodes().OfType<XComment>().Single().Value);
            Assert.Equal("Buff: my_buff", root.Element("L").Element("T").Nodes().OfType<XComment>().Single().Value);
        }

        [Fact]
        public void CommentsAreReplacedNotStackedAndFollowTheClassNamePreference()
        {
            var root = XElement.Parse("<I><T p=\"x\" n=\"a\">123<!--old--></T><T n=\"b\">0x001234ABCD</T></I>");

            Documenter(false).DocumentInstanceNode(root.Elements());

            var t = root.Elements().ToArray();
            Assert.Equal(new[] { "my_buff" }, t[0].Nodes().OfType<XComment>().Select(c => c.Value));
            // Attributes come out sorted by name.
            Assert.Equal(new[] { "n", "p" }, t[0].Attributes().Select(a => a.Name.LocalName));
            // A string key has at most nine hex digits.
            Assert.Empty(t[1].Nodes().OfType<XComment>());
        }

        [Fact]
        public void CommentsOnValuesThatNameNothingAreKept()
        {
            var root = XElement.Parse("<I><T n=\"visible\">True<!--mine--></T></I>");

            Documenter(true).DocumentInstanceNode(root.Elements());

            Assert.Equal("mine", root.Element("T").Nodes().OfType<XComment>().Single().Value);
        }
    }
}
