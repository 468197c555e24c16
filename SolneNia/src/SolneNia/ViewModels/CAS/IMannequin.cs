/*
 * A disposable mannequin preview made of parts. It is configured by age and gender, species, LOD
 * level, occult tags and focus body type, and it updates from a single CAS part or as a whole;
 * Render exposes the output.
 */
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Tags;
using System;
using System.Collections.Generic;

namespace SolneNia.ViewModels.CAS
{
    public interface IMannequin : IDisposable
    {
        IMannequinPart Focus { get; }
        IEnumerable<IBitmap> BaseTexture { get; }
        int LodLevel { get; set; }
        AgeGenderFlags AgeGender { get; set; }
        Species Species { get; set; }
        object Render { get; }
        TagValue[] OccultTags { get; set; }
        BodyType FocusBodyType { get; set; }

        void InitializeParts();
        void Update(CASPartResource part);
        void UpdateMannequin();
    }
}
