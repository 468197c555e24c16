/*
 * Stores a slot's cone shape as a radius and an angle; each setter skips an equal value and
 * otherwise raises a change notification under the property's name, with everything else inherited
 * from Slot.
 */
using System;

namespace SolneNia.Data.IO.BuyBuild.Slots
{
    public class ConeSlot : Slot
    {
        private float radius;

        private float angle;

        public float Radius
        {
            get { return radius; }
            set
            {
                if (value.Equals(radius)) return;
                radius = value;
                OnPropertyChanged("Radius");
            }
        }

        public float Angle
        {
            get { return angle; }
            set
            {
                if (value.Equals(angle)) return;
                angle = value;
                OnPropertyChanged("Angle");
            }
        }

        public ConeSlot()
        {
        }
    }
}
