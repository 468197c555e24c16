/*
 * A texture bound to a shader field. It exposes its image and resource key, imports and exports by
 * file name, and names files for batch export by index.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Material;

namespace SolneNia.ViewModels.Generic
{
    public interface ISims4ShaderTexture
    {
        ShaderField ShaderField { get; }
        Sims4Image Image { get; }

        void Export(string filename);
        void Import(string filename);

        IResourceKey Key { get; }
        string BatchExportName(int index);
    }
}
