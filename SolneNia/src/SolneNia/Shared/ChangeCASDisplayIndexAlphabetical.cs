/*
 * Batch edit that gives CAS parts rising display indices. The user enters a start value. Each
 * ProcessResources call that finds at least one part writes the current value to all of that
 * call's parts and then steps the value by 0.001.
 */
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Package;
using SolneNia.Resources;
using SolneNia.UI.Cheats.Batch;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SolneNia.Shared
{
    public class ChangeCASDisplayIndexAlphabetical : BatchResourceEditor
    {
        public override string TitleText => Strings.BatchEdit_ChangeCASDisplayIndexAlphabetical;

        public override IEnumerable<uint> ResourceTypes
        {
            get
            {
                yield return (uint)Core.ResourceTypes.CASP;
            }
        }

        /// <summary>
        /// Kept as decimal so the 0.001 steps add exactly; it is cast to float only when written,
        /// e.g. a start of 1.5 gives 1.5, then 1.501, then 1.502.
        /// </summary>
        public decimal Index
        {
            get; private set;
        }

        public override bool Alphabetical => true;

        public override void ProcessResources(BatchFixContext ctx)
        {
            var found = false;
            var idx = (float)Index;
            foreach (var buff in ctx.Resources<CASPartResource>())
            {
                if (buff.DisplayIndex != idx)
                {
                    buff.DisplayIndex = idx;
                    ctx.Modified = true;
                }
                found = true;
            }
            // A call with no CAS parts leaves Index unchanged, so the next parts found get the
            // same value.
            if (found)
                Index += 0.001M;
        }

        public override async Task<bool> ConfirmWarnings(IWindow window, string path)
        {
            if (path.ToLower() == AppGlobals.EAModsFolder?.ToLower())
            {
                window.Alert(Strings.Error_RequiresSubfolderOfMods);
                return false;
            }
            while (true)
            {
                var resp = await window.Prompt(Strings.BatchEdit_ChangeCASDisplayIndex_Prompt);
                if (resp == null)
                    return false;
                // Parsed as decimal here, unlike the float parse in the plain display index edit;
                // a null reply cancels.
                if (decimal.TryParse(resp, out var index))
                {
                    Index = index;
                    return true;
                }
            }
        }
    }
}
