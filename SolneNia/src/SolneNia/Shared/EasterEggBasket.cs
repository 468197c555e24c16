/*
 * Keeps a static list of easter eggs chosen from a package name; Init rebuilds the list and Has
 * checks it.
 */
using SolneNia.Util;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SolneNia.Shared
{
    class EasterEggBasket
    {
        public static List<EasterEgg> Basket { get; set; }

        static EasterEggBasket()
        {
            Basket = new List<EasterEgg>();
        }

        public static bool Has(EasterEgg egg) => Basket.Contains(egg);
        public static void Init(string packageName)
        {
            Basket.Clear();

            // Lowercasing lets any casing match, so "MyEASTER.package" adds Easter.
            packageName = packageName.ToLower();

            if (packageName.Contains("easter"))
                Basket.Add(EasterEgg.Easter);
        }
    }
}
