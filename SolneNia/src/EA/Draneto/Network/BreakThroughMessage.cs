/*
 * Carries three protobuf fields, an id, a progress count and a display time, that are written on
 * every send, and raises property-change notifications through the inherited OnPropertyChanged
 * only when a setter actually changes a value.
 */
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Network
{
	[global::ProtoBuf.ProtoContract()]
	public class BreakThroughMessage : BRADATOProtoBuf, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		  => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		private ulong _sim_id;

		/// <summary>
		/// IsRequired makes protobuf-net write tag 1 even when it holds 0; the tag numbers fix the
		/// wire layout and must stay as they are.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public ulong sim_id
		{
			get => this._sim_id;
			set
			{
				if (this._sim_id == value)
					return;
				this._sim_id = value;
				OnPropertyChanged();
			}
		}

		private uint _progress;

		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public uint progress
		{
			get => this._progress;
			set
			{
				if (this._progress == value)
					return;
				this._progress = value;
				OnPropertyChanged();
			}
		}

		private float _display_time;

		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public float display_time
		{
			get => this._display_time;
			set
			{
				if (this._display_time == value)
					return;
				this._display_time = value;
				OnPropertyChanged();
			}
		}
	}
}
