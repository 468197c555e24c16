/*
 * Describes a pose pack snippet for XML tuning. Name and Id map to the root attributes n and s,
 * the same pair TuningResourceBase reads. The other properties and the pose list carry the pack's
 * content under their tunable names.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Tuning.Serialization
{
    [TunableInstance(Class = "PosePackInstance", InstanceType = "snippet", Module = "poseplayer")]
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
        /// Because the list starts empty, items can be added to a new instance without a null
        /// check.
        /// </summary>
        public PosePackInstance()
        {
            PoseList = new List<PosePackItem>();
        }
    }
}
