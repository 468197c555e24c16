/*
 * Groups account-level gameplay state for protobuf: an achievement tracker, gameplay options, a
 * list of notification dialog messages and two cheat flags. The reference-typed properties store a
 * value and call OnPropertyChanged only when Object.Equals reports a difference. The two flags
 * keep a nullable backing field, so "never set" stays distinct from false. The getter reads an
 * absent value as false, ShouldSerialize tells protobuf-net to write the field only when it holds
 * a value, and Reset returns it to absent.
 */
using System;
using System.Collections.Generic;
using EA.Draneto.Network;
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Persistence;

[ProtoContract]
public class GameplayAccountData : BRADATOProtoBuf, IExtensible
{
  private IExtension __pbn__extensionData;
  private AccountEventDataTracker __pbn__achievement_data;
  private GameplayOptions __pbn__gameplay_options;
  private bool? __pbn__cheats_enabled;
  private bool? __pbn__cheats_ever_enabled;

  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
  {
    return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
  }

  [ProtoMember(1)]
  public AccountEventDataTracker achievement_data
  {
    get
    {
      return this.__pbn__achievement_data;
    }

    set
    {
      if (Object.Equals((object) this.__pbn__achievement_data, (object) value))
        return;
      this.__pbn__achievement_data = value;
      this.OnPropertyChanged(nameof(achievement_data));
    }
  }

  [ProtoMember(2)]
  public GameplayOptions gameplay_options
  {
    get
    {
      return this.__pbn__gameplay_options;
    }

    set
    {
      if (Object.Equals((object) this.__pbn__gameplay_options, (object) value))
        return;
      this.__pbn__gameplay_options = value;
      this.OnPropertyChanged(nameof(gameplay_options));
    }
  }

  [ProtoMember(8)]
  public List<UiDialogMessage> game_notification { get; } = new List<UiDialogMessage>();

  /// <summary>
  /// Like cheats_ever_enabled, this reads false while absent; setting false on an unset field
  /// stores it, so it is written.
  /// </summary>
  [ProtoMember(9)]
  public bool cheats_enabled
  {
    get
    {
      return this.__pbn__cheats_enabled ?? false;
    }

    set
    {
      if (this.__pbn__cheats_enabled == value)
        return;
      this.__pbn__cheats_enabled = new bool?(value);
      this.OnPropertyChanged(nameof (cheats_enabled));
    }
  }

  public bool ShouldSerializecheats_enabled()
  {
    // This is false after construction or after Resetcheats_enabled, so an unset flag is left out
    // of the output rather than written as false.
    return this.__pbn__cheats_enabled.HasValue;
  }

  public void Resetcheats_enabled()
  {
    // Clearing raises no OnPropertyChanged, even if cheats_enabled read true just before.
    this.__pbn__cheats_enabled = new bool?();
  }

  [ProtoMember(10)]
  public bool cheats_ever_enabled
  {
    get
    {
      return this.__pbn__cheats_ever_enabled ?? false;
    }

    set
    {
      if (this.__pbn__cheats_ever_enabled == value)
        return;
      this.__pbn__cheats_ever_enabled = new bool?(value);
      this.OnPropertyChanged(nameof (cheats_ever_enabled));
    }
  }

  public bool ShouldSerializecheats_ever_enabled()
  {
    return this.__pbn__cheats_ever_enabled.HasValue;
  }

  public void Resetcheats_ever_enabled()
  {
    this.__pbn__cheats_ever_enabled = new bool?();
  }
}
