/*
 * Holds a named attachment slot. It stores a name hash, the hash of the bone it hangs from, a 3D
 * transform and a SlotOffset. Each setter raises PropertyChanged only when the new value differs
 * from the stored one. The readable names are looked up from the hashes through RigResource on
 * every read, so they have no change notification of their own.
 */
using System;
using System.ComponentModel;
using System.Windows.Media.Media3D;
using SolneNia.Data.Annotations;
using SolneNia.Data.IO.Animation;
using SolneNia.Data.Util;

namespace SolneNia.Data.IO.BuyBuild.Slots
{
	public class Slot : INotifyPropertyChanged
	{
		#region Instance Fields

		private uint name_hash;
		private uint bone_name_hash;
        private Matrix3D transform;
		private SlotOffset offset;
		
		#endregion

		#region Constructors

		public Slot()
		{
            transform = new Matrix3D();
            offset = new SlotOffset();
		}
		
		#endregion

		#region Instance Properties

		public uint NameHash
		{
			get
			{
				return name_hash;
			}
			set
			{
                if (value == name_hash)
                    return;

				name_hash = value;
				OnPropertyChanged("NameHash");
			}
		}

		public uint BoneNameHash
		{
			get
			{
				return bone_name_hash;
			}
			set
			{
                if (value == bone_name_hash)
                    return;

				bone_name_hash = value;
				OnPropertyChanged("BoneNameHash");
			}
		}

		public string Name
		{
			get
			{
                // Recomputed on each get, so changing NameHash raises no change event for Name.
                return RigResource.LookupBone(name_hash);
			}
		}

		public string BoneName
		{
			get
			{
                return RigResource.LookupBone(bone_name_hash);
			}
		}

        public Matrix3D Transform
        {
            get
            {
                return transform;
            }
            set
            {
                if (value.Equals(transform))
                    return;

                transform = value;
                OnPropertyChanged("Transform");
            }
        }

		public SlotOffset Offset
		{
			get
			{
				return offset;
			}
			set
			{
				// SlotOffset does not override Equals, so this compares references. Assigning a
				// different instance with the same position and rotation still replaces the offset
				// and raises a notification.
				if (value.Equals(offset))
					return;
				offset = value;
				OnPropertyChanged("Offset");
			}
		}
		#endregion

		#region Events

		public event PropertyChangedEventHandler PropertyChanged;
		
		#endregion

		#region Methods

		[NotifyPropertyChangedInvocator]
		protected virtual void OnPropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler handler = PropertyChanged;

			if (handler != null)
			{
				handler(this, new PropertyChangedEventArgs(propertyName));
			}
		}

        public override string ToString()
        {
            // Prints the translation with Y and Z swapped and Z negated, the same mapping Bone
            // uses for PositionY and PositionZ. An offset of (1, 2, 3) shows as [ 1.000, -3.000,
            // 2.000 ].
            var result = $"{BoneName}: [ {Transform.OffsetX:F3}, {(-Transform.OffsetZ):F3}, {Transform.OffsetY:F3} ]";
            // Pads shorter results to 30 characters and leaves longer ones whole.
            return result.PadRight(30, ' ');
        }
		#endregion
	}
}
