/*
 * Defines two protobuf-net messages with nested element types. SocialResponseFollowersMessage
 * carries an id, an index, a total count and a list of PlayerFollower entries, each with numeric,
 * byte-array and string members. SocialFeedSubMessage carries an owner SocialId and a list of
 * SubscriptionObject entries, each of which may point to a SubscriptionFlags message. Scalar and
 * string members follow one pattern: a nullable backing field, a getter that returns 0, false or
 * "" when unset, a setter that notifies only on change, and a ShouldSerialize/Reset pair that
 * protobuf-net uses to skip or clear the member. Lists are created with their owner and filled in
 * place.
 */
namespace EA.Draneto.Network
{
	using global::ProtoBuf;
	using global::SolneNia.Shared;
	using System;
	using System.Collections.Generic;

	[ProtoContract]
	public class SocialResponseFollowersMessage : BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;

		private ulong? __pbn__nucleusid;

		private uint? __pbn__index;

		/// <summary>
		/// Nothing ties this count to followerslist.Count. Both are stored as given, so a message
		/// can report a total larger than the number of entries it carries.
		/// </summary>
		private uint? __pbn__total_follower_count;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1)]
		public ulong nucleusid
		{
			get
			{
				return __pbn__nucleusid.GetValueOrDefault();
			}
			set
			{
				// The comparison uses the backing field, not the getter that returns 0 when the
				// field is unset. Assigning 0 to an unset field therefore stores it and it is
				// serialized.
				if (this.__pbn__nucleusid != value)
				{
					this.__pbn__nucleusid = value;
					this.OnPropertyChanged("nucleusid");
				}
			}
		}

		public bool ShouldSerializenucleusid()
		{
			return __pbn__nucleusid.HasValue;
		}

		public void Resetnucleusid()
		{
			__pbn__nucleusid = null;
		}

		/// <summary>
		/// The list is get-only and created with the object. Fill it with Add; protobuf-net appends
		/// decoded followers to it rather than replacing it. Changes to the list raise no
		/// OnPropertyChanged.
		/// </summary>
		[ProtoMember(2, Name = "followerslist")]
		public List<PlayerFollower> followerslist { get; } = new List<PlayerFollower>();

		[ProtoMember(3)]
		public uint index
		{
			get
			{
				return __pbn__index.GetValueOrDefault();
			}
			set
			{
				if (this.__pbn__index != value)
				{
					this.__pbn__index = value;
					this.OnPropertyChanged("index");
				}
			}
		}

		public bool ShouldSerializeindex()
		{
			return __pbn__index.HasValue;
		}

		public void Resetindex()
		{
			__pbn__index = null;
		}

		[ProtoMember(4)]
		public uint total_follower_count
		{
			get
			{
				return __pbn__total_follower_count.GetValueOrDefault();
			}
			set
			{
				if (this.__pbn__total_follower_count != value)
				{
					this.__pbn__total_follower_count = value;
					this.OnPropertyChanged("total_follower_count");
				}
			}
		}

		public bool ShouldSerializetotal_follower_count()
		{
			return __pbn__total_follower_count.HasValue;
		}

		public void Resettotal_follower_count()
		{
			__pbn__total_follower_count = null;
		}

		/// <summary>
		/// Written as a separate sub-message for each entry of followerslist, with its own set or
		/// unset state for every member.
		/// </summary>
		[ProtoContract]
		public class PlayerFollower : BRADATOProtoBuf, IExtensible
		{
			private IExtension __pbn__extensionData;

			private ulong? __pbn__follower_id;

			private byte[] __pbn__id;

			private string __pbn__follower_persona;

			private uint? __pbn__num_followers;

			private string __pbn__first_party_persona;

			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
			}

			[ProtoMember(1)]
			public ulong follower_id
			{
				get
				{
					return __pbn__follower_id.GetValueOrDefault();
				}
				set
				{
					if (this.__pbn__follower_id != value)
					{
						this.__pbn__follower_id = value;
						this.OnPropertyChanged("follower_id");
					}
				}
			}

			public bool ShouldSerializefollower_id()
			{
				return __pbn__follower_id.HasValue;
			}

			public void Resetfollower_id()
			{
				__pbn__follower_id = null;
			}

			[ProtoMember(2, Name = "id")]
			public byte[] id
			{
				get
				{
					return __pbn__id;
				}
				set
				{
					// Array references are compared, so a fresh array with equal bytes still
					// notifies, and in-place edits to the stored array go unnoticed.
					if (this.id != value)
					{
						this.__pbn__id = value;
						this.OnPropertyChanged("id");
					}
				}
			}

			/// <summary>
			/// An empty array counts as set; only null makes this false.
			/// </summary>
			public bool ShouldSerializeid()
			{
				return __pbn__id != null;
			}

			public void Resetid()
			{
				__pbn__id = null;
			}

			[ProtoMember(3, Name = "follower_persona")]
			[System.ComponentModel.DefaultValue("")]
			public string follower_persona
			{
				get
				{
					return __pbn__follower_persona ?? "";
				}
				set
				{
					// This compares against the backing field. Assigning "" to an unset string
					// marks it set, and it is written as an empty string. Assigning null clears it.
					if (!string.Equals(__pbn__follower_persona, value, StringComparison.Ordinal))
					{
						this.__pbn__follower_persona = value;
						this.OnPropertyChanged("follower_persona");
					}
				}
			}

			public bool ShouldSerializefollower_persona()
			{
				return __pbn__follower_persona != null;
			}

			public void Resetfollower_persona()
			{
				__pbn__follower_persona = null;
			}

			[ProtoMember(4)]
			public uint num_followers
			{
				get
				{
					return __pbn__num_followers.GetValueOrDefault();
				}
				set
				{
					if (this.__pbn__num_followers != value)
					{
						this.__pbn__num_followers = value;
						this.OnPropertyChanged("num_followers");
					}
				}
			}

			public bool ShouldSerializenum_followers()
			{
				return __pbn__num_followers.HasValue;
			}

			public void Resetnum_followers()
			{
				__pbn__num_followers = null;
			}

			[ProtoMember(5, Name = "first_party_persona")]
			[System.ComponentModel.DefaultValue("")]
			public string first_party_persona
			{
				get
				{
					return __pbn__first_party_persona ?? "";
				}
				set
				{
					// The comparison is ordinal and case-sensitive. Assigning null to a stored
					// value clears it with a notification, while Resetfirst_party_persona clears
					// it without one.
					if (!string.Equals(__pbn__first_party_persona, value, StringComparison.Ordinal))
					{
						this.__pbn__first_party_persona = value;
						this.OnPropertyChanged("first_party_persona");
					}
				}
			}

			public bool ShouldSerializefirst_party_persona()
			{
				return __pbn__first_party_persona != null;
			}

			public void Resetfirst_party_persona()
			{
				__pbn__first_party_persona = null;
			}
		}
	}

	[ProtoContract]
	public class SocialFeedSubMessage : BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;

		/// <summary>
		/// A sub-message reference with no ShouldSerialize or Reset pair. Null is the unset state
		/// and is omitted when written.
		/// </summary>
		private SocialId __pbn__owner_id;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1)]
		public SocialId owner_id
		{
			get
			{
				return __pbn__owner_id;
			}
			set
			{
				// object.Equals is true for the same reference or two nulls and false when only
				// one side is null. Otherwise it uses SocialId's Equals, which decides whether an
				// equal but distinct instance counts as a change.
				if (!object.Equals(__pbn__owner_id, value))
				{
					__pbn__owner_id = value;
					OnPropertyChanged("owner_id");
				}
			}
		}

		/// <summary>
		/// Like followerslist, this list is created with the object and filled in place, and
		/// decoded subscriptions are appended to it.
		/// </summary>
		[ProtoMember(2)]
		public List<SubscriptionObject> subscriptions { get; } = new List<SubscriptionObject>();

		[ProtoContract]
		public class SubscriptionFlags : BRADATOProtoBuf, IExtensible
		{
			private IExtension __pbn__extensionData;

			private bool? __pbn__hidden;

			/// <summary>
			/// Unlike the other members, this array has no ShouldSerialize or Reset pair. Clearing
			/// it means assigning null, which notifies when an array was stored.
			/// </summary>
			private uint[] __pbn__filterTypes;

			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
			}

			[ProtoMember(1)]
			public bool hidden
			{
				get
				{
					return __pbn__hidden.GetValueOrDefault();
				}
				set
				{
					// Example: an unset hidden reads false. Assigning false stores it, notifies,
					// and makes ShouldSerializehidden true, so false is written explicitly.
					if (this.__pbn__hidden != value)
					{
						this.__pbn__hidden = value;
						this.OnPropertyChanged("hidden");
					}
				}
			}

			public bool ShouldSerializehidden()
			{
				return __pbn__hidden.HasValue;
			}

			public void Resethidden()
			{
				__pbn__hidden = null;
			}

			[ProtoMember(2, Name = "filterTypes")]
			public uint[] filterTypes
			{
				get
				{
					return __pbn__filterTypes;
				}
				set
				{
					// For arrays, object.Equals compares references, so even a new array with
					// identical values raises OnPropertyChanged.
					if (!object.Equals(__pbn__filterTypes, value))
					{
						__pbn__filterTypes = value;
						OnPropertyChanged("filterTypes");
					}
				}
			}
		}

		[ProtoContract]
		public class SubscriptionObject : BRADATOProtoBuf, IExtensible
		{
			private IExtension __pbn__extensionData;

			private string __pbn__name;

			private SocialId __pbn__id;

			private SubscriptionFlags __pbn__flags;

			private string __pbn__first_party_persona;

			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
			}

			[ProtoMember(1)]
			[System.ComponentModel.DefaultValue("")]
			public string name
			{
				get
				{
					return __pbn__name ?? "";
				}
				set
				{
					// The comparison is ordinal. Assigning "" to an unset name marks it set, so an
					// empty name is written, and assigning null clears it with a notification.
					if (!string.Equals(__pbn__name, value, StringComparison.Ordinal))
					{
						this.__pbn__name = value;
						this.OnPropertyChanged("name");
					}
				}
			}

			public bool ShouldSerializename()
			{
				return __pbn__name != null;
			}

			public void Resetname()
			{
				__pbn__name = null;
			}

			[ProtoMember(2)]
			public SocialId id
			{
				get
				{
					return __pbn__id;
				}
				set
				{
					if (!object.Equals(__pbn__id, value))
					{
						__pbn__id = value;
						OnPropertyChanged("id");
					}
				}
			}

			/// <summary>
			/// flags may be null, in which case the subscription carries no SubscriptionFlags and
			/// is written without tag 4. Only the reference is stored, so several subscriptions can
			/// share one SubscriptionFlags instance.
			/// </summary>
			[ProtoMember(4, Name = "flags")]
			public SubscriptionFlags flags
			{
				get
				{
					return __pbn__flags;
				}
				set
				{
					if (!object.Equals(__pbn__flags, value))
					{
						__pbn__flags = value;
						OnPropertyChanged("flags");
					}
				}
			}

			[ProtoMember(5, Name = "first_party_persona")]
			[System.ComponentModel.DefaultValue("")]
			public string first_party_persona
			{
				get
				{
					return __pbn__first_party_persona ?? "";
				}
				set
				{
					if (!string.Equals(__pbn__first_party_persona, value, StringComparison.Ordinal))
					{
						this.__pbn__first_party_persona = value;
						this.OnPropertyChanged("first_party_persona");
					}
				}
			}

			public bool ShouldSerializefirst_party_persona()
			{
				return __pbn__first_party_persona != null;
			}

			public void Resetfirst_party_persona()
			{
				__pbn__first_party_persona = null;
			}
		}
	}
}
