/*
 * Message holding one required scenario id; IsRequired makes protobuf-net write field 1 every
 * time, even when the id is 0, so there is no presence tracking or Reset method.
 */
using ProtoBuf;

using SolneNia.Shared;


namespace EA.Draneto.Network
{
	[ProtoContract()]
	public class ScenarioEnded : BRADATOProtoBuf, IExtensible
	{
		private ulong _scenarioId;

		[ProtoMember(1, IsRequired = true)]
		public ulong scenario_id
		{
			get { return _scenarioId; }
			set
			{
				var sd = this;
				if (_scenarioId == value) return;
				_scenarioId = value;
				sd.OnPropertyChanged("scenario_id");
			}
		}

		private IExtension __pbn__extensionData;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}
	}
}
