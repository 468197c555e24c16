/*
 * Holds a TargetOffset clip event whose payload follows the base ClipEvent data as seven floats,
 * two unsigned 32-bit values, one byte and a string. Each property setter stores a value and calls
 * OnPropertyChanged only when the value differs from the stored one. Read and Write walk the
 * fields in the same fixed order, so any field that is added or moved must change both methods
 * alike, or written data will no longer read back.
 */
using System;
using System.IO;
using System.Text.Json.Serialization;
using SolneNia.Core;
using SolneNia.Data.IO.Animation;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Shared
{ 
    public class TargetOffsetEvent : ClipEvent
    {
        public TargetOffsetEvent(ClipResource clip) : base(ClipEventType.TargetOffset, clip) {
        }

        /// <summary>
        /// Backing fields in stream order: the seven floats back F1 to F7, then come U1, U2, B1 and
        /// TargetSlot.
        /// </summary>
        private float mxr;
        private float mxs;
        private float mxt;
        private float mxu;
        private float mxv;
        private float mxw;
        private float mxx;
        private uint mxy;
        private uint mxz;
        private byte mya;
        private string myb;


        public float F1 {
            get { return mxr; }
            set {
                // Float equality decides the early return: NaN never equals itself, so assigning
                // NaN always notifies, while -0 equals 0, so assigning -0 over 0 is ignored and
                // the stored sign is kept.
                if( mxr == value ) {
                    return;
                }

                mxr = value;
                OnPropertyChanged( nameof( F1 ) );
            }
        }

        public float F2 {
            get { return mxs; }
            set {
                if( mxs == value ) {
                    return;
                }

                mxs = value;
                OnPropertyChanged( nameof( F2 ) );
            }
        }
            

        public float F3 {
            get { return mxt; }
            set {
                if( mxt == value ) {
                    return;
                }

                mxt = value;
                OnPropertyChanged( nameof( F3 ) );
            }
        }
            

        public float F4 {
            get { return mxu; }
            set {
                if( mxu == value ) {
                    return;
                }

                mxu = value;
                OnPropertyChanged( nameof( F4 ) );
            }
        }

        public float F5 {
            get { return mxv; }
            set {
                if( mxv == value ) {
                    return;
                }

                mxv = value;
                OnPropertyChanged( nameof( F5 ) );
            }
        }

        public float F6 {
            get { return mxw; }
            set {
                if( mxw == value ) {
                    return;
                }

                mxw = value;
                OnPropertyChanged( nameof( F6 ) );
            }
        }

        public float F7 {
            get { return mxx; }
            set {
                if( mxx == value ) {
                    return;
                }

                mxx = value;
                OnPropertyChanged( nameof( F7 ) );
            }
        }

        public uint U1 {
            get { return mxy; }
            set {
                if( mxy == value ) {
                    return;
                }

                mxy = value;
                OnPropertyChanged( nameof( U1 ) );
            }
        }

        public uint U2 {
            get { return mxz; }
            set {
                if( mxz == value ) {
                    return;
                }

                mxz = value;
                OnPropertyChanged( nameof( U2 ) );
            }
        }

        public byte B1 {
            get { return mya; }
            set {
                if( mya == value ) {
                    return;
                }

                mya = value;
                OnPropertyChanged( nameof( B1 ) );
            }
        }

        public string TargetSlot {
            get { return myb; }
            set {
                // Ordinal comparison treats case differences as a change, so going from "Hand" to
                // "hand" notifies; two nulls compare equal and return early.
                if( string.Equals( myb, value, StringComparison.Ordinal ) ) {
                    return;
                }

                myb = value;
                OnPropertyChanged( nameof( TargetSlot ) );
            }
        }

        /// <summary>
        /// Reads through the property setters, so each field that differs from its current value
        /// raises a change notification during the read.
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
            U1 = bstream.ReadUInt32();
            U2 = bstream.ReadUInt32();
            B1 = bstream.ReadByte();
            // The string comes last and is read with the inherited ReadString helper, which pairs
            // with WriteString in Write.
            TargetSlot = ReadString( bstream );
        }

        /// <summary>
        /// Writes the base data, then the fields in exactly the order Read expects them.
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
            bstream.Write(U2);
            bstream.Write(B1);
            // TargetSlot starts as null because its field has no initializer, so it reaches
            // WriteString as null unless it was set or read first.
            WriteString( bstream, TargetSlot );
        }
    }
}
