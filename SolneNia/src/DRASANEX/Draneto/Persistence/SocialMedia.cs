/*
 * Defines the protobuf-net contracts for saved social-media state. A PersistableSocialMediaService
 * holds post entries and direct-message entries, each keyed by sim_id, plus two arrays of sim ids.
 * Post entries hold SocialMediaPost items, message entries hold SocialMediaDirectMessage items
 * (each wrapping a message post and a reply post), and posts hold SocialMediaReaction items.
 * Optional scalars live in nullable fields with ShouldSerialize/Reset methods, so "unset" stays
 * distinct from zero. Every setter returns early on an equal value and otherwise calls the
 * inherited OnPropertyChanged, and every class keeps unknown fields through IExtensible so they
 * survive a load-and-save round trip.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using DRASANEX.Draneto.Network;
using EA.Draneto.Network;

namespace DRASANEX.Draneto.Persistence
{
	/// <summary>
	/// Root record of the saved data. The field numbers in the ProtoMember attributes are what
	/// identify values in stored data, so renumbering a member stops existing saves from loading
	/// into it.
	/// </summary>
	[ProtoContract]
	public class PersistableSocialMediaService : SolneNia.Shared.BRADATOProtoBuf, IExtensible
	{
		/// <summary>
		/// Holds fields read from the stream that match no ProtoMember here; protobuf-net writes
		/// them back out when this object is serialized again.
		/// </summary>
		private IExtension __pbn__extensionData;

		/// <summary>
		/// Get-only list: protobuf-net adds deserialized items into this existing instance. Adding
		/// or removing items raises no OnPropertyChanged, because only setters call it.
		/// </summary>
		[ProtoMember(1)]
		public List<SocialMediaPostEntry> post_entries { get; } = new List<SocialMediaPostEntry>();

		[ProtoMember(2)]
		public List<SocialMediaMessageEntry> direct_messages { get; } = new List<SocialMediaMessageEntry>();

		/// <summary>
		/// Written as varint-encoded ulongs, unlike the FixedSize ids elsewhere in this file; null
		/// or empty means no entries are written.
		/// </summary>
		[ProtoMember(3)]
		public ulong[] sims_with_new_posts
		{
			get
			{
				return this.sims_with_new_posts_;
			}
			set
			{
				PersistableSocialMediaService _this = this;
				// For arrays, object.Equals compares references, not contents. Assigning a new
				// array equal to the current one, e.g. {5} over {5}, still stores it and notifies.
				// Changing an element of the current array in place raises nothing.
				if (object.Equals(this.sims_with_new_posts_, value))
				{
					return;
				}
				this.sims_with_new_posts_ = value;
				_this.OnPropertyChanged("sims_with_new_posts");
			}
		}

		[ProtoMember(4)]
		public ulong[] sims_with_new_messages
		{
			get
			{
				return this.sims_with_new_messages_;
			}
			set
			{
				PersistableSocialMediaService _this = this;
				if (object.Equals(this.sims_with_new_messages_, value))
				{
					return;
				}
				this.sims_with_new_messages_ = value;
				_this.OnPropertyChanged("sims_with_new_messages");
			}
		}

		/// <summary>
		/// Lazily creates the extension store only when createIfMissing is true; otherwise it may
		/// return null if no unknown fields were read.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
		}

		private ulong[] sims_with_new_posts_;

		private ulong[] sims_with_new_messages_;
	}

	/// <summary>
	/// Groups the posts belonging to one sim_id. Nothing here prevents two entries from having the
	/// same sim_id.
	/// </summary>
	[ProtoContract]
	public class SocialMediaPostEntry : SolneNia.Shared.BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;
		/// <summary>
		/// Null means the id was never set. The getter turns this into 0, so reading alone cannot
		/// tell "unset" from an explicit 0.
		/// </summary>
		private ulong? __pbn__sim_id;

		[ProtoMember(1)]
		public ulong sim_id
		{
			get
			{
				ulong? pbn__sim_id = this.__pbn__sim_id;
				if (pbn__sim_id == null)
				{
					return 0UL;
				}
				return pbn__sim_id.GetValueOrDefault();
			}
			set
			{
				SocialMediaPostEntry _this = this;
				ulong ? pbn__sim_id = this.__pbn__sim_id;
				ulong value2 = value;
				// Comparing the nullable field itself means assigning 0 to an unset id stores it,
				// raises a notification and is written when saving.
				if (pbn__sim_id == value2)
				{
					return;
				}
				this.__pbn__sim_id = new ulong?(value);
				_this.OnPropertyChanged("sim_id");
			}
		}

		/// <summary>
		/// protobuf-net calls this by naming convention to decide whether field 1 is written. After
		/// Resetsim_id it returns false, and the field is left out of the output.
		/// </summary>
		public bool ShouldSerializesim_id()
		{
			return this.__pbn__sim_id != null;
		}

		/// <summary>
		/// Clears the value without calling OnPropertyChanged, unlike the setter. Afterwards the
		/// getter reads 0 and the field is no longer serialized.
		/// </summary>
		public void Resetsim_id()
		{
			this.__pbn__sim_id = null;
		}

		[ProtoMember(2)]
		public List<SocialMediaPost> posts { get; } = new List<SocialMediaPost>();

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
		}
	}

	/// <summary>
	/// Groups the direct messages for one sim_id, with the same optional-id handling as
	/// SocialMediaPostEntry.
	/// </summary>
	[ProtoContract]
	public class SocialMediaMessageEntry : SolneNia.Shared.BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;
		private ulong? __pbn__sim_id;

		[ProtoMember(1)]
		public ulong sim_id
		{
			get
			{
				ulong? pbn__sim_id = this.__pbn__sim_id;
				if (pbn__sim_id == null)
				{
					return 0UL;
				}
				return pbn__sim_id.GetValueOrDefault();
			}
			set
			{
				SocialMediaMessageEntry _this = this;
				ulong? pbn__sim_id = this.__pbn__sim_id;
				ulong value2 = value;
				// Lifted comparison: null never equals a value, so the first assignment of any id,
				// including 0, is always stored and notified.
				if (pbn__sim_id == value2)
				{
					return;
				}
				this.__pbn__sim_id = new ulong?(value);
				_this.OnPropertyChanged("sim_id");
			}
		}

		public bool ShouldSerializesim_id()
		{
			return this.__pbn__sim_id != null;
		}

		public void Resetsim_id()
		{
			this.__pbn__sim_id = null;
		}

		[ProtoMember(2)]
		public List<SocialMediaDirectMessage> messages { get; } = new List<SocialMediaDirectMessage>();

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
		}
	}

	/// <summary>
	/// One direct message, pairing the sent post with an optional reply post; both reuse the
	/// SocialMediaPost contract.
	/// </summary>
	[ProtoContract]
	public class SocialMediaDirectMessage : SolneNia.Shared.BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;

		/// <summary>
		/// IsRequired makes protobuf-net always write this field, even when it is 0. The plain
		/// backing field has no unset state and no ShouldSerialize method.
		/// </summary>
		[ProtoMember(1, IsRequired = true)]
		public ulong message_id
		{
			get
			{
				return this.message_id_;
			}
			set
			{
				SocialMediaDirectMessage _this = this;
				if (this.message_id_ == value)
				{
					return;
				}
				this.message_id_ = value;
				_this.OnPropertyChanged("message_id");
			}
		}

		/// <summary>
		/// A null post is not written. Assigning null when the field is already null returns early
		/// without notifying.
		/// </summary>
		[ProtoMember(2)]
		public SocialMediaPost message_post
		{
			get
			{
				return this.message_post_;
			}
			set
			{
				SocialMediaDirectMessage _this = this;
				// Uses object.Equals, so whether an equal-but-different SocialMediaPost instance
				// counts as unchanged depends on that type's equality. SocialMediaPost declares no
				// Equals of its own here.
				if (object.Equals(this.message_post_, value))
				{
					return;
				}
				this.message_post_ = value;
				_this.OnPropertyChanged("message_post");
			}
		}

		[ProtoMember(3)]
		public SocialMediaPost reply_post
		{
			get
			{
				return this.reply_post_;
			}
			set
			{
				SocialMediaDirectMessage _this = this;
				if (object.Equals(this.reply_post_, value))
				{
					return;
				}
				this.reply_post_ = value;
				_this.OnPropertyChanged("reply_post");
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
		}

		private ulong message_id_;

		private SocialMediaPost message_post_;

		private SocialMediaPost reply_post_;
	}

	/// <summary>
	/// A single post, used both in feeds and as the body of direct messages and replies.
	/// </summary>
	[ProtoContract]
	public class SocialMediaPost : SolneNia.Shared.BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;
        private ulong? __pbn__author_sim_id;
        private ulong? __pbn__target_sim_id;
        private uint? __pbn__narrative;
        private uint? __pbn__post_type;
        private ulong? __pbn__post_time;

		/// <summary>
		/// Always serialized, like message_id; a post created without setting it is saved with id
		/// 0.
		/// </summary>
		[ProtoMember(1, IsRequired = true)]
		public ulong post_id
		{
			get
			{
				return this.post_id_;
			}
			set
			{
				SocialMediaPost _this = this;
				if (this.post_id_ == value)
				{
					return;
				}
				this.post_id_ = value;
				_this.OnPropertyChanged("post_id");
			}
		}

		/// <summary>
		/// FixedSize encodes the ulong as 8 fixed bytes instead of a varint. Switching formats
		/// changes the wire type, so existing saves would no longer read back into this field.
		/// </summary>
		[ProtoMember(2, DataFormat = DataFormat.FixedSize)]
		public ulong author_sim_id
		{
			get
			{
				ulong? pbn__author_sim_id = this.__pbn__author_sim_id;
				if (pbn__author_sim_id == null)
				{
					return 0UL;
				}
				return pbn__author_sim_id.GetValueOrDefault();
			}
			set
			{
				SocialMediaPost _this = this;
				ulong ? pbn__author_sim_id = this.__pbn__author_sim_id;
				ulong value2 = value;
				// First-assignment behaviour matches sim_id: setting 0 on an unset field stores it
				// and marks the field for serialization.
				if (pbn__author_sim_id == value2)
				{
					return;
				}
				this.__pbn__author_sim_id = new ulong?(value);
				_this.OnPropertyChanged("author_sim_id");
			}
		}

		public bool ShouldSerializeauthor_sim_id()
		{
			return this.__pbn__author_sim_id != null;
		}

		public void Resetauthor_sim_id()
		{
			this.__pbn__author_sim_id = null;
		}

		[ProtoMember(3, DataFormat = DataFormat.FixedSize)]
		public ulong target_sim_id
		{
			get
			{
				ulong? pbn__target_sim_id = this.__pbn__target_sim_id;
				if (pbn__target_sim_id == null)
				{
					return 0UL;
				}
				return pbn__target_sim_id.GetValueOrDefault();
			}
			set
			{
				SocialMediaPost _this = this;
				ulong ? pbn__target_sim_id = this.__pbn__target_sim_id;
				ulong value2 = value;
				if (pbn__target_sim_id == value2)
				{
					return;
				}
				this.__pbn__target_sim_id = new ulong?(value);
				_this.OnPropertyChanged("target_sim_id");
			}
		}

		public bool ShouldSerializetarget_sim_id()
		{
			return this.__pbn__target_sim_id != null;
		}

		public void Resettarget_sim_id()
		{
			this.__pbn__target_sim_id = null;
		}

		/// <summary>
		/// Optional uint with varint encoding; unset reads as 0 and is omitted on save.
		/// </summary>
		[ProtoMember(4)]
		public uint narrative
		{
			get
			{
				uint? pbn__narrative = this.__pbn__narrative;
				if (pbn__narrative == null)
				{
					return 0U;
				}
				return pbn__narrative.GetValueOrDefault();
			}
			set
			{
				SocialMediaPost _this = this;
				uint ? pbn__narrative = this.__pbn__narrative;
				uint value2 = value;
				if (pbn__narrative == value2)
				{
					return;
				}
				this.__pbn__narrative = new uint?(value);
				_this.OnPropertyChanged("narrative");
			}
		}

		public bool ShouldSerializenarrative()
		{
			return this.__pbn__narrative != null;
		}

		public void Resetnarrative()
		{
			this.__pbn__narrative = null;
		}

		[ProtoMember(5)]
		public uint post_type
		{
			get
			{
				uint? pbn__post_type = this.__pbn__post_type;
				if (pbn__post_type == null)
				{
					return 0U;
				}
				return pbn__post_type.GetValueOrDefault();
			}
			set
			{
				SocialMediaPost _this = this;
				uint ? pbn__post_type = this.__pbn__post_type;
				uint value2 = value;
				if (pbn__post_type == value2)
				{
					return;
				}
				this.__pbn__post_type = new uint?(value);
				_this.OnPropertyChanged("post_type");
			}
		}

		public bool ShouldSerializepost_type()
		{
			return this.__pbn__post_type != null;
		}

		public void Resetpost_type()
		{
			this.__pbn__post_type = null;
		}

		/// <summary>
		/// Stored as an opaque ulong. Unset reads as 0, the same as an explicit 0, so only
		/// ShouldSerializepost_time can tell the two apart.
		/// </summary>
		[ProtoMember(6)]
		public ulong post_time
		{
			get
			{
				ulong? pbn__post_time = this.__pbn__post_time;
				if (pbn__post_time == null)
				{
					return 0UL;
				}
				return pbn__post_time.GetValueOrDefault();
			}
			set
			{
				SocialMediaPost _this = this;
				ulong ? pbn__post_time = this.__pbn__post_time;
				ulong value2 = value;
				if (pbn__post_time == value2)
				{
					return;
				}
				this.__pbn__post_time = new ulong?(value);
				_this.OnPropertyChanged("post_time");
			}
		}

		public bool ShouldSerializepost_time()
		{
			return this.__pbn__post_time != null;
		}

		public void Resetpost_time()
		{
			this.__pbn__post_time = null;
		}

		/// <summary>
		/// Reference-typed text; null is not written. Equality goes through LocalizedString's own
		/// Equals, if it defines one.
		/// </summary>
		[ProtoMember(7)]
		public LocalizedString post_text
		{
			get
			{
				return this.post_text_;
			}
			set
			{
				SocialMediaPost _this = this;
				if (object.Equals(this.post_text_, value))
				{
					return;
				}
				this.post_text_ = value;
				_this.OnPropertyChanged("post_text");
			}
		}

		/// <summary>
		/// As with the other get-only lists, loading appends to this instance, and changing it does
		/// not notify.
		/// </summary>
		[ProtoMember(8)]
		public List<SocialMediaReaction> reactions { get; } = new List<SocialMediaReaction>();

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
		}

		private ulong post_id_;

		private LocalizedString post_text_;
	}

	/// <summary>
	/// Aggregated reaction data attached to a post: narrative and polarity codes, a count, and the
	/// sims that reacted.
	/// </summary>
	[ProtoContract]
	public class SocialMediaReaction : SolneNia.Shared.BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;
        private uint? __pbn__narrative_type;
        private uint? __pbn__polarity_type;
        private uint? __pbn__count;
		
		[ProtoMember(1)]
		public uint narrative_type
		{
			get
			{
				uint? pbn__narrative_type = this.__pbn__narrative_type;
				if (pbn__narrative_type == null)
				{
					return 0U;
				}
				return pbn__narrative_type.GetValueOrDefault();
			}
			set
			{
				SocialMediaReaction _this = this;
				uint ? pbn__narrative_type = this.__pbn__narrative_type;
				uint value2 = value;
				if (pbn__narrative_type == value2)
				{
					return;
				}
				this.__pbn__narrative_type = new uint?(value);
				_this.OnPropertyChanged("narrative_type");
			}
		}

		public bool ShouldSerializenarrative_type()
		{
			return this.__pbn__narrative_type != null;
		}

		public void Resetnarrative_type()
		{
			this.__pbn__narrative_type = null;
		}

		[ProtoMember(2)]
		public uint polarity_type
		{
			get
			{
				uint? pbn__polarity_type = this.__pbn__polarity_type;
				if (pbn__polarity_type == null)
				{
					return 0U;
				}
				return pbn__polarity_type.GetValueOrDefault();
			}
			set
			{
				SocialMediaReaction _this = this;
				uint ? pbn__polarity_type = this.__pbn__polarity_type;
				uint value2 = value;
				if (pbn__polarity_type == value2)
				{
					return;
				}
				this.__pbn__polarity_type = new uint?(value);
				_this.OnPropertyChanged("polarity_type");
			}
		}

		public bool ShouldSerializepolarity_type()
		{
			return this.__pbn__polarity_type != null;
		}

		public void Resetpolarity_type()
		{
			this.__pbn__polarity_type = null;
		}

		/// <summary>
		/// Stored separately from reacted_sims. Neither setter reads the other, so nothing in this
		/// class keeps count equal to the array's length.
		/// </summary>
		[ProtoMember(3)]
		public uint count
		{
			get
			{
				uint? pbn__count = this.__pbn__count;
				if (pbn__count == null)
				{
					return 0U;
				}
				return pbn__count.GetValueOrDefault();
			}
			set
			{
				SocialMediaReaction _this = this;
				uint ? pbn__count = this.__pbn__count;
				uint value2 = value;
				if (pbn__count == value2)
				{
					return;
				}
				this.__pbn__count = new uint?(value);
				_this.OnPropertyChanged("count");
			}
		}

		public bool ShouldSerializecount()
		{
			return this.__pbn__count != null;
		}

		/// <summary>
		/// Like every Reset method here, this bypasses OnPropertyChanged.
		/// </summary>
		public void Resetcount()
		{
			this.__pbn__count = null;
		}

		/// <summary>
		/// Each element is written as a fixed 8-byte value because of DataFormat.FixedSize. A null
		/// array writes nothing.
		/// </summary>
		[ProtoMember(4, DataFormat = DataFormat.FixedSize)]
		public ulong[] reacted_sims
		{
			get
			{
				return this.reacted_sims_;
			}
			set
			{
				SocialMediaReaction _this = this;
				// Reference comparison as in the service's arrays: only assigning a different
				// array instance triggers a notification.
				if (object.Equals(this.reacted_sims_, value))
				{
					return;
				}
				this.reacted_sims_ = value;
				_this.OnPropertyChanged("reacted_sims");
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
		}

		private ulong[] reacted_sims_;
	}
}
