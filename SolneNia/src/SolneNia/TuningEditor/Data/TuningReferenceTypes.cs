/*
 * Defines reference items that name a tuning, string, part or definition by an Instance string.
 * Their equality rules decide how references are compared and deduplicated. Base equality needs
 * equal Instance and the same runtime type, and TuningReference also needs equal Class and
 * Metadata.
 */
using SolneNia.Data.FileDb.Models;
using SolneNia.Data.IO.Images;
using SolneNia.Shared;
using System;

namespace SolneNia.TuningEditor.Data
{
    public class TunableReferenceItem : ITuningReferenceItem, IEquatable<ITuningReferenceItem>
    {
        public string Name { get; set; }

        public string Instance { get; set; }

        public override bool Equals(object obj) => Equals(obj as ITuningReferenceItem);

        public bool Equals(ITuningReferenceItem other)
        {
            // A null Instance on this side is never equal to anything, even to another item with a
            // null Instance.
            if (Instance?.Equals(other?.Instance) ?? false)
            {
                return this.GetType().Equals(other?.GetType());
            }

            return false;
        }

        /// <summary>
        /// Items that are equal share their Instance, so hashing only Instance keeps hash codes
        /// consistent with the base Equals.
        /// </summary>
        public override int GetHashCode() => (Instance ?? string.Empty).GetHashCode();
    }

    public class TuningReference : TunableReferenceItem, IEquatable<TuningReference>
    {
        public TuningReference()
        {
            // New references start with "0", so an unset Instance is never null until an
            // initializer assigns one.
            Instance = "0";
        }

        public string Class { get; set; }
        public string Type { get; set; }
        
        public TuningMetadata Metadata { get; set; }

        public bool Equals(TuningReference other)
        {
            // Metadata is compared with ==, and Type takes no part in equality.
            return base.Equals(other) && Class == other.Class && other.Metadata == Metadata;
        }

        public override bool Equals(object obj) => (obj is TuningReference other) && Equals(other);

        public override int GetHashCode() => base.GetHashCode() ^ (Class ?? "No Class").GetHashCode() ^ (Type ?? "No Type").GetHashCode();
    }

    public class DefinitionReference : TunableReferenceItem
    {
        public Sims4Image Preview
        {
            get
            {
                // Instance is parsed as ulong, so a null or non-numeric Instance throws; a
                // thumbnail that is not found gives null.
                return AppModel.Instance.GlobalFiles.Find(BuyBuildThumbnailResource.Type, ulong.Parse(Instance))?.Data<BuyBuildThumbnailResource>();                
            }
        }
    }

    public class StringTableEntryReference : TunableReferenceItem
    {
        // This is referenceing a string from a strint table
    }

    public class CASPartReference : TunableReferenceItem
    {
        // This is just an string instance pointing at a cas part
    }
}
