/*
 * Protobuf message for one zone that bundles per-plex LotValueMessage entries, an optional
 * PlexRatingUpdate block and an optional update_cache flag. zone_id is required and always
 * written. lot_values is a getter-only list filled in place on deserialization, so it is not null
 * on a constructed instance. plex_rating_update is left out of the output while it is null.
 * update_cache is kept as a nullable so that an unset flag can be told apart from an explicit
 * false.
 */
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using SolneNia.Shared;

#nullable disable
namespace EA.Draneto.Network;

[ProtoContract]
public class LotValueUpdate : BRADATOProtoBuf, IExtensible
{
    private IExtension _extensionData;
    private ulong _zoneId;
    private PlexRatingUpdate _plexRatingUpdate;
    private List<LotValueMessage> _lotValues = new List<LotValueMessage>();
    private bool? _updateCache;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
        Extensible.GetExtensionObject(ref _extensionData, createIfMissing);

    [ProtoMember(1, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public ulong zone_id
    {
        get => _zoneId;
        set
        {
            ulong num = _zoneId;
            if (num == value)
            {
                return;
            }

            _zoneId = value;
            OnPropertyChanged(nameof(zone_id));
        }
    }

    [ProtoMember(2)] public List<LotValueMessage> lot_values => _lotValues;

    [ProtoMember(3)]
    public PlexRatingUpdate plex_rating_update
    {
        get => _plexRatingUpdate;
        set
        {
            PlexRatingUpdate plexRatingUpdate = _plexRatingUpdate;
            // object.Equals treats two nulls or the same instance as equal, so reassigning the
            // current object, or null again, raises no notification.
            if (object.Equals(plexRatingUpdate, value))
            {
                return;
            }

            _plexRatingUpdate = value;
            OnPropertyChanged(nameof(plex_rating_update));
        }
    }

    [ProtoMember(4)]
    [DefaultValue(false)]
    public bool update_cache
    {
        get => _updateCache.GetValueOrDefault();
        set
        {
            // Compares the backing field, so assigning false to an unset field records the value,
            // notifies and the field is written.
            if (_updateCache == value)
            {
                return;
            }

            _updateCache = new bool?(value);
            OnPropertyChanged(nameof(update_cache));
        }
    }

    public bool ShouldSerializeupdate_cache() => _updateCache.HasValue;

    /// <summary>
    /// Returns the flag to unset, with no notification. The getter then reads false, and
    /// ShouldSerializeupdate_cache reports false, so member 4 is not written.
    /// </summary>
    public void Resetupdate_cache() => _updateCache = new bool?();
}
