/*
 * Binds the live-event layout to PivotalMomentsData under its own type id.
 */
using EA.Draneto.Persistence;

namespace SolneNia.Data.IO;

public class PivotalMomentsDataResource : LiveEventResourceBase<PivotalMomentsData>
{
    public static uint Type = 4033406171u;

    public PivotalMomentsDataResource() : base(Type)
    {
    }
}
