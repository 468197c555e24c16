/*
 * Models one bone of a RigResource skeleton: its local position, orientation and scale, a parent
 * link and a link to its mirror bone. The parent link chains local transforms into an absolute
 * one. Parent and opposite are held as references but are also exposed as indexes into the
 * skeleton's Bones list. PositionX, PositionY and PositionZ present the stored position with Y and
 * Z swapped. Setting Name also hands the name to the shared bone name provider.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Numerics;
using Newtonsoft.Json;
using SolneNia.Data.Util;

namespace SolneNia.Data.IO.Animation
{
	public class Bone : INotifyPropertyChanged, IBoneSlot, ICloneable
	{
		#region Instance Fields

		private RigResource skeleton;
        private Vector3 position;
        private Quaternion orientation;
        private Vector3 scale;
		private uint flags;
		private Bone parent;
		private Bone opposite;
		private string name;

		#endregion

        public Bone(RigResource skeleton)
        {
            // A new bone starts as its own opposite, so OppositeIndex returns its own index until
            // another bone is assigned.
            opposite = this;
            name = string.Empty;
            this.skeleton = skeleton;
            flags = 0x9144;
            // Unit scale, so that LocalTransform applies no scaling by default.
            scale = new Vector3(1.0f, 1.0f, 1.0f);
        }

		#region Instance Properties

        [Browsable(false), JsonIgnore]
        public RigResource Skeleton
		{
			get
			{
				return skeleton;
			}
			set
			{
				skeleton = value;
			}
		}

        public Vector3 Position
		{
			get
			{
				return position;
			}
			set
			{
				position = value;
				OnPropertyChanged("Position");
			}
		}

        public Quaternion Orientation
		{
			get
			{
				return orientation;
			}
			set
			{
				// Unlike Position, the Orientation and Scale setters raise no PropertyChanged.
				orientation = value;
			}
		}

        public Vector3 Scale
        {
            get
            {
                return scale;
            }
            set
            {
                scale = value;
            }
        }

        public double PositionX
        {
            get { return position.X; }
            set
            {
                position.X = (float)value;
                OnPropertyChanged("Position");
            }
        }

        public double PositionY
        {
            // The getter returns -Z and PositionZ returns Y. A stored position of (1, 2, 3) reads
            // as X 1, Y -3, Z 2, and setting PositionY to 5 stores Z = -5.
            get { return -position.Z; }
            set
            {
                position.Z = (float)-value;
                OnPropertyChanged("Position");
            }
        }

        public double PositionZ
        {
            get { return position.Y; }
            set
            {
                position.Y = (float)value;
                OnPropertyChanged("Position");
            }
        }

		public uint Flags
		{
			get
			{
				return flags;
			}
			set
			{
				flags = value;
			}
		}

		public Matrix4x4 LocalTransform
		{
			get
			{
                var orientation = Matrix4x4.CreateFromQuaternion(Orientation);

                var scale = Matrix4x4.CreateScale(Scale);

		        var translation = Matrix4x4.CreateTranslation(Position);

			    // System.Numerics multiplies row vectors, so a point is rotated, then scaled, then moved by
			    // Position.
			    return orientation * scale * translation;
			}
		}

        public Matrix4x4 AbsoluteTransform
        {
            get
            {
                var matrix = LocalTransform;

                if (parent != null)
                {
                    // Recurses up the parent chain, multiplying each parent's absolute transform
                    // on the right. With identity orientations and unit scales, a bone at (1, 0,
                    // 0) under a root at (0, 2, 0) ends at translation (1, 2, 0).
                    matrix *= parent.AbsoluteTransform;
                }

                return matrix;
            }
        }

        [Browsable(false), JsonIgnore]
		public Bone Parent
		{
			get
			{
				return parent;
			}
			set
			{
				parent = value;
			}
		}

        [Browsable(false), JsonIgnore]
        public IEnumerable<Bone> Ancestors
        {
            get
            {
                var result = new List<Bone>();
                var bone = this;

                // The nearest parent comes first and the root last; a root bone yields an empty
                // list.
                while (bone.Parent != null)
                {
                    result.Add(bone.Parent);
                    bone = bone.Parent;
                }

                return result;
            }
        }

		public int ParentIndex
		{
			get
			{
				// IndexOf gives -1 when there is no parent or the parent is not in Bones.
				return skeleton.Bones.IndexOf(parent);
			}
			set
			{
				// Any out-of-range index, including the -1 the getter can return, clears the link
				// instead of throwing.
				if (value >= skeleton.Bones.Count || value < 0)
				{
					parent = null;
				}
				else
				{
					parent = skeleton.Bones[value];
				}
			}
		}

        [Browsable(false), JsonIgnore]
		public Bone Opposite
		{
			get
			{
				return opposite;
			}
			set
			{
				opposite = value;
			}
		}

		public int OppositeIndex
		{
			get
			{
				return skeleton.Bones.IndexOf(opposite);
			}
			set
			{
				if (value >= skeleton.Bones.Count || value < 0)
				{
					opposite = null;
				}
				else
				{
					opposite = skeleton.Bones[value];
				}
			}
		}

        [Browsable(false), JsonIgnore]
        public IEnumerable<Bone> Children
        {
            get
            {
                // Evaluated lazily with a reference comparison, so each enumeration rescans the
                // skeleton's current Bones.
                return skeleton.Bones.Where(x => x.parent == this);
            }
        }

		public string Name
		{
			get
			{
				return name;
			}
			set
			{
                name = value;
                OnPropertyChanged("Name");
                // Every assignment, including the one in Clone, passes the name on to the shared
                // BoneNameProvider.
                SolneNia.Cache.BoneNameProvider.AddBone(value);
			}
		}

		public string NameHash
		{
			get
			{
				// The 32-bit FNV hash of Name as eight uppercase hex digits. The setter discards
				// its value, so the hash always follows Name.
				return FNV.Hash32(name).ToString("X8");
			}
			set
			{
			}
		}

		#endregion

		#region Events

		public event PropertyChangedEventHandler PropertyChanged;
		#endregion

		#region Methods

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
            var positionString = string.Join(",", new[]
            {
                PositionX.ToString("F3"),
                PositionY.ToString("F3"),
                PositionZ.ToString("F3")
            });
            return $"{Name}: Position: [{positionString}]";
        }

        public object Clone()
        {
            // Copies values and the Parent and Opposite references, so the clone points at the
            // original's parent. A bone that was its own opposite yields a clone whose opposite is
            // the original. The clone is not added to Bones.
            return new Bone(skeleton)
            {
                Name = Name,
                Opposite = Opposite,
                Parent = Parent,
                Orientation = Orientation,
                Position = Position,
                Flags = Flags,
                Scale = Scale
            };
        }

		#endregion
	}
}
