/*
 * Turns a resource into XML text: plain text is kept as is, while a binary SimData resource tagged
 * DATA is rebuilt into an XML document. ProcessData receives the parsed tables and reads the
 * string pool. It groups the attribute and children lists by the offset of their first entry.
 * ProcessElementTable then builds text and element nodes from the node table and links them
 * through those groups. The document is serialised into Data, and Write emits the XML text as
 * UTF-8.
 */
using SolneNia.Data.IO.Core;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.Tuning
{
    public class SimDataPackedXmlResource : SimDataBase
    {
        private byte[] data;

        public SimDataPackedXmlResource(IResourceKey key) : base(key) {}

        protected override bool WriteOffsets => true;

        /// <summary>
        /// Subclasses can return true to save the rebuilt XML without indentation or line breaks.
        /// </summary>
        protected virtual bool DisableFormatting => false;

        /// <summary>
        /// Snapshots the element as it is now: the XElement copy materialises its current
        /// attributes and nodes, so content added to src afterwards never reaches the copy.
        /// </summary>
        private XStreamingElement CopyXStreamingElement(XStreamingElement src)
        {
            var srcElement = new XElement(src);
            return new XStreamingElement(srcElement.Name, srcElement.Attributes(), srcElement.Nodes());
        }

        protected override void ProcessData(Stream stream, List<table_data> table_datas, Schema[] schemas)
        {
            // Table 0 holds a first_element reference into the node table (table 1). The target
            // row's offset splits that table, since ProcessElementTable treats every row at a
            // lower offset as text and the rest as elements.
            var first_element = (long)(from t0 in table_datas[0].rows
                                       from d in t0.data
                                        where d.name == "first_element"
                                        let val = (ObjectData)d.val.data
                                        let data_ref = (
                                            from x in table_datas[1].rows
                                            where x.offset == val.mDataOffset
                                            select new SimDataBase.DataPair() { row = x }).FirstOrDefault()
                                        select data_ref.row.offset).First();

            // Table 5 is the string pool; nodes and attributes store indices into this array.
            var strings = (from t5 in table_datas[5].rows
                            from d in t5.data
                            select (string)d.val.data).ToArray();

            var attributes = new Dictionary<long, List<XAttribute>>();
            ProcessAttributeTable(table_datas, strings, attributes);

            var children = new Dictionary<long, List<long>>();
            ProcessChildrenTable(table_datas, children);

            XStreamingElement root = null;
            root = ProcessElementTable(table_datas, first_element, strings, attributes, children, root);

            var doc = new XDocument();
            doc.Add(root);
            // Only the version is set; encoding and standalone are left out of the declaration.
            doc.Document.Declaration = new XDeclaration("1.0", null, null);

            using (var ms = new MemoryStream())
            {
                doc.Save(ms, DisableFormatting ? SaveOptions.DisableFormatting : SaveOptions.None);

                var data = new byte[ms.Length];
                // Save leaves the position at the end, so rewind before copying the bytes out.
                ms.Position = 0;
                ms.Read(data, 0, data.Length);

                Data = data;
            }

            // Leaves the input at its end so it reads as fully consumed.
            stream.Seek(0, SeekOrigin.End);
        }

        XStreamingElement ProcessElementTable(List<table_data> table_datas, long first_element,
            string[] strings, Dictionary<long, List<XAttribute>> attributes,
            Dictionary<long, List<long>> children, XStreamingElement root)
        {
            // Tuple items: row offset, XText or XStreamingElement, attribute group offset,
            // children group offset, and whether the node is text.
            var elements = new List<Tuple<long, object, long, long, bool>>();
            foreach (var t in table_datas[1].rows)
            {
                var offset = t.offset;
                var children_offset = ((ObjectData)t.data.First(x => x.name == "children").val.data).mDataOffset;
                // An index into strings: the tag name for elements, the content for text nodes.
                var uint_data = (uint)t.data.First(x => x.name == "text").val.data;
                var attrs_offset = ((ObjectData)t.data.First(x => x.name == "attrs").val.data).mDataOffset;

                var isText = offset < first_element;
                var str = strings[uint_data];
                var el = isText ? (object)new XText(str) : new XStreamingElement(str);
                elements.Add(Tuple.Create(offset, el, attrs_offset, children_offset, isText));
            }
            // Empties the caller's table list; nothing after this call in ProcessData reads it.
            table_datas.Clear();

            // Keyed by row offset so child offsets from the children groups can be resolved;
            // duplicate offsets would throw here.
            var dict = elements.ToDictionary(x=>x.Item1,y=>y);

            // Rows are handled in table order and children are added as snapshots, so a child row
            // must come before its parent. The last row is taken as the root and keeps everything
            // added to it because it is not copied.
            for (int i=0; i<elements.Count(); i++)
            {
                var x = elements[i];
                //skip XText. They cannot have children.
                if (!(x.Item2 is XStreamingElement el))
                    continue;

                //set attributes
                if ((x.Item3 & RELOFFSET_NULL) == 0)
                {
                    var attr = attributes[x.Item3].Select(a => new XAttribute(a)); //create copy
                    el.Add(attr);
                }

                if ((x.Item4 & RELOFFSET_NULL) == 0)
                {
                    //set children
                    var child_list = children[x.Item4];
                    foreach (var child in child_list)
                    {
                        //create copy to fix XText
                        var child_src = (dict[child]);
                        // Each parent gets its own fresh XText or snapshot, so one source node can
                        // appear under several parents.
                        var child_el = child_src.Item5 ? (object)new XText((XText)child_src.Item2) : CopyXStreamingElement((XStreamingElement)child_src.Item2);
                        el.Add(child_el);
                    }
                }
            }

            //set/re-try root
            root = (XStreamingElement)elements.Last().Item2;
            return root;
        }

        private void ProcessChildrenTable(List<table_data> table_datas, Dictionary<long, List<long>> children)
        {
            //dump all children offsets for elements
            var children_group = from t3 in table_datas[3].rows
                                                          from d in t3.data
                                                          let val = (ObjectData)d.val.data
                                                          select Tuple.Create(val.mDataOffset, t3.offset);

            // Each table 3 entry pairs a child node offset with its row offset. Entries accumulate
            // until one carries the RELOFFSET_NULL bit, which closes the group under its first
            // entry's row offset. For example, entries at 40, 48 and 56 holding A, B and a null
            // give children[40] = [A, B].
            var child_list = new List<long>();
            long prev = -1;
            foreach (var x in children_group)
            {
                if (prev < 0)
                    prev = x.Item2;

                //only save result under first offset
                //this is a property of SimData
                if ((x.Item1 & RELOFFSET_NULL) != 0)
                {
                    children[prev] = child_list;
                    child_list = new List<long>();
                    prev = -1;
                    continue;
                }
                else
                {
                    child_list.Add(x.Item1);
                }
            }

            // An unterminated non-empty tail is still kept; a group made only of a terminator is
            // stored as an empty list.
            if (child_list.Any() && prev >= 0)
                children[prev] = child_list;
        }

        private void ProcessAttributeTable(List<table_data> table_datas, string[] strings, Dictionary<long, List<XAttribute>> attributes)
        {
            //convert to dictionary for speed
            var table_1_dict = table_datas[2].rows.ToDictionary(x=>x.offset,y=>new SimDataBase.DataPair() { row=y});

            // Table 4 entries reference table 2 rows. A RELOFFSET_NULL entry yields a null
            // attribute, which ends the current group and is paired with its own row offset.
            var table_3_attrs = (from t4 in table_datas[4].rows
                                 from d in t4.data
                                 let val = (ObjectData)d.val.data
                                 let data_ref = (
                                     (val.mDataOffset & RELOFFSET_NULL) == 0 ? 
                                     table_1_dict[val.mDataOffset]
                                     : null)
                                 select Tuple.Create(data_ref == null ? null :
                                    new XAttribute(XName.Get(strings[(uint)data_ref.row.data.First(x => x.name == "name").val.data]),
                                    strings[(uint)data_ref.row.data.First(x => x.name == "value").val.data]),
                                    t4.offset)).ToArray();


            var attr_atm = new List<XAttribute>();
            long prev = -1;
            foreach (var x in table_3_attrs)
            {
                // A group is keyed by the offset of its first entry, terminator included.
                if (prev < 0)
                    prev = x.Item2;

                if (x.Item1 == null)
                {
                    attributes[prev] = attr_atm;
                    attr_atm = new List<XAttribute>();
                    prev = -1;
                    continue;
                }
                else
                    attr_atm.Add(x.Item1);
            }

            // Same tail handling as the children groups.
            if (attr_atm.Any() && prev >= 0)
                attributes[prev] = attr_atm;
        }

        public override byte[] Data
        {
            get => data;
            set
            {
                data = value;
                // Raises a change notification for Data after the new bytes are stored.
                OnPropertyChanged("Data");
            }
        }

        /// <summary>
        /// The first four bytes choose the format. The ASCII tag DATA sends the stream to the base
        /// binary reader. Anything else, including a stream under four bytes, is taken as UTF-8 XML
        /// and kept both as raw bytes and as Xml.
        /// </summary>
        public override void Read(Stream stream, IReferenceList resources = null)
        {
            { //conditional test if DATA binary is present
                BinaryReader r = new BinaryReader(stream);
                var tag = r.ReadBytes(4);
                // Rewinds so either path reads from the start, tag included.
                stream.Position = 0;
                if (System.Text.Encoding.ASCII.GetString(tag) == "DATA")
                {
                    base.Read(stream, resources);
                    return;
                }
                else
                {
                    Data = r.ReadBytes((int)stream.Length);
                    Xml = System.Text.Encoding.UTF8.GetString(Data);
                    return;
                }
            }
        }

        public override void Write(Stream stream, IReferenceList resources = null)
        {
            BinaryStreamWrapper w = new BinaryStreamWrapper(stream);

            // Only XmlText is written, as UTF-8, whichever format was read.
            w.Write(System.Text.Encoding.UTF8.GetBytes(XmlText));
        }
    }
}
