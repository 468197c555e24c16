/*
 * A studio package command whose Run ignores the document model and arguments and opens a new
 * XmlMultilineFindReplace window.
 */
using SolneNia.Pages.Dialog;
using SolneNia.Shared;
using SolneNia.Shared.Common;

namespace SolneNia.CheatCodes
{
    public class VelritoCheatCode : StudioPackageCommand
    {
        public override void Run(StudioDocumentModel d, params string[] args)
        {
            var multilineFindReplace = new XmlMultilineFindReplace();

            multilineFindReplace.Show();
        }
    }
}
