/*
 * Writes a combined tuning resource's XML to a file under Sims4FileTable.TuningRoot and records
 * the file name. A row counts as initialized exactly when that file exists.
 */
using System;
using System.IO;
using SolneNia.Core;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Tuning;

namespace SolneNia.Data.FileDb.Models
{
    public class TuningMetadata : ContentMetadata<CombinedBinaryTuningResource>
    {
        public uint GroupId { get; set; }
        public string Filename { get; set; }

        protected override void DoInitialize(CombinedBinaryTuningResource buy_build, IResourceProvider resources, params object[] extra)
        {
            // The name is built from group, instance and type in lowercase hex. For example, group
            // 0x1A, instance 0x2B and type 0x3C give 0x0000001a!0x000000000000002b.0000003c; the
            // type part has no 0x prefix.
            string xmlFile = string.Format("0x{0:x8}!0x{1:x16}.{2:x8}",
                buy_build.Key.Group,
                buy_build.Key.Instance,
                buy_build.Key.Type);

            Filename = xmlFile;
            GroupId = buy_build.Key.Group;

            // File.CreateText replaces any file already at that path.
            using (var writer = File.CreateText(Path.Combine(Sims4FileTable.TuningRoot, xmlFile)))
            {
                writer.Write(buy_build.Xml);
            }
        }

        /// <summary>
        /// The value is derived from the disk, so setting it does nothing. A null Filename is
        /// replaced by an empty string, because Path.Combine throws on null.
        /// </summary>
        public override bool Initialized
        {
            get
            {
                return File.Exists(Path.Combine(Sims4FileTable.TuningRoot, Filename ?? ""));
            }
            set { }
        }
    }
}
