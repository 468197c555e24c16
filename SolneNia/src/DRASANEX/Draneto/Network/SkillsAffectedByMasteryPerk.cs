/*
 * Pairs a required, fixed-size 64-bit perk id in field 1 with a repeated list of localized skill
 * names in field 2.
 */
using ProtoBuf;
using System.Collections.Generic;
using SolneNia.Shared;
using EA.Draneto.Network;

namespace DRASANEX.Draneto.Network
{
  [ProtoContract]
  public class SkillsAffectedByMasteryPerk : BRADATOProtoBuf, IExtensible
  {
    private IExtension __pbn__extensionData;
    private ulong __pbn__mastery_perk_id;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    /// <summary>
    /// IsRequired with a non-nullable backing field means the id is always written, as eight bytes
    /// because of FixedSize, even when it is 0.
    /// </summary>
    [ProtoMember(1, DataFormat = DataFormat.FixedSize, IsRequired = true)]
    public ulong mastery_perk_id
    {
      get
      {
        return this.__pbn__mastery_perk_id;
      }
      set
      {
        if (this.mastery_perk_id == value)
          return;
        this.__pbn__mastery_perk_id = value;
		OnPropertyChanged();
      }
    }

    [ProtoMember(2)]
    public List<LocalizedString> skill_names { get; } = new List<LocalizedString>();
  }
}
