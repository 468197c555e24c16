/*
 * Holds a DisableTailOverlay clip event that adds a single unsigned 32-bit value, U1, after the
 * data the base ClipEvent handles. Its layout matches the CameraTether event; only the event type
 * passed to the base differs.
 */
using System.IO;
using System.Text.Json.Serialization;
using SolneNia.Core;
using SolneNia.Data.IO.Animation;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Shared
{ 
    public class DisableTailOverlayEvent : ClipEvent
    {
        public DisableTailOverlayEvent(ClipResource clip) : base(ClipEventType.DisableTailOverlay, clip) {
        }

        private uint mxq;


        public uint U1 {
            get { return mxq; }
            set {
                if( mxq == value ) {
                    return;
                }

                mxq = value;
                OnPropertyChanged( nameof( U1 ) );
            }
        }

        /// <summary>
        /// The base call must come first because it consumes the shared event data, leaving the
        /// stream at this event's value.
        /// </summary>
        public override void Read( Stream stream ) {
            base.Read( stream );

            var bstream = new BinaryStreamWrapper( stream );
            
            U1 = bstream.ReadUInt32();
        }

        public override void Write( Stream stream ) {
            base.Write( stream );

            var bstream = new BinaryStreamWrapper( stream );
            
            bstream.Write( U1 );
        }
    }
}
