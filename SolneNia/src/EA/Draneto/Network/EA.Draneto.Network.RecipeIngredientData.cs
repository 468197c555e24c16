/*
 * Describes one recipe ingredient as a protobuf-net contract: a required localized name and an
 * optional in_inventory flag that reads true until a value is stored. Setters store and notify
 * only when the value differs from the backing field. The ShouldSerialize and Reset pair decides
 * whether the flag is written and returns it to unset.
 */
using ProtoBuf;
using SolneNia.Shared;
using System.ComponentModel;
using System.Runtime.CompilerServices;

#nullable disable
namespace EA.Draneto.Network
{
  [ProtoContract]
  public class RecipeIngredientData : BRADATOProtoBuf, IExtensible
  {
    private IExtension __pbn__extensionData;
    private LocalizedString __pbn__ingredient_name;
    private bool? __pbn__in_inventory;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
    }

    [ProtoMember(1, IsRequired = true)]
    public LocalizedString ingredient_name
    {
      get => this.__pbn__ingredient_name;
      set
      {
        RecipeIngredientData recipeIngredientData = this;
        // object.Equals returns true for two nulls, so assigning null to an unset name returns
        // early without a notification.
        if (object.Equals((object) this.__pbn__ingredient_name, (object) value))
          return;
        this.__pbn__ingredient_name = value;
        recipeIngredientData.OnPropertyChanged(nameof (ingredient_name));
      }
    }

    [ProtoMember(2)]
    [DefaultValue(true)]
    public bool in_inventory
    {
      get => this.__pbn__in_inventory ?? true;
      set
      {
        RecipeIngredientData recipeIngredientData = this;
        // Compares the backing field, so setting true or false on an unset entry stores it and it
        // is written.
        if (this.__pbn__in_inventory == value)
          return;
        this.__pbn__in_inventory = new bool?(value);
        recipeIngredientData.OnPropertyChanged(nameof (in_inventory));
      }
    }

    public bool ShouldSerializein_inventory() => this.__pbn__in_inventory.HasValue;

    /// <summary>
    /// Afterwards the flag reads true and is omitted; a stored false is dropped without a change
    /// notification.
    /// </summary>
    public void Resetin_inventory() => this.__pbn__in_inventory = new bool?();
  }
}
