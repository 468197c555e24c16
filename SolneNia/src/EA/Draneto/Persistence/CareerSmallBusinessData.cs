/*
 * Holds a small-business career record as two optional protobuf fields: a level and an owner id.
 * Each field has a nullable backing field, so an unset value can be told apart from zero. Setters
 * raise a change notification through the base class only when the stored value changes.
 */
using System;
using SolneNia.Shared;
using ProtoBuf;

namespace EA.Draneto.Persistence
{
	[ProtoContract]
	public class CareerSmallBusinessData : BRADATOProtoBuf, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;
		/// <summary>
		/// Keeps unknown fields read from the wire in the extension slot, so they are written back
		/// on re-serialization.
		/// </summary>
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1)]
		public int career_level
		{
			get { return __pbn__career_level.GetValueOrDefault(); }
			set
			{
				CareerSmallBusinessData i = this;
				Action action = delegate
				{
					__pbn__career_level = value;
					i.OnPropertyChanged("career_level");
				};
				// Compares the backing field, not the getter that reports 0 for an unset field, so
				// assigning 0 to an unset level stores it, notifies and it is written.
				bool flag = __pbn__career_level == value;
				if (!flag)
				{
					action();
				}
			}
		}
		/// <summary>
		/// protobuf-net calls this to write the field only once it has been set, even to 0.
		/// </summary>
		public bool ShouldSerializecareer_level()
		{
			return __pbn__career_level != null;
		}

		/// <summary>
		/// Clearing raises no change notification, unlike the setter.
		/// </summary>
		public void Resetcareer_level()
		{
			__pbn__career_level = null;
		}

		private int? __pbn__career_level;

		[ProtoMember(2)]
		public ulong owner_id
		{
			get { return __pbn__owner_id.GetValueOrDefault(); }
			set
			{
				CareerSmallBusinessData i = this;
				Action action = delegate
				{
					__pbn__owner_id = value;
					i.OnPropertyChanged("owner_id");
				};
				// Same backing-field comparison as the level, so an unset id assigned 0 is stored
				// and written.
				bool flag = __pbn__owner_id == value;
				if (!flag)
				{
					action();
				}
			}
		}
		public bool ShouldSerializeowner_id()
		{
			return __pbn__owner_id != null;
		}

		public void Resetowner_id()
		{
			__pbn__owner_id = null;
		}

		private ulong? __pbn__owner_id;
	}
}
