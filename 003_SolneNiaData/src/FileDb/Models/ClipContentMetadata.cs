/*
 * Records an animation clip's name and, as its PrototypeId, its key's instance written as 16-digit
 * uppercase hex.
 */
using System;
using SolneNia.Data.IO.Animation;

namespace SolneNia.Data.FileDb.Models
{
    public class ClipContentMetadata : ContentMetadata<ClipHeaderResource>
    {
        public String Name { get; set; }

        protected override void DoInitialize(ClipHeaderResource buy_build, IResourceProvider resources, params object[] extra)
        {
            Name = buy_build.ClipName;
            PrototypeId = buy_build.Key.Instance.ToString("X16");
        }
    }
}
