/*
 * Holds a position offset and a rotation offset as two Vector3D values, and raises PropertyChanged
 * when either setter receives a different value. The Xceed ExpandableObject attribute lets a
 * property grid expand the object into its members.
 */
using System;
using System.ComponentModel;
using System.Windows.Media.Media3D;
using SolneNia.Data.Annotations;
using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;

namespace SolneNia.Data.IO.BuyBuild.Slots
{
	[ExpandableObject]
	public class SlotOffset : INotifyPropertyChanged
	{
		#region Instance Fields

		private Vector3D position;
		private Vector3D rotation;

		#endregion

		#region Constructors

		public SlotOffset()
		{
            position = new Vector3D();
            rotation = new Vector3D();
		}

		#endregion

		#region Instance Properties

        public Vector3D Position
		{
			get
			{
				return position;
			}
			set
			{
				// Vector3D is a struct, so this compares components, and setting an equal vector
				// raises nothing.
				if (value.Equals(position))
					return;
				position = value;
				OnPropertyChanged("Position");
			}
		}

        public Vector3D Rotation
		{
			get
			{
				return rotation;
			}
			set
			{
				if (value.Equals(rotation))
					return;
				rotation = value;
				OnPropertyChanged("Rotation");
			}
		}

		public bool IsDefault
		{
			get
			{
                // True only when every component of both vectors is zero, since only then is a
                // vector's length zero.
                return position.Length == 0 && rotation.Length == 0;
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

		#endregion
	}
}
