/*
 * Defines protobuf-net message contracts for network traffic. Each class keeps its own extension
 * slot, so fields this contract doesn't know survive a read-then-write round trip. Optional
 * scalars use a nullable backing field to tell "unset" apart from zero.
 */
using ProtoBuf;
using SolneNia.Shared;
using System.Collections.Generic;
using EA.Draneto.Network;
namespace DRASANEX.Draneto.Network
{
    [ProtoContract]
    public class SetMulticolor : BRADATOProtoBuf, IExtensible
    {
		#region Implements IExtensible

		/// <summary>
		/// Stays null until GetExtensionObject is called with createIfMissing true.
		/// </summary>
		private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);


        #endregion
        /// <summary>
        /// Getter-only and pre-created, so protobuf-net appends decoded items into this list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1)]
			public List<Vector3> color { get; } = new List<Vector3>();
    }
    [ProtoContract]
    public class EndEnsemble : BRADATOProtoBuf, IExtensible
    {
		#region Implements IExtensible

		private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);


        #endregion
        /// <summary>
        /// Null means unset, and the getter then returns 0.
        /// </summary>
        private ulong? __pbn__ensemble_id;
        [global::ProtoBuf.ProtoMember(1)]
		public ulong ensemble_id
		{
			get { return __pbn__ensemble_id ?? default(ulong); }
			// Compares the backing field: setting 0 while unset stores it, so it is serialized and
			// raises a change event.
			set { if (__pbn__ensemble_id == value) return; __pbn__ensemble_id = value; OnPropertyChanged("ensemble_id"); }
		}
		/// <summary>
		/// Matched by protobuf-net's ShouldSerialize naming pattern, so an explicitly set 0 is
		/// still written.
		/// </summary>
		public bool ShouldSerializeensemble_id() => __pbn__ensemble_id != null;
		/// <summary>
		/// Clears to unset without raising OnPropertyChanged.
		/// </summary>
		public void Resetensemble_id() => __pbn__ensemble_id = null;

    }
    /// <summary>
    /// Has no declared fields; any content travels only as extension data.
    /// </summary>
    [ProtoContract]
    public class UpdateFlipBook : BRADATOProtoBuf, IExtensible
    {
		#region Implements IExtensible

		private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);


        #endregion
    }

}
