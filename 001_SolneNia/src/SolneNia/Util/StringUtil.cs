// String helpers of the view models: a class or enum name in words for display (called as an
// extension, and as StringUtil.SplitCamelCase by the tuning editor).
using System.Text.RegularExpressions;

namespace SolneNia.Util
{
    public static class StringUtil
    {
        /// <summary>
        /// "CASPartResource" gives "CAS Part Resource".
        /// </summary>
        public static string SplitCamelCase(this string name)
        {
            return Regex.Replace(name, "(?<=[a-z0-9])(?=[A-Z])|(?<=[A-Z])(?=[A-Z][a-z])", " ");
        }
    }
}
