using System.Collections.Generic;
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Persistence;

/// <summary>
/// A sim's sculpts and its face and body modifiers, young and aged.
/// The face and body customization blob that SimData.facial_attr, GeneticData.sculpts_and_mods_attr
/// and OccultSimData.facial_attributes hold, written from its reader SimInfoResource (FromSavedSim,
/// ApplyOccultForm): the members are the ones it reads. No caller or file shows the field numbers,
/// so the fields are numbered in the order listed; fields of any other number are kept as extension
/// data and written back.
/// </summary>
[ProtoContract]
public class BlobSimFacialCustomizationData : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;
    private ulong[] _sculpts;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    /// <summary>
    /// Sculpt instances; null when the blob has none.
    /// </summary>
    [ProtoMember(1)]
    public ulong[] sculpts { get => _sculpts; set => SetProperty(ref _sculpts, value); }

    [ProtoMember(2)]
    public List<Modifier> face_modifiers { get; } = new List<Modifier>();

    [ProtoMember(3)]
    public List<Modifier> body_modifiers { get; } = new List<Modifier>();

    [ProtoMember(4)]
    public List<Modifier> aged_face_modifiers { get; } = new List<Modifier>();

    [ProtoMember(5)]
    public List<Modifier> aged_body_modifiers { get; } = new List<Modifier>();

    /// <summary>
    /// One sim modifier: its instance and how strongly it applies.
    /// </summary>
    [ProtoContract]
    public class Modifier : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;
        private ulong _key;
        private float _amount;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1)]
        public ulong key { get => _key; set => SetProperty(ref _key, value); }

        [ProtoMember(2)]
        public float amount { get => _amount; set => SetProperty(ref _amount, value); }
    }
}
