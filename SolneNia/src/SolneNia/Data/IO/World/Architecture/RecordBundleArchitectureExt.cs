using SolneNia.Shared;
using SolneNia.Util;

namespace SolneNia.Data.IO.World.Architecture;

public static class RecordBundleArchitectureExt
{
    /// <summary>
    /// Builds "&lt;venue tuning name&gt; &lt;width&gt;x&lt;height&gt;x&lt;depth&gt;", skipping
    /// absent sections; Trim removes the trailing space, so a bundle with neither section gives an
    /// empty string.
    /// </summary>
    public static string GetArchitectureSummary(this RecordBundle rb)
    {
        string s = "";
        var venueInfo = rb.GetSection<ArchitectureResourceFactory.VenueInfoResource>();
        if (venueInfo != null)
        {
            s += $"{venueInfo.VenueTuningName} ";
        }
        var lotSize = rb.GetSection<ArchitectureResourceFactory.LotSize>();
        if (lotSize != null)
        {
            s += $"{lotSize.Width}x{lotSize.Height}x{lotSize.Depth} ";
        }

        return s.Trim();
    }

}
