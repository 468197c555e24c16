/*
 * Builds a plain-text report of each LOD's parts and their vertex color summaries for a CAS
 * document, then shows it in an info window.
 */
using SolneNia.ViewModels.CAS;
using System.Text;

namespace SolneNia.Shared.Common
{
    [StudioCheatCode("cas.mesh.info",
        Flags = CheatCodeFlags.Package | CheatCodeFlags.CAS,
        Description = "Displays a summary of vertex colors used in a CAS mesh.")]
    public class CASMeshInfoCommand : StudioPackageCommand
    {
        public override void Run(StudioDocumentModel d, params string[] args)
        {
            // Any other view model, or a null document, makes the command do nothing and show no
            // message.
            if (d?.StudioViewModel is CASStandalone cas)
            {
                var sb = new StringBuilder();
                foreach (var lod in cas.Lods)
                {
                    sb.AppendLine($"{lod.LodName}");
                    foreach (var part in lod.Parts)
                    {
                        sb.AppendLine($"{part.GeometryKey}");
                        sb.AppendLine(part.Geometry.VertexColorSummary);
                        sb.AppendLine();
                    }
                    // An extra blank line closes each LOD so its block stands apart from the next
                    // one.
                    sb.AppendLine();
                }

                d.Window.ShowInfo(sb.ToString(), "CAS Mesh Info");
            }
        }
    }
}
