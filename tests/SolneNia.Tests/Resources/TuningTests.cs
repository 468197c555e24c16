/*
 * Checks tuning and SimData resources, some through a package and some in memory. A buff tuning's
 * XML root attributes read back as properties, and renaming it with a creator prefix re-keys it.
 * The tuning editor's localized string model reports a value only while a string is selected.
 * SimData XML is written as binary and read back to equivalent XML. A nested PackedXml subclass
 * feeds hand-built tables to the packed-XML reader. A combined binary tuning whose data is plain
 * XML comes back unchanged.
 */
using System.IO;
using System.Linq;
using System.Xml.Linq;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.Tuning;
using SolneNia.Data.Util;
using SolneNia.Tests.Packages;
using SolneNia.TuningEditor.Data;
using SolneNia.TuningEditor.Models.Document.Elements;
using Xunit;

namespace SolneNia.Tests.Resources
{
    public class TuningTests
    {
        [Fact]
        public void TuningXmlIsSavedReadBackAndEditedThroughItsRootAttributes()
        {
            // The root's c, i, m and n attributes are checked below as Class, TuningType, Module
            // and Name. s matches the key's instance, 123.
            var buff = new BuffTuningResource(new ResourceKey(BuffTuningResource.Type, 0, 123))
            {
                XmlText = "<?xml version=\"1.0\" encoding=\"utf-8\"?><I c=\"Buff\" i=\"buff\" m=\"buffs.buff\" n=\"my_buff\" s=\"123\"><T n=\"visible\">True</T></I>"
            };
            var file = TestPackages.Write(Path.Combine(TestPackages.NewFolder(), "t.package"), buff);

            var back = new DBPFPackage(file).FetchResource<BuffTuningResource>(new ResourceKey(BuffTuningResource.Type, 0, 123));
            Assert.Equal("Buff", back.Class);
            Assert.Equal("buff", back.TuningType);
            Assert.Equal("buffs.buff", back.Module);
            Assert.Equal("my_buff", back.Name);
            Assert.Equal("True", back.Root.Element("T").Value);

            // A creator name ("creator:name") renumbers the tuning by its 64-bit hash, high bit set.
            back.Name = "me:my_buff";
            // The expected id is the 64-bit FNV hash of the whole name "me:my_buff", with the top
            // bit OR'd in.
            var id = FNV.Hash64("me:my_buff") | 0x8000000000000000ul;
            Assert.Equal(id, back.Key.Instance);
            // The s attribute is rewritten to match the new instance, as a decimal string.
            Assert.Equal(id.ToString(), back.Root.Attribute("s").Value);

            // GetTypeId maps the tuning type "buff" to the buff resource type. An empty type falls
            // back to the generic TuningResource.Type.
            Assert.Equal(BuffTuningResource.Type, TuningResourceBase.GetTypeId("buff"));
            Assert.Equal(TuningResource.Type, TuningResourceBase.GetTypeId(""));
        }

        [Fact]
        public void LocalizedStringHasAValueOnlyWhileAStringIsChosen()
        {
            // A model made from an empty TunableLocalizedString element starts with no selected
            // string.
            var element = new TunableLocalizedStringModel(new XElement("TunableLocalizedString"), null);
            Assert.False(element.HasValue);

            element.SelectedItem = new StringTableEntryReference { Instance = "0x1234ABCD", Name = "Hello" };
            Assert.True(element.HasValue);

            // ClearValue is a command. Executing it drops the selection, and HasValue goes back to
            // false.
            element.ClearValue.Execute(null);
            Assert.False(element.HasValue);
        }

        /// <summary>
        /// One instance of MySchema with an Int32 count of 42 and a String label "hello". The
        /// schema hash is given as eight hex digits.
        /// </summary>
        const string SimDataXml =
            "<SimData version=\"0x00000101\" u=\"0x00000000\">" +
            "<Instances><I name=\"my_instance\" schema=\"MySchema\" type=\"Object\">" +
            "<T name=\"count\">42</T><T name=\"label\">hello</T></I></Instances>" +
            "<Schemas><Schema name=\"MySchema\" schema_hash=\"0x12345678\"><Columns>" +
            "<Column name=\"count\" type=\"Int32\" flags=\"0x00000000\" />" +
            "<Column name=\"label\" type=\"String\" flags=\"0x00000000\" />" +
            "</Columns></Schema></Schemas></SimData>";

        [Fact]
        public void SimDataIsWrittenAsBinaryAndReadBackToTheSameXml()
        {
            var simdata = new SimDataResource(new ResourceKey(SimDataResource.Type, 0, 5)) { XmlText = SimDataXml };
            var ms = new MemoryStream();
            simdata.Write(ms);
            // The binary form starts with the four ASCII bytes "DATA".
            Assert.Equal("DATA", System.Text.Encoding.ASCII.GetString(ms.ToArray(), 0, 4));

            var file = TestPackages.Write(Path.Combine(TestPackages.NewFolder(), "d.package"), simdata);
            var back = new DBPFPackage(file).FetchResource<SimDataResource>(new ResourceKey(SimDataResource.Type, 0, 5));

            // The read-back XML is checked element by element rather than as one string.
            var xdoc = XDocument.Parse(back.Xml);
            var instance = xdoc.Descendants("I").Single();
            Assert.Equal("my_instance", instance.Attribute("name").Value);
            Assert.Equal("42", instance.Elements().Single(e => e.Attribute("name")?.Value == "count").Value);
            Assert.Equal("hello", instance.Elements().Single(e => e.Attribute("name")?.Value == "label").Value);
            // The schema hash comes back in the same hex form it was given in.
            Assert.Equal("0x12345678", xdoc.Descendants("Schema").Single().Attribute("schema_hash").Value);
        }
        [Fact]
        public void SimDataWithACharColumnAndItsSchemaNamedInOtherCaseIsWrittenWhole()
        {
            // The instance names its schema "myschema", while the schema is named "MySchema". The
            // read-back instance carries the schema's own spelling, and the Char column "initial"
            // must keep "Y".
            const string xml =
                "<SimData version=\"0x00000101\" u=\"0x00000000\">" +
                "<Instances><I name=\"my_instance\" schema=\"myschema\" type=\"Object\">" +
                "<T name=\"count\">42</T><T name=\"initial\">Y</T></I></Instances>" +
                "<Schemas><Schema name=\"MySchema\" schema_hash=\"0x12345678\"><Columns>" +
                "<Column name=\"count\" type=\"Int32\" flags=\"0x00000000\" />" +
                "<Column name=\"initial\" type=\"Char\" flags=\"0x00000000\" />" +
                "</Columns></Schema></Schemas></SimData>";
            var simdata = new SimDataResource(new ResourceKey(SimDataResource.Type, 0, 6)) { XmlText = xml };
            var file = TestPackages.Write(Path.Combine(TestPackages.NewFolder(), "d.package"), simdata);
            var back = new DBPFPackage(file).FetchResource<SimDataResource>(new ResourceKey(SimDataResource.Type, 0, 6));

            var instance = XDocument.Parse(back.Xml).Descendants("I").Single();
            Assert.Equal("MySchema", instance.Attribute("schema").Value);
            Assert.Equal("42", instance.Elements().Single(e => e.Attribute("name")?.Value == "count").Value);
            Assert.Equal("Y", instance.Elements().Single(e => e.Attribute("name")?.Value == "initial").Value);
        }

        // Feeds the tables of a packed XML resource to its reader, as SimDataBase.Read hands them
        // over after parsing the binary.
        class PackedXml : SimDataPackedXmlResource
        {
            /// <summary>
            /// The key uses CombinedBinaryTuningResource.Type, instance 8.
            /// </summary>
            public PackedXml() : base(new ResourceKey(CombinedBinaryTuningResource.Type, 0, 8)) { }

            /// <summary>
            /// Builds a table whose rows carry the given offsets. Each row points back to its table
            /// and holds named columns, each wrapping its value in field_data.
            /// </summary>
            static table_data Table(params (long offset, (string name, object data)[] columns)[] rows)
            {
                var table = new table_data();
                foreach (var (offset, columns) in rows)
                {
                    table.rows.Add(new row_data
                    {
                        table = table,
                        offset = offset,
                        data = columns.Select(c => new column_data { name = c.name, val = new field_data { data = c.data } }).ToList()
                    });
                }
                return table;
            }

            /// <summary>
            /// Tables refer to one another's rows by offset through ObjectData, so a reference is
            /// just the target row's offset.
            /// </summary>
            static ObjectData Ref(long offset) => new ObjectData { mDataOffset = offset };

            public void Process()
            {
                // RELOFFSET_NULL acts as the reference that ends each list below.
                var none = Ref(RELOFFSET_NULL);
                // Text, name and value numbers index the last table, rows 500..503, which hold
                // "I", "T", "n" and "x". The attribute at 200 pairs 2 with 3, which is n="x". The
                // lists at 300 and 400 each hold one reference and end with none. The list at 408
                // holds only the end marker, which gives T an empty attribute list. The stream and
                // the schema array are both empty.
                ProcessData(new MemoryStream(), new List<table_data>
                {
                    Table((0, new[] { ("first_element", (object)Ref(100)) })),
                    // <T> at 100 has an empty attribute list; <I n="x"> at 108 holds it.
                    Table((100, new[] { ("children", (object)none), ("text", 1u), ("attrs", Ref(408)) }),
                          (108, new[] { ("children", (object)Ref(300)), ("text", 0u), ("attrs", Ref(400)) })),
                    Table((200, new[] { ("name", (object)2u), ("value", 3u) })),
                    Table((300, new[] { ((string)null, (object)Ref(100)) }), (304, new[] { ((string)null, (object)none) })),
                    Table((400, new[] { ((string)null, (object)Ref(200)) }), (404, new[] { ((string)null, (object)none) }),
                          (408, new[] { ((string)null, (object)none) })),
                    Table(new[] { "I", "T", "n", "x" }.Select((text, i) => ((long)(500 + i), new[] { ((string)null, (object)text) })).ToArray()),
                }, new Schema[0]);
            }
        }

        [Fact]
        public void PackedTuningWithAnElementWithoutAttributesIsRead()
        {
            var packed = new PackedXml();
            // Process runs the packed-XML reader over the tables, which fills XmlText.
            packed.Process();

            var root = XDocument.Parse(packed.XmlText).Root;
            Assert.Equal("I", root.Name.LocalName);
            Assert.Equal("x", root.Attribute("n").Value);
            // T's attribute list held only the end marker, so T must come out with no attributes.
            Assert.False(root.Element("T").HasAttributes);
        }

        [Fact]
        public void PackedTuningHeldAsXmlIsKeptAsXml()
        {
            const string xml = "<?xml version=\"1.0\" encoding=\"utf-8\"?><combined><R n=\"a\" /></combined>";
            // Data holds the UTF-8 bytes of a plain XML text, declaration included.
            var combined = new CombinedBinaryTuningResource(new ResourceKey(CombinedBinaryTuningResource.Type, 0, 7)) { Data = System.Text.Encoding.UTF8.GetBytes(xml) };
            var file = TestPackages.Write(Path.Combine(TestPackages.NewFolder(), "c.package"), combined);

            var back = new DBPFPackage(file).FetchResource<CombinedBinaryTuningResource>(new ResourceKey(CombinedBinaryTuningResource.Type, 0, 7));
            // XmlText must equal the original string exactly.
            Assert.Equal(xml, back.XmlText);
        }
    }
}
