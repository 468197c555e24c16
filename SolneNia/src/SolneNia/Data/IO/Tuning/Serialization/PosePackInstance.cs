/*
 * Describes a pose pack as tuning data: the instance carries its name and id as short XML
 * attributes, descriptive text fields, an icon key and a list of pose items, each member mapped to
 * a tuning element name by its attribute, while the class attribute tags it as a snippet of the
 * poseplayer module.
 */
using SolneNia.Data.IO.Core;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace SolneNia.Data.IO.Tuning.Serialization
{
    [Tunable]
    public class PosePackItem
    {
        [Tunable(Name = "pose_name")]
        public string PoseName { get; set; }

        [Tunable(Name = "pose_display_name")]
        public string PoseDisplayName { get; set; }

        [Tunable(Name = "description")]
        public string Description { get; set; }

        [Tunable(Name = "icon")]
        public ResourceKey Icon { get; set; }
    }

    [TunableInstance(Module = "poseplayer", Class = "PosePackInstance", InstanceType = "snippet")]
    public class PosePackInstance
    {
        [XmlAttribute("n")]
        public string Name { get; set; }

        [XmlAttribute("s")]
        public ulong Id { get; set; }

        [Tunable(Name = "bradato_mod_type")]
        public string BRADATOModType { get; set; }

        [Tunable(Name = "display_name")]
        public string DisplayName { get; set; }

        [Tunable(Name = "description")]
        public string Description { get; set; }

        [Tunable(Name = "creator_name")]
        public string CreatorName { get; set; }

        [Tunable(Name = "icon")]
        public ResourceKey Icon { get; set; }

        [TunableList(Name = "pose_list")]
        public List<PosePackItem> PoseList { get; set; }

        /// <summary>
        /// Starting with an empty list lets callers add poses to a fresh instance without a null
        /// check.
        /// </summary>
        public PosePackInstance()
        {
            PoseList = new List<PosePackItem>();
        }
    }
}
