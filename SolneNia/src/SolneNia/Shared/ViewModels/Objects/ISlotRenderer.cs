/*
 * A disposable renderer whose preview is updated from a bone view model.
 */
using System;

namespace SolneNia.Shared.ViewModels.Objects
{
    public interface ISlotRenderer : IDisposable
    {
        object Render { get; }

        void UpdatePreview(ObjectBoneViewModel bone);
    }
}
