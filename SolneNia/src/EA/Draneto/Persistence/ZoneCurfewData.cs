/*
 * Defines two protobuf-net message classes whose optional integer fields sit in nullable backing
 * fields, so "never set" is kept apart from any stored value. Getters fill in a default when
 * unset: -1 for time, 1 for curfew_type and 0 for level_index. The ShouldSerialize methods let
 * protobuf-net write only fields that hold a value, and the Reset methods return them to unset.
 * Setters raise OnPropertyChanged only when the stored value actually changes.
 */
namespace EA.Draneto.Persistence
{
	[global::ProtoBuf.ProtoContract()]
	public class ZoneCurfewData : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Created by protobuf-net only when needed, to hold fields this contract does not declare
		/// so that they survive a read-then-write round trip.
		/// </summary>
		private global::ProtoBuf.IExtension __pbn__extensionData;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		private int? __pbn__time;
		[global::ProtoBuf.ProtoMember(1)]
		[global::System.ComponentModel.DefaultValue(-1)]
		public int time
		{
			get => __pbn__time??-1;
			set
			{
				var self = this;
				// The comparison uses the backing field, so writing -1 to an unset field stores it:
				// it is serialized and a notification is raised.
				if (self.__pbn__time != value)
				{
					__pbn__time = value;
					self.OnPropertyChanged(nameof(time));
				}
			}
		}
		public bool ShouldSerializetime() => __pbn__time != null;
		/// <summary>
		/// For int? the default is null, so time stops being serialized and its getter reports -1
		/// again.
		/// </summary>
		public void Resettime() => __pbn__time = default;

		private int? __pbn__curfew_type;
		[global::ProtoBuf.ProtoMember(2)]
		[global::System.ComponentModel.DefaultValue(1)]
		public int curfew_type
		{
			get => __pbn__curfew_type??1;
			set
			{
				var self = this;
				// Writing 1 while unset is stored the same way, although 1 is the default.
				if (self.__pbn__curfew_type != value)
				{
					__pbn__curfew_type = value;
					self.OnPropertyChanged(nameof(curfew_type));
				}
			}
		}
		public bool ShouldSerializecurfew_type() => __pbn__curfew_type != null;
		public void Resetcurfew_type() => __pbn__curfew_type = default;

	}

	[global::ProtoBuf.ProtoContract()]
	public class LotLevelData : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		private PersistableCommodityTracker __pbn__commodity_tracker;
		[global::ProtoBuf.ProtoMember(1)]
		public PersistableCommodityTracker commodity_tracker
		{
			get => __pbn__commodity_tracker;
			set
			{
				var self = this;
				// object.Equals treats two nulls as equal, so assigning null to an unset tracker
				// raises no notification.
				if (!object.Equals(__pbn__commodity_tracker, value))
				{
					__pbn__commodity_tracker = value;
					self.OnPropertyChanged(nameof(commodity_tracker));
				}
			}
		}

		private int? __pbn__level_index;
		[global::ProtoBuf.ProtoMember(2)]
		public int level_index
		{
			get => __pbn__level_index??default(int);
			set
			{
				var self = this;
				// Writing 0 while unset stores it, although the getter already reports 0.
				if (self.__pbn__level_index != value)
				{
					__pbn__level_index = value;
					self.OnPropertyChanged(nameof(level_index));
				}
			}
		}
		public bool ShouldSerializelevel_index() => __pbn__level_index != null;
		/// <summary>
		/// Resetting to null is the only way to stop an explicitly written 0 from being serialized.
		/// </summary>
		public void Resetlevel_index() => __pbn__level_index = default;
	}
}
