/*
 * Defines a persisted protobuf-net message with two repeated unsigned integer fields and one
 * optional flag. The arrays are plain settable properties that notify when they are replaced. The
 * flag keeps a nullable backing field, so an unset value can be told from an explicit false and
 * left out of output. Unknown fields survive round trips through the extension object.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace EA.Draneto.Persistence
{
  [ProtoContract]
  public class GameContentData : SolneNia.Shared.BRADATOProtoBuf, IExtensible
  {
    private IExtension __pbn__extensionData;
    private uint[] __pbn__required_pack_ids;
    private uint[] __pbn__cds_patch_base_changelists;
    private bool? __pbn__cds_content_patch_mounted;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
    }

    [ProtoMember(1)]
    public uint[] required_pack_ids
    {
      get => this.__pbn__required_pack_ids;
      set
      {
        // object.Equals on arrays compares references, so a new array with equal contents still
        // replaces the old one and notifies. Editing elements of the current array in place raises
        // nothing.
        if (object.Equals(this.__pbn__required_pack_ids, value))
          return;
        this.__pbn__required_pack_ids = value;
        this.OnPropertyChanged(nameof (required_pack_ids));
      }
    }

    [ProtoMember(2)]
    public uint[] cds_patch_base_changelists
    {
      get => this.__pbn__cds_patch_base_changelists;
      set
      {
        if (object.Equals(this.__pbn__cds_patch_base_changelists, value))
          return;
        this.__pbn__cds_patch_base_changelists = value;
        this.OnPropertyChanged(nameof (cds_patch_base_changelists));
      }
    }

    [ProtoMember(3)]
    public bool cds_content_patch_mounted
    {
      get
      {
        bool? pbNcdsContentPatchMounted = this.__pbn__cds_content_patch_mounted;
        return pbNcdsContentPatchMounted.GetValueOrDefault();
      }
      set
      {
        // Assigning false while unset stores it, so the field is written.
        if (this.__pbn__cds_content_patch_mounted == value)
          return;
        this.__pbn__cds_content_patch_mounted = new bool?(value);
        this.OnPropertyChanged(nameof (cds_content_patch_mounted));
      }
    }

    public bool ShouldSerializecds_content_patch_mounted() => this.__pbn__cds_content_patch_mounted.HasValue;

    /// <summary>
    /// Clears the flag back to unset without a change notification, after which the getter returns
    /// false again.
    /// </summary>
    public void Resetcds_content_patch_mounted() => this.__pbn__cds_content_patch_mounted = new bool?();
  }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
