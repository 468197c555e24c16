/*
 * Batch edit that asks the user for one display index and writes it to every CAS part handed to
 * ProcessResources. ConfirmWarnings supplies Index, so ProcessResources writes 0 if it has not run
 * first.
 */
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Package;
using SolneNia.Resources;
using SolneNia.UI.Cheats.Batch;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SolneNia.Shared
{
    public class ChangeCASDisplayIndex : BatchResourceEditor
    {
        public override string TitleText => Strings.BatchEdit_ChangeCASDisplayIndex;

        public override IEnumerable<uint> ResourceTypes
        {
            get
            {
                yield return (uint)Core.ResourceTypes.CASP;
            }
        }

        public float Index
        {
            get; private set;
        }

        public override void ProcessResources(BatchFixContext ctx)
        {
            foreach (var buff in ctx.Resources<CASPartResource>())
            {
                // Parts already at the index are left alone, so Modified is set only when a value
                // actually changes.
                if (buff.DisplayIndex != Index)
                {
                    buff.DisplayIndex = Index;
                    ctx.Modified = true;
                }
            }
        }

        public override async Task<bool> ConfirmWarnings(IWindow window, string path)
        {
            // The comparison is case-insensitive through ToLower; a null mods folder never
            // matches, so only the mods folder itself is rejected.
            if (path.ToLower() == AppGlobals.EAModsFolder?.ToLower())
            {
                window.Alert(Strings.Error_RequiresSubfolderOfMods);
                return false;
            }
            while(true)
            {
                // Re-prompts until the text parses as a float; a null reply ends the loop and
                // cancels the edit.
                var resp = await window.Prompt(Strings.BatchEdit_ChangeCASDisplayIndex_Prompt);
                if (resp == null)
                    return false;
                if (float.TryParse(resp, out var index))
                {
                    Index = index;
                    return true;
                }
            }
        }
    }
}
