/*
 * Defines a protobuf-net message with three optional numeric ids and two optional strings, each
 * kept in a nullable field or a string that may be null, so an unset member can be told from one
 * set to its default. Reading an unset number gives 0 and an unset string gives "".
 * ShouldSerialize reports false for both, so protobuf-net leaves them out. Setters call
 * OnPropertyChanged only on an actual change, and the Reset methods clear a member without
 * notification.
 */
namespace EA.Draneto.Network
{
	using global::ProtoBuf;
	using global::SolneNia.Shared;
	using System;

	[ProtoContract]
	public class ServerPlayerIdentificationMessage : BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;

		private ulong? __pbn__playerid;

		/// <summary>
		/// Null means persona is unset. The getter hides this by returning "", so callers that must
		/// tell the two apart use ShouldSerializepersona.
		/// </summary>
		private string __pbn__persona;

		private ulong? __pbn__platform_persona_id;

		private string __pbn__platform_persona;

		private ulong? __pbn__first_party_playerid;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1)]
		public ulong playerid
		{
			get
			{
				return __pbn__playerid.GetValueOrDefault();
			}
			set
			{
				// Assigning 0 to an unset id stores it, so an explicit zero is recorded.
				if (this.__pbn__playerid != value)
				{
					this.__pbn__playerid = value;
					this.OnPropertyChanged("playerid");
				}
			}
		}

		public bool ShouldSerializeplayerid()
		{
			return __pbn__playerid.HasValue;
		}

		/// <summary>
		/// Example: after playerid = 7, calling Resetplayerid makes the getter return 0 and
		/// ShouldSerializeplayerid return false, and OnPropertyChanged is not called.
		/// </summary>
		public void Resetplayerid()
		{
			__pbn__playerid = null;
		}

		[ProtoMember(2)]
		[System.ComponentModel.DefaultValue("")]
		public string persona
		{
			get
			{
				return __pbn__persona ?? "";
			}
			set
			{
				// For strings, assigning "" marks persona as set, and an empty string is written.
				if (!string.Equals(__pbn__persona, value, StringComparison.Ordinal))
				{
					this.__pbn__persona = value;
					this.OnPropertyChanged("persona");
				}
			}
		}

		public bool ShouldSerializepersona()
		{
			return __pbn__persona != null;
		}

		public void Resetpersona()
		{
			__pbn__persona = null;
		}

		[ProtoMember(3)]
		public ulong platform_persona_id
		{
			get
			{
				return __pbn__platform_persona_id.GetValueOrDefault();
			}
			set
			{
				if (this.__pbn__platform_persona_id != value)
				{
					this.__pbn__platform_persona_id = value;
					this.OnPropertyChanged("platform_persona_id");
				}
			}
		}

		public bool ShouldSerializeplatform_persona_id()
		{
			return __pbn__platform_persona_id.HasValue;
		}

		public void Resetplatform_persona_id()
		{
			__pbn__platform_persona_id = null;
		}

		[ProtoMember(4)]
		[System.ComponentModel.DefaultValue("")]
		public string platform_persona
		{
			get
			{
				return __pbn__platform_persona ?? "";
			}
			set
			{
				// The comparison is ordinal, so strings that differ only in case count as a
				// change. Assigning null to a stored value clears it as Resetplatform_persona
				// does, but it also raises OnPropertyChanged.
				if (!string.Equals(__pbn__platform_persona, value, StringComparison.Ordinal))
				{
					this.__pbn__platform_persona = value;
					this.OnPropertyChanged("platform_persona");
				}
			}
		}

		public bool ShouldSerializeplatform_persona()
		{
			return __pbn__platform_persona != null;
		}

		public void Resetplatform_persona()
		{
			__pbn__platform_persona = null;
		}

		[ProtoMember(5)]
		public ulong first_party_playerid
		{
			get
			{
				return __pbn__first_party_playerid.GetValueOrDefault();
			}
			set
			{
				if (this.__pbn__first_party_playerid != value)
				{
					this.__pbn__first_party_playerid = value;
					this.OnPropertyChanged("first_party_playerid");
				}
			}
		}

		public bool ShouldSerializefirst_party_playerid()
		{
			return __pbn__first_party_playerid.HasValue;
		}

		public void Resetfirst_party_playerid()
		{
			__pbn__first_party_playerid = null;
		}
	}
}
