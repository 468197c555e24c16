/*
 * Holds two lists of StateComponentState, states and states_before_delinquency, as one
 * protobuf-net message attached to PersistableData under extension field 21002. Both lists start
 * empty and are get-only, so callers add to them rather than replace them. Changes to their
 * contents raise no change notification.
 */
using System.Collections.Generic;
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Persistence;

[ProtoContract]
public class PersistableStateComponent : BRADATOProtoBuf, IExtensible
{
	public static class Extensions
	{
		public static PersistableStateComponent Getpersistable_data(PersistenceMaster.PersistableData obj)
		{
			if (obj == null)
			{
				return null;
			}
			return Extensible.GetValue<PersistableStateComponent>(obj, 21002);
		}

		public static void Setpersistable_data(PersistenceMaster.PersistableData obj, PersistableStateComponent value)
		{
			Extensible.AppendValue<PersistableStateComponent>(obj, 21002, value);
		}
	}

	private IExtension __pbn__extensionData;

	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

	[ProtoMember(1)]
	public List<StateComponentState> states
	{
		get;
	} = new List<StateComponentState>();

	[ProtoMember(2)]
	public List<StateComponentState> states_before_delinquency
	{
		get;
	} = new List<StateComponentState>();
}
