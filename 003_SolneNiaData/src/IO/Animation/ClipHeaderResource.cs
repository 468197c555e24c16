/*
 * Builds a header-only copy of an animation clip resource. The copy constructor keeps the other
 * clip's key group and instance but uses this class's own type id, then copies the header fields.
 * Write empties the clip's curve data before the base class serializes it.
 */
using System;
using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Property;
using SolneNia.Data.IO.Util;
using System.Collections.ObjectModel;
using A = SolneNia.Data.IO.Animation;

namespace SolneNia.Data.IO.Animation
{
    public class ClipHeaderResource : ClipResource
    {
        /// <summary>
        /// Hides the inherited Type member, so keys built in this class carry this type id.
        /// </summary>
        public new static uint Type = 0xBC4A5044;            
        public override void Write(Stream stream, IReferenceList resources = null)
        {
            // Clears the curve list in place, so once this object has been written it no longer
            // holds any curve data.
            this.Clip.CurveData.Clear();
            base.Write(stream, resources);
        }
        public ClipHeaderResource() : base(new ResourceKey(Type))
        {
            
        }
        public ClipHeaderResource(ClipResource other) : base(new ResourceKey(Type,other.Key.Group,other.Key.Instance))
        {
            Version = other.Version;
            ActorName = other.ActorName;
            Actors = other.Actors;
            ClipName = other.ClipName;
            Duration = other.Duration;
            // New collections are built from the source lists, so adding or removing items here
            // leaves the other clip's lists alone; the item objects themselves are shared.
            Events = new ObservableCollection<ClipEvent>(other.Events);
            Actors = new ObservableCollection<string>(other.Actors);
            IkTargets = new ObservableCollection<ClipIKTarget>(other.IkTargets);
            IkChainCount = other.IkChainCount;
            Fa1 = other.Fa1;
            Ha1 = other.Ha1;

            // Only the clip's header values are copied across; its curve data stays behind.
            Clip.FrameDuration = other.Clip.FrameDuration;
            Clip.MaxFrameCount = other.Clip.MaxFrameCount;
            Clip.Name = other.Clip.Name;
            Clip.SourceFileName = other.Clip.SourceFileName;
            Clip.Version = other.Clip.Version;
            Clip.U1 = other.Clip.U1;
            Clip.U2 = other.Clip.U2;
            Clip.MaxFrameCount = other.Clip.MaxFrameCount;
        }
    }
}
