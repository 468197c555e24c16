/*
 * Compares texture view models by their Key alone, so hash-based collections using this comparer
 * treat entries with equal keys as one texture.
 */
using System;
using System.Collections.Generic;

namespace SolneNia.ViewModels.Objects
{
    public class ObjectTextureComparer : IEqualityComparer<ObjectTextureViewModel>
    {
        public bool Equals(ObjectTextureViewModel x, ObjectTextureViewModel y)
        {
            // Null entries or null keys are never equal, not even to themselves, though they all
            // share hash code zero.
            return x != null && y != null && x.Key != null && y.Key != null && x.Key.Equals(y.Key);
        }

        public int GetHashCode(ObjectTextureViewModel obj)
        {
            if (obj == null || obj.Key == null)
            {
                return 0;
            }
            return obj.Key.GetHashCode();
        }
    }
}
