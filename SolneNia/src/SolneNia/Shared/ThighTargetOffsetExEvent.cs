/*
 * Holds a ThighTargetOffsetEx clip event whose payload, after the base ClipEvent data, is seven
 * floats followed by one unsigned 32-bit value. It shares the first eight fields of the
 * TargetOffset event but has no second integer, byte or string. Setters notify through
 * OnPropertyChanged only when the value changes, and Read and Write keep one fixed field order
 * that must stay identical in both.
 */
using System.IO;
using System.Text.Json.Serialization;
using SolneNia.Core;
using SolneNia.Data.IO.Animation;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
 
namespace SolneNia.Shared
{ 
    public class ThighTargetOffsetExEvent : ClipEvent
    {
        public ThighTargetOffsetExEvent(ClipResource clip) : base(ClipEventType.ThighTargetOffsetEx, clip) {
        }

        /// <summary>
        /// Backing fields in stream order: seven floats for F1 to F7, then the integer for U1.
        /// </summary>
        private float mxi;
        private float mxj;
        private float mxk;
        private float mxl;
        private float mxm;
        private float mxn;
        private float mxo;
        private uint mxp;


        public float F1 {
            get { return mxi; }
            set {
                // A NaN assignment always passes this check and notifies, since NaN compares
                // unequal to everything, itself included.
                if( mxi == value ) {
                    return;
                }

                mxi = value;
                OnPropertyChanged( nameof( F1 ) );
            }
        }

        public float F2 {
            get { return mxj; }
            set {
                if( mxj == value ) {
                    return;
                }

                mxj = value;
                OnPropertyChanged( nameof( F2 ) );
            }
        }
            

        public float F3 {
            get { return mxk; }
            set {
                if( mxk == value ) {
                    return;
                }

                mxk = value;
                OnPropertyChanged( nameof( F3 ) );
            }
        }
            

        public float F4 {
            get { return mxl; }
            set {
                if( mxl == value ) {
                    return;
                }

                mxl = value;
                OnPropertyChanged( nameof( F4 ) );
            }
        }

        public float F5 {
            get { return mxm; }
            set {
                if( mxm == value ) {
                    return;
                }

                mxm = value;
                OnPropertyChanged( nameof( F5 ) );
            }
        }

        public float F6 {
            get { return mxn; }
            set {
                if( mxn == value ) {
                    return;
                }

                mxn = value;
                OnPropertyChanged( nameof( F6 ) );
            }
        }

        public float F7 {
            get { return mxo; }
            set {
                if( mxo == value ) {
                    return;
                }

                mxo = value;
                OnPropertyChanged( nameof( F7 ) );
            }
        }

        public uint U1 {
            get { return mxp; }
            set {
                if( mxp == value ) {
                    return;
                }

                mxp = value;
                OnPropertyChanged( nameof( U1 ) );
            }
        }

        /// <summary>
        /// Reads the base data first, leaving the stream at this event's payload, then assigns each
        /// field through its setter, which notifies for each value that changes.
        /// </summary>
        public override void Read(Stream stream)
        {
            base.Read(stream);

            var bstream = new BinaryStreamWrapper( stream );

            F1 = bstream.ReadFloat();
            F2 = bstream.ReadFloat();
            F3 = bstream.ReadFloat();
            F4 = bstream.ReadFloat();
            F5 = bstream.ReadFloat();
            F6 = bstream.ReadFloat();
            F7 = bstream.ReadFloat();
            // Reading stops after this integer; any further bytes in the stream are left unread.
            U1 = bstream.ReadUInt32();
        }

        /// <summary>
        /// Mirrors Read with the base data, then F1 to F7, then U1, so output from Write is laid
        /// out as Read expects.
        /// </summary>
        public override void Write(Stream stream)
        {
            base.Write(stream);

            var bstream = new BinaryStreamWrapper( stream );

            bstream.Write(F1);
            bstream.Write(F2);
            bstream.Write(F3);
            bstream.Write(F4);
            bstream.Write(F5);
            bstream.Write(F6);
            bstream.Write(F7);
            bstream.Write(U1);
        }
    }
}
