/*
 * Splits on spaces and tabs only, dropping empty pieces, so a run of either counts as one
 * separator.
 */
using System;

namespace SolneNia.Shared.Util
{
    public static class StringUtil
    {
        public static string[] SplitOnWhitespace(this string s)
        {
            return s.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
        }
    }
}
