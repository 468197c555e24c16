/*
 * Defines the shared base for animation clip events. Every event starts with two unsigned header
 * words and a float timecode, which Read and Write handle in that order. A subclass calls the base
 * first and then reads or writes its own payload. Create maps an event type value to a matching
 * subclass instance, and each setter raises a change notification only when the value really
 * changes.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using System.IO;

namespace SolneNia.Data.IO.Animation
{
    public abstract class ClipEvent : Serializable
    {
        /// <summary>
        /// Set by the constructor and exposed read-only through Type.
        /// </summary>
        protected ClipEventType type;

        private uint header1;
        private uint header2;
        private float timecode;

        public uint Header1
        {
            get { return header1; }
            set
            {
                if (value == header1) return;
                header1 = value;
                this.OnPropertyChanged("Header1");
            }
        }

        public uint Header2
        {
            get { return header2; }
            set
            {
                if (value == header2) return;
                header2 = value;
                this.OnPropertyChanged("Header2");
            }
        }

        public float Timecode
        {
            get { return timecode; }
            set
            {
                // float.Equals treats NaN as equal to NaN, so assigning NaN twice raises one
                // notification, where the == operator would raise two.
                if (value.Equals(timecode)) return;
                timecode = value;
                this.OnPropertyChanged("Timecode");
            }
        }

        /// <summary>
        /// Assigns the backing fields directly, so loading raises no property-change notifications.
        /// Subclasses call this before reading their payload so the stream is positioned just past
        /// the header.
        /// </summary>
        public override void Read(Stream stream, IReferenceList resources = null)
        {
            BinaryStreamWrapper bsw = new BinaryStreamWrapper(stream);
            this.header1 = bsw.ReadUInt32();
            this.header2 = bsw.ReadUInt32();
            this.timecode = bsw.ReadFloat();
        }

        /// <summary>
        /// Writes the same three values in the order Read expects, which keeps a written event
        /// readable.
        /// </summary>
        public override void Write(Stream stream, IReferenceList resources = null)
        {
            BinaryStreamWrapper bsw = new BinaryStreamWrapper(stream);
            bsw.Write(this.header1);
            bsw.Write(this.header2);
            bsw.Write(this.timecode);
        }

        protected ClipEvent(ClipEventType type)
        {
            this.type = type;
        }

        public ClipEventType Type
        {
            get { return type; }
        }

        /// <summary>
        /// Any type value without its own case, including numbers that match no named enum member,
        /// falls through to UnknownClipEvent, which is given the value.
        /// </summary>
        public static ClipEvent Create(ClipEventType type)
        {
            switch (type)
            {
                case ClipEventType.DspInterval: return new DspIntervalEvent();
                case ClipEventType.BlockTransition: return new BlockTransitionEvent();
                case ClipEventType.DestroyProp: return new DestroyPropEvent();
                case ClipEventType.SuppressLipSync: return new SuppressLipSyncEvent();
                case ClipEventType.StopEffect: return new StopEffectEvent();
                case ClipEventType.DoubleModifierSound: return new DoubleModifierSoundEffect();
                case ClipEventType.Reaction: return new ReactionEvent();
                case ClipEventType.Censor: return new CensorEvent();
                case ClipEventType.Sound: return new SoundEvent();
                case ClipEventType.EnableFacialOverlay: return new EnableFacialOverlayEvent();
                case ClipEventType.Effect: return new EffectEvent();
                case ClipEventType.GeometryState: return new GeometryStateEvent();
                case ClipEventType.MaterialState: return new MaterialStateEvent();
                case ClipEventType.Parent: return new ParentEvent();
                case ClipEventType.Script: return new ScriptEvent();
                case ClipEventType.ServerSoundStart: return new ServerSoundStartEvent();
                case ClipEventType.ServerSoundStop: return new ServerSoundStopEvent();
                case ClipEventType.Snap: return new SnapEvent();
                case ClipEventType.Visibility: return new VisibilityEvent();
                default: return new UnknownClipEvent(type);
            }
        }

        /// <summary>
        /// Shows only the event type: the enum member name when the value is a named member,
        /// otherwise its number.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0}", this.Type);
        }
    }
}
