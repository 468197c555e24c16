using SolneNia.Data.IO.Material;

namespace SolneNia.Tools.Commands
{
    public partial class AlphalphaCheatCode
    {
        /// <summary>
        /// The material step of the "alphalpha" cheat code. A material definition drawn with the
        /// plain Phong shader is switched to its alpha form, so the object's textures show their
        /// alpha channel; other shaders are left as they are.
        /// </summary>
        private static void AlphaMaterialDefinition(MaterialDefinition mtrl)
        {
            if (mtrl != null && mtrl.Shader == ShaderType.Phong)
                mtrl.Shader = ShaderType.PhongAlpha;
        }
    }
}
