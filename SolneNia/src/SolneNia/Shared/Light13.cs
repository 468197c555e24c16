/*
 * Light of type 13 whose record is the base Light fields followed by 24 single-precision floats
 * held in Values.
 */
using SolneNia.Data.IO.BuyBuild.Lights;
using SolneNia.Data.IO.Core;
using System.IO;

namespace SolneNia.Shared
{
    public class Light13 : Light
    {
        private float[] mValues;

        public Light13()
        {
            Values = new float[24];
        }

        public float[] Values
        {
            get => mValues;
            set
            {
                if(Equals( mValues, value ))
                {
                    return;
                }
                mValues = value;
                OnPropertyChanged();
            }
        }

        public override int LightType => 13;

        public override void Read( Stream stream )
        {
            var s = new SolneNia.Data.IO.Util.BinaryStreamWrapper( stream );
            base.Read( stream );
            // Values are filled in place, so the array must have at least 24 elements; the
            // constructor provides exactly 24.
            for( var i = 0; i < 24; i++ )
            {
                Values[i] = s.ReadFloat();
            }
        }

        public override void Write( Stream stream )
        {
            var s = new SolneNia.Data.IO.Util.BinaryStreamWrapper( stream );
            base.Write( stream );
            // Every element is written, so Values should stay at 24 entries for Read to consume
            // exactly what Write produced.
            foreach( var t in Values )
            {
                s.Write( t );
            }
        }
    }
}
