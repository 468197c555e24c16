using System.Buffers;
using SolneNia.Shared;
using System;
using ProtoBuf;

namespace EA.Draneto.Network
{
	/*
	friends 	repeated uint64 	List of friends
	subscriptions 	repeated uint64 	List of subscriptions
	added 	bool 	True for add, False for Remove
	*/
	[ProtoContract]
	public class ExchangeSocialMessage : BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		/// <summary>
		/// Unlike the list members of the other messages, these arrays read as null until assigned.
		/// </summary>
		private ulong[] __pbn__friends;

		[ProtoMember(1)]
		public ulong[] friends
		{
			get { return __pbn__friends; }
			set
			{
				var __pb__this = this;
				// object.Equals compares array references. A new array with the same ids notifies,
				// while edits made in place do not.
				if (object.Equals(__pbn__friends, value))
				{
					return;
				}
				__pbn__friends = value;
				__pb__this.OnPropertyChanged("friends");
			}
		}

		private ulong[] __pbn__subscriptions;

		[ProtoMember(2)]
		public ulong[] subscriptions
		{
			get { return __pbn__subscriptions; }
			set
			{
				var __pb__this = this;
				if (object.Equals(__pbn__subscriptions, value))
				{
					return;
				}
				__pbn__subscriptions = value;
				__pb__this.OnPropertyChanged("subscriptions");
			}
		}

		private bool? __pbn__added;

		/// <summary>
		/// Assigning false to an unset added stores it, so false is sent explicitly.
		/// </summary>
		[ProtoMember(3)]
		public bool added
		{
			get { return __pbn__added ?? default(bool); }
			set
			{
				var __pb__this = this;
				if (__pb__this.__pbn__added == value)
				{
					return;
				}
				__pbn__added = value;
				__pb__this.OnPropertyChanged("added");
			}
		}

		public bool ShouldSerializeadded() => __pbn__added != null;
		public void Resetadded() => __pbn__added = null;
	}
}
