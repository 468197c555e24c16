/*
 * Protobuf message with an optional skill level and a localized name and tooltip. Each setter
 * returns early on an unchanged value; otherwise it stores the value and calls OnPropertyChanged
 * with the member name. The skill level is kept nullable, so "not set" stays distinct from 0.
 */
using System;
using SolneNia.Shared;
using ProtoBuf;

namespace EA.Draneto.Network
{
	[ProtoContract]
	public class RecipeGroupOverrideData : BRADATOProtoBuf, IExtensible
    {
        /// <summary>
        /// Lets protobuf-net keep fields with unknown tag numbers in __pbn__extensionData, so they
        /// survive a read and rewrite.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
        }

        [ProtoMember(1)]
		public uint skill_level
        {
			get
            {
				// An unset level reads as 0, the same as an explicit 0.
				return this.__pbn__skill_level.GetValueOrDefault();
			}
			set
            {
				RecipeGroupOverrideData from = this;
				// Compares the backing field, so with the field unset, assigning 0 stores
				// skill_level and it is serialized.
				uint? num = from.__pbn__skill_level;
				if (num == value)
                {
					return;
				}
				this.__pbn__skill_level = new uint?(value);
				from.OnPropertyChanged("skill_level");
			}
		}

		/// <summary>
		/// protobuf-net calls this by naming convention and writes tag 1 only while a value is
		/// stored.
		/// </summary>
		public bool ShouldSerializeskill_level()
        {
			return this.__pbn__skill_level != null;
		}

		public void Resetskill_level()
        {
			// Clearing makes the getter return 0 and raises no change notification.
			this.__pbn__skill_level = null;
		}

		[ProtoMember(2)]
		public LocalizedString name
        {
			get
            {
				return this._name;
			}
			set
            {
				RecipeGroupOverrideData from = this;
				// object.Equals counts two nulls as equal and otherwise uses LocalizedString's
				// Equals.
				if (object.Equals(from._name, value))
                {
					return;
				}
				this._name = value;
				from.OnPropertyChanged("name");
			}
		}

		[ProtoMember(3)]
		public LocalizedString tooltip
        {
			get
            {
				return this._tooltip;
			}
			set
            {
				RecipeGroupOverrideData from = this;
				if (object.Equals(from._tooltip, value))
                {
					return;
				}
				this._tooltip = value;
				from.OnPropertyChanged("tooltip");
			}
		}

		private IExtension __pbn__extensionData;

		private uint? __pbn__skill_level;

		private LocalizedString _name;

		private LocalizedString _tooltip;
	}
}
