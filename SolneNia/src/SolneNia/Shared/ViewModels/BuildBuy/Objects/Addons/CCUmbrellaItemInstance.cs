/*
 * Holds one umbrella entry, made of an age string and definition, trait and loot ids, and turns it
 * into and out of XML. An instance can be created empty, from values, or read from an XElement,
 * and Serialize writes it back as an element named "U". Because Serialize copies each id into
 * several nested entries, changing one property changes every place that id appears in the output.
 */
using System.Xml.Linq;

namespace SolneNia.Shared.ViewModels.BuildBuy.Objects.Addons;

public class CCUmbrellaItemInstance
{
    /// <summary>
    /// Age starts as "ADULT", and the three ids keep the ulong default of 0.
    /// </summary>
    public CCUmbrellaItemInstance()
    {
        Age = "ADULT";
    }

    public CCUmbrellaItemInstance(string age, ulong definition, ulong trait, ulong loot)
    {
        Age = age;
        UmbrellaDefinition = definition;
        UmbrellaTrait = trait;
        UmbrellaLoot = loot;
    }

    /// <summary>
    /// Age is stored as read. Each id goes through ulong.Parse, so a value that is not a decimal
    /// number in ulong range throws and the instance is not created.
    /// </summary>
    public CCUmbrellaItemInstance(XElement xe)
    {
        Age = TE.GetTunable(xe, "age");
        UmbrellaDefinition = ulong.Parse(TE.GetTunable(xe, "umbrella_definition"));
        UmbrellaTrait = ulong.Parse(TE.GetTunable(xe, "umbrella_trait"));
        UmbrellaLoot = ulong.Parse(TE.GetTunable(xe, "umbrella_loot"));
    }

    public string Age { get; set; }
    public ulong UmbrellaDefinition { get; set; }
    public ulong UmbrellaTrait { get; set; }
    public ulong UmbrellaLoot { get; set; }

    /// <summary>
    /// Writes the four plain values first, then the derived entries. definition_to_loot pairs a
    /// definition test with the loot to apply. trait_to_definition_id maps the trait key to the
    /// definition value. remove_loot_actions names the trait to remove. tuned_definition holds one
    /// record whose item is the definition and whose test whitelists the trait. For example, with
    /// UmbrellaTrait 42, "42" is written four times: umbrella_trait, key, specific_trait and
    /// whitelist_traits. The definition id also appears four times, and the loot id twice.
    /// </summary>
    public XElement Serialize()
    {
        return new XElement("U",
            TE.T("age", Age),
            TE.T("umbrella_definition", UmbrellaDefinition.ToString()),
            TE.T("umbrella_trait", UmbrellaTrait.ToString()),
            TE.T("umbrella_loot", UmbrellaLoot.ToString()),
            TE.L("definition_to_loot",
                    TE.U(
                        TE.U("definition_id_test", 
                            TE.T("definition", UmbrellaDefinition.ToString()) 
                            ) ,
                        TE.T("loot_to_apply", UmbrellaLoot.ToString())
                        )  
                ),
            TE.L("trait_to_definition_id",
                TE.U(
                    TE.T("key", UmbrellaTrait.ToString()),
                    TE.T("value", UmbrellaDefinition.ToString())
                )
            ),
            TE.L("remove_loot_actions",
                    TE.V("trait_remove",
                        TE.U("trait_remove",
                            TE.V("specific_trait", "trait",
                                TE.U("specific_trait",
                                    TE.T("specific_trait", UmbrellaTrait.ToString())
                                )
                            )
                        )
                    )
                ),
            TE.V("tuned_definition", "definition",
                TE.V("tested", "tuned_definition",
                    TE.U("tested",
                        TE.L("records",
                                TE.U(
                                    TE.U("item",
                                        TE.T("definition", UmbrellaDefinition.ToString()) 
                                    ),
                                    TE.L("tests",
                                        TE.L(
                                            TE.V("trait", 
                                                TE.U("trait",
                                                        TE.L("whitelist_traits",
                                                             TE.T(UmbrellaTrait.ToString())
                                                        )
                                                 )
                                            )
                                        )
                                    )
                                )
                            )
                        )
                    )
                ) 
            );
    }
}
