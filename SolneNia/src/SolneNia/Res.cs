/*
 * Returns the whole text of one of this assembly's embedded resources, looked up by its full
 * manifest name and read as UTF-8 unless a byte order mark says otherwise.
 */
namespace SolneNia
{
    public static class Res
    {
        public static string GetString(string key)
        {
            var assembly = typeof(Res).Assembly;

            assembly.GetManifestResourceNames();
            using (var stream = new System.IO.StreamReader(assembly.GetManifestResourceStream(key)))
            {
                return stream.ReadToEnd();
            }
        }

    }
}
