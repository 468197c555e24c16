/*
 * Runs as the "cc" cheat command, which flips the shared LeaveConsoleOpen flag.
 */
using SolneNia.Core;
using SolneNia.Data;

namespace SolneNia.Shared.Common
{
    [StudioCheatCode("cc")]
    public class ToggleLeaveConsoleOpen : StudioPackageCommand
    {
        public override void Run(StudioDocumentModel d, params string[] args)
        {
            // Each run inverts the flag, so two runs restore it.
            StudioCheatCodes.LeaveConsoleOpen = !StudioCheatCodes.LeaveConsoleOpen;
        }
    }
}
