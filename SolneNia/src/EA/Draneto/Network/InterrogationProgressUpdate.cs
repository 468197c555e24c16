/*
 * Describes a start, update or stop step of a progress value for a target: type and target_id are
 * required and written on every send, while value and decay_rate are optional and keep their
 * presence in nullable backing fields. Each setter compares with the stored value and calls
 * OnPropertyChanged only on a change, and the ShouldSerialize and Reset pairs let protobuf-net
 * skip or clear the optional fields.
 */
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Network
{
	[global::ProtoBuf.ProtoContract()]
	public class InterrogationProgressUpdate : BRADATOProtoBuf, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		  => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		/// <summary>
		/// Starts at TYPE_UPDATE rather than the enum's zero, so a fresh message written without
		/// touching type sends TYPE_UPDATE (1), and assigning TYPE_UPDATE to it raises no
		/// notification.
		/// </summary>
		private InterrogationProgressUpdate.UpdateType _type = InterrogationProgressUpdate.UpdateType.TYPE_UPDATE;

		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public InterrogationProgressUpdate.UpdateType type
		{
			get => this._type;
			set
			{
				if (this._type == value)
					return;
				this._type = value;
				OnPropertyChanged();
			}
		}

		private ulong _target_id;

		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public ulong target_id
		{
			get => this._target_id;
			set
			{
				if (this._target_id == value)
					return;
				this._target_id = value;
				OnPropertyChanged();
			}
		}

		private float? __pbn__value;

		[global::ProtoBuf.ProtoMember(3)]
		public float value
		{
			get => this.__pbn__value ?? 0.0f;
			set
			{
				if (this.__pbn__value == value)
					return;
				this.__pbn__value = new float?(value);
				OnPropertyChanged();
			}
		}

		public bool ShouldSerializevalue() => this.__pbn__value.HasValue;

		public void Resetvalue() => this.__pbn__value = new float?();

		private float? __pbn__decay_rate;

		[global::ProtoBuf.ProtoMember(4)]
		public float decay_rate
		{
			get => this.__pbn__decay_rate ?? 0.0f;
			set
			{
				if (this.__pbn__decay_rate == value)
					return;
				this.__pbn__decay_rate = new float?(value);
				OnPropertyChanged();
			}
		}

		public bool ShouldSerializedecay_rate() => this.__pbn__decay_rate.HasValue;

		public void Resetdecay_rate() => this.__pbn__decay_rate = new float?();

		[global::ProtoBuf.ProtoContract()]
		public enum UpdateType
		{
			TYPE_START = 0,
			TYPE_UPDATE = 1,
			TYPE_STOP = 2,
		}
	}
}
