/*
 * Turns a binary "DATA" table resource back into XML bytes held in Data, or takes the stream as
 * raw UTF-8 XML text when that tag is absent. ProcessData reads the first-element offset from
 * table 0 and the string pool from table 5. It then groups attribute runs from tables 2 and 4 and
 * child runs from table 3, and builds element and text nodes from table 1. The node rows reference
 * attribute and child runs by the offset where each run starts, so the helper dictionaries are
 * keyed by that offset. Write emits XmlText as UTF-8 rather than the table form.
 */
using System.Text;
using System.Xml;
using System.Xml.Linq;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.Tuning;

public class SimDataPackedXmlResource : SimDataBase
{
    private byte[] data;

    public SimDataPackedXmlResource(IResourceKey key) : base(key)
    {
    }

    protected override bool WriteOffsets => true;
    /// <summary>
    /// Subclasses can override this to save the rebuilt XML without indentation.
    /// </summary>
    protected virtual bool DisableFormatting => false;

    [System.Text.Json.Serialization.JsonIgnore]
    public override byte[] Data
    {
        get => data;
        set
        {
            // For arrays, Equals compares references, so a new array with the same content still
            // marks the resource changed.
            if (Equals(data, value)) { return; }

            data = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    private XStreamingElement CopyXStreamingElement(XStreamingElement src)
    {
        // Materialises the streaming element's current content and wraps copies of its name,
        // attributes and nodes, so each parent gets its own instance instead of sharing the one
        // stored in the node map.
        var s = new XElement(src);
        return new XStreamingElement(s.Name, s.Attributes(), s.Nodes());
    }

    protected override void ProcessData(Stream stream, List<table_data> table_datas, Schema[] schemas)
    {
        // Follows table 0's first_element reference to its table 1 row and keeps that row's
        // offset. Later, table 1 rows at or past this offset become elements and earlier rows
        // become text.
        var first_element = (from t0 in table_datas[0].rows
                             from d in t0.data
                             where d.name == "first_element"
                             let obj_ref = (ObjectData)d.val.data
                             let data_ref = (from x in table_datas[1].rows where x.offset == obj_ref.mDataOffset select new DataPair
                             {
                                 row = x
                             }).FirstOrDefault()
                             select data_ref.row.offset).First();

        // Table 5 strings are flattened in row order; the text, name and value fields of other
        // rows are indexes into this array.
        var strings = (from t5 in table_datas[5].rows from d in t5.data select (string)d.val.data).ToArray();

        var attributes = new Dictionary<long, List<XAttribute>>();
        ProcessAttributeTable(table_datas, strings, attributes);

        var children = new Dictionary<long, List<long>>();
        ProcessChildrenTable(table_datas, children);

        XStreamingElement root = null;
        // The root is the node of the last table 1 row visited, or null if that row is text.
        root = ProcessElementTable(table_datas, first_element, strings, attributes, children, root);

        var doc = new XDocument();
        doc.Add(root);
        doc.Document.Declaration = new XDeclaration("1.0", null, null);

        using (var memory = new MemoryStream())
        {
            doc.Save(memory, DisableFormatting ? SaveOptions.DisableFormatting : SaveOptions.None);
            var bytes = new byte[memory.Length];
            memory.Position = 0;
            memory.Read(bytes, 0, bytes.Length);
            Data = bytes;
        }

        // Leaves the stream positioned at its end once parsing is complete.
        stream.Seek(0, SeekOrigin.End);
    }

    /// <summary>
    /// Holds each table 1 node, either a streaming element or text, together with the raw attrs and
    /// children offsets from its row.
    /// </summary>
    struct ZZZ
    {
        public object node { get; set; }
        public long attr_offset { get; set; }
        public long child_offset { get; set; }
    }

    private XStreamingElement ProcessElementTable(List<table_data> table_datas, long first_element, string[] strings, Dictionary<long, List<XAttribute>> attributes,
        Dictionary<long, List<long>> children, XStreamingElement root)
    {
        // The first pass creates every node keyed by row offset, so the second pass can resolve
        // child offsets whatever the row order.
        var nodes = new Dictionary<long, ZZZ>(table_datas[1].rows.Count);
        foreach (var row in table_datas[1].rows)
        {
            var offset = row.offset;
            var children_offset = ((ObjectData)row.data.First(x => x.name == "children").val.data).mDataOffset;
            var text = (uint)row.data.First(x => x.name == "text").val.data;
            var attrs_offset = ((ObjectData)row.data.First(x => x.name == "attrs").val.data).mDataOffset;
            var is_element = offset >= first_element;
            var name = strings[(int)text];
            var node = is_element ? (object)new XStreamingElement(name) : new XText(name);
            nodes.Add(offset, new ZZZ
            {
                node = node,
                attr_offset = attrs_offset,
                child_offset = children_offset
            });
            root = node as XStreamingElement;
        }

        // Clears the caller's list. ProcessAttributeTable and ProcessChildrenTable must therefore
        // have run before this point.
        table_datas.Clear();

        foreach (var offset in nodes.Keys)
        {
            var el = nodes[offset];
            if (el.node is XStreamingElement node)
            {
                // A set RELOFFSET_NULL bit means no attributes. Any other value must be a run
                // start recorded by ProcessAttributeTable, or the lookup throws.
                if ((el.attr_offset & RELOFFSET_NULL) == 0)
                {
                    // Each attribute is cloned, so the shared run list is never attached to an
                    // element.
                    var a = attributes[el.attr_offset].Select(x => new XAttribute(x));
                    node.Add(a);
                }

                if ((el.child_offset & RELOFFSET_NULL) == 0)
                {
                    foreach (var offs in children[el.child_offset])
                    {
                        var c = nodes[offs];
                        var n = c.node is XText t ? (object)new XText(t) : CopyXStreamingElement((XStreamingElement)c.node);
                        node.Add(n);
                    }
                }
            }
        }

        nodes.Clear();
        return root;
    }

    private void ProcessChildrenTable(List<table_data> table_datas, Dictionary<long, List<long>> children)
    {
        // Pairs each table 3 entry's referenced node offset with the offset of the row holding it.
        var child_elements = (from t3 in table_datas[3].rows
                                from d in t3.data
                                select Tuple.Create(((ObjectData)d.val.data).mDataOffset, t3.offset));

        var list = new List<long>();
        long start_offset = -1;
        foreach (var element in child_elements)
        {
            // A run starts at the first row after a terminator. Example: rows at 100, 104 and 108
            // holding A, B and a null reference give children[100] = [A, B].
            if (start_offset < 0)
            {
                start_offset = element.Item2;
            }
            if (((element.Item1 & RELOFFSET_NULL) != 0))
            {
                //End
                children[start_offset] = list;
                list = new List<long>();
                start_offset = -1;
                continue;
            }
            list.Add(element.Item1);
        }

        // A final run with no null terminator is still stored. A run made only of a terminator
        // stores an empty list.
        if ((list.Any() && start_offset >= 0))
        {
            //End
            children[start_offset] = list;
        }
    }

    private void ProcessAttributeTable(List<table_data> table_datas, string[] strings, Dictionary<long, List<XAttribute>> attributes)
    {
        var map = table_datas[2].rows.ToDictionary(x => x.offset, y => new DataPair { row = y });
        // Each table 4 entry becomes an attribute built from the name and value string indexes of
        // its table 2 row, or null for a null reference, paired with its own row offset.
        var attr = (from t4 in table_datas[4].rows
                    from d in t4.data
                    let obj_ref = (ObjectData)d.val.data
                    let data_ref = ((obj_ref.mDataOffset & RELOFFSET_NULL) == 0) ? map[obj_ref.mDataOffset] : null
                    select Tuple.Create(data_ref != null ? new XAttribute(XName.Get(strings[(int)(uint)data_ref.row.data.First(x => x.name == "name").val.data]),
                        strings[(int)(uint)data_ref.row.data.First(x => x.name == "value").val.data]) : null, t4.offset)).ToArray();

        List<XAttribute> alist = new List<XAttribute>();
        long start_offset = -1;
        foreach (Tuple<XAttribute, long> t in attr)
        {
            // Grouping follows the same rule as ProcessChildrenTable, with a null attribute ending
            // the run.
            if ((start_offset < 0)) { start_offset = t.Item2; }
            if (((t.Item1 == null)))
            {
                //End
                attributes[start_offset] = alist;
                alist = new List<XAttribute>();
                start_offset = -1;
                continue;
            }

            alist.Add(t.Item1);
        }

        if ((alist.Any() && (start_offset >= 0)))
        {
            //End
            attributes[start_offset] = alist;
        }
    }

    public override void Read(Stream stream)
    {
        var reader = new BinaryReader(stream);
        var bytes = reader.ReadBytes(4);
        // Rewinds after peeking the four-byte tag, so both branches read from the start.
        stream.Position = 0;
        if (Encoding.ASCII.GetString(bytes) == "DATA")
        {
            base.Read(stream);
        }
        else
        {
            // Reads the whole stream as XML bytes and keeps a decoded UTF-8 copy in Xml.
            Data = reader.ReadBytes((int)stream.Length);
            Xml = Encoding.UTF8.GetString(Data);
        }
    }

    public override void Write(Stream stream)
    {
        var writer = new BinaryStreamWrapper(stream);
        // Output is always the UTF-8 text of XmlText, even when the input was the binary table
        // form.
        writer.Write(Encoding.UTF8.GetBytes(XmlText));
    }
}
