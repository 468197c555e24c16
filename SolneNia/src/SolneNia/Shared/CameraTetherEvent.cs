/*
 * Holds a CameraTether clip event whose only payload beyond the base ClipEvent data is one
 * unsigned 32-bit value, U1. Read and Write each handle the base data first and then the value, so
 * the two methods stay exact mirrors.
 */
using System.IO;
using System.Text.Json.Serialization;
using SolneNia.Core;
using SolneNia.Data.IO.Animation;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
 
namespace SolneNia.Shared
{ 
    public class CameraTetherEvent : ClipEvent
    {
        public CameraTetherEvent(ClipResource clip) : base(ClipEventType.CameraTether, clip) {
        }

        private uint myc;


        public uint U1 {
            get { return myc; }
            set {
                // Equal values return early, so OnPropertyChanged fires only on a real change.
                if( myc == value ) {
                    return;
                }

                myc = value;
                OnPropertyChanged( nameof( U1 ) );
            }
        }

        public override void Read(Stream stream)
        {
            base.Read(stream);

            var bstream = new BinaryStreamWrapper( stream );
            
            U1 = bstream.ReadUInt32();
        }

        public override void Write(Stream stream)
        {
            base.Write(stream);

            var bstream = new BinaryStreamWrapper( stream );
            
            bstream.Write(U1);
        }
    }
}
