/*
 * One disposable mannequin part for a body type. It holds a CAS part, visibility, a texture, and
 * default and accessory flags, with a compatibility check and texture and mesh refreshes.
 */
using SolneNia.Data.IO.CAS;
using System;

namespace SolneNia.ViewModels.CAS
{
    public interface IMannequinPart : IDisposable
    {
        BodyType BodyType { get; }
        CASPartResource CASPart { get; set; }
        bool Visible { get; set; }
        bool IsDefault { get; }
        IBitmap Texture { get; }
        ulong CASPartInstance { set; }
        bool IsAccessory { get; }

        bool IsCompatible(CASPartResource target);
        void UpdateTexture();
        void UpdateMeshes();
    }
}
