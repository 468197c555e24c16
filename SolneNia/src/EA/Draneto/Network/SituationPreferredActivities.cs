/*
 * A protobuf message holding a situation's preferred activity IDs, an icon key and a localized
 * footer. Each setter skips equal values and otherwise stores the value, then raises
 * OnPropertyChanged from the base class with the property's name.
 */
using ProtoBuf;
using SolneNia.Shared;
using System;

namespace EA.Draneto.Network {
	///<summary>The message class 'SituationPreferredActivities' is a part of the network layer. It originates from the Sims 4.</summary>
	[ProtoContract()]
	public class SituationPreferredActivities : BRADATOProtoBuf, IExtensible {
		private ulong[] _activities;
		private ResourceKey _icon;
		private LocalizedString _footer;
		/// <summary>
		/// protobuf-net stores unrecognised fields here, so they survive a read-and-write round
		/// trip.
		/// </summary>
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
			return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1)]
		public ulong[] activities {
			get { return this._activities; }
			set {
				SituationPreferredActivities target = this;
				// Arrays compare by reference here, so a new array with identical contents still
				// raises a change.
				if (object.Equals((object) this._activities, (object) value))
					return;
				this._activities = value;
				target.OnPropertyChanged("activities");
			}
		}

		[ProtoMember(2)]
		public ResourceKey icon {
			get { return this._icon; }
			set {
				SituationPreferredActivities target = this;
				if (object.Equals((object) this._icon, (object) value))
					return;
				this._icon = value;
				target.OnPropertyChanged("icon");
			}
		}

		[ProtoMember(3)]
		public LocalizedString footer {
			get { return this._footer; }
			set {
				SituationPreferredActivities target = this;
				if (object.Equals((object) this._footer, (object) value))
					return;
				this._footer = value;
				target.OnPropertyChanged("footer");
			}
		}
	}
}
