/*
 * Binds the live-event progress payload type to resource type id 0x1577DC52 through the shared
 * live-event base class.
 */
using System;
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO;

public class LiveEventProgressResource : LiveEventResourceBase<EA.Draneto.Persistence.LiveEventProgress>
{
    public static uint Type = 0x1577DC52;

    public LiveEventProgressResource() : base(Type)
    {
    }
}
