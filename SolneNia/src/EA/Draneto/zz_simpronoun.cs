/*
 * Defines protobuf-net messages for a pronoun tagged with a grammatical case, and for a list of
 * such pronouns. In SimPronoun, each scalar has a backing field that can be null, so unset values
 * read as UNKNOWN or an empty string but are left out of output until assigned. The Reset methods
 * return them to unset without notifying. The pronouns list in SimPronounList is get-only and is
 * filled in place.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace EA.Draneto
{
  [ProtoContract]
  public class SimPronoun : SolneNia.Shared.BRADATOProtoBuf, IExtensible
  {
    private IExtension __pbn__extensionData;
    private SimPronoun.GrammaticalCase? __pbn__case;
    private string __pbn__pronoun;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
    }

    [ProtoMember(1)]
    [global::System.ComponentModel.DefaultValue(SimPronoun.GrammaticalCase.UNKNOWN)]
    public SimPronoun.GrammaticalCase @case
    {
      get
      {
        SimPronoun.GrammaticalCase? pbNcase = this.__pbn__case;
        return pbNcase.GetValueOrDefault();
      }
      set
      {
        // Compares the backing field, so assigning UNKNOWN to an unset field stores it and it is
        // written.
        if (this.__pbn__case == value)
          return;
        this.__pbn__case = new SimPronoun.GrammaticalCase?(value);
        this.OnPropertyChanged(nameof (@case));
      }
    }

    public bool ShouldSerializecase() => this.__pbn__case.HasValue;

    public void Resetcase() => this.__pbn__case = new SimPronoun.GrammaticalCase?();

    [ProtoMember(2)]
    [global::System.ComponentModel.DefaultValue("")]
    public string pronoun
    {
      get => this.__pbn__pronoun ?? "";
      set
      {
        // Compares ordinally against the raw field. Assigning null while unset changes nothing,
        // but assigning an empty string stores it, so ShouldSerializepronoun turns true even
        // though the getter already returned an empty string.
        if (string.Equals(this.__pbn__pronoun, value, StringComparison.Ordinal))
          return;
        this.__pbn__pronoun = value;
        this.OnPropertyChanged(nameof (pronoun));
      }
    }

    public bool ShouldSerializepronoun() => this.__pbn__pronoun != null;

    public void Resetpronoun() => this.__pbn__pronoun = null;

    [ProtoContract]
    public enum GrammaticalCase
    {
      UNKNOWN = 0,
      SUBJECTIVE = 1,
      OBJECTIVE = 2,
      POSSESSIVE_DEPENDENT = 3,
      POSSESSIVE_INDEPENDENT = 4,
      REFLEXIVE = 5,
    }
  }

  [ProtoContract]
  public class SimPronounList : SolneNia.Shared.BRADATOProtoBuf, IExtensible
  {
    private IExtension __pbn__extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
    }

    [ProtoMember(1)]
    public 
    #nullable disable
    List<SimPronoun> pronouns { get; } = new List<SimPronoun>();
  }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
