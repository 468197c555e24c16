/*
 * Turns numeric values into display text and parses that text back into a boxed value of a
 * requested type. uint and ulong are shown as zero-padded upper-case hexadecimal and parsed back
 * as hexadecimal. Every other type uses plain ToString and decimal TryParse. On bad input most
 * types fall back to a zero of that type, and nullable uint and ulong return null for blank text.
 * Types not listed throw.
 */
using System;
using System.Dynamic;

namespace SolneNia.Converters
{
    public class StudioNumberConverter
    {
        public static string Convert(object val, Type type)
        {
            string strOut = "";
            if (val == null)
            {
                return strOut;
            }

            if (type == typeof(ulong))
            {
                // The cast needs val boxed as exactly ulong; for example 255 becomes
                // "00000000000000FF".
                strOut = ((ulong)val).ToString("X16");
            }
            else if (type == typeof(uint))
            {
                // The eight-digit form turns 255 into "000000FF".
                strOut = ((uint)val).ToString("X8");
            }
            else
            {
                // uint? and ulong? values also land here as decimal text, which matches the
                // decimal parsing ConvertBack uses for those nullable types.
                strOut = val.ToString();
            }

            return strOut;
        }

        public static object ConvertBack(string number, Type t)
        {
            if (t == typeof(byte))
            {
                byte v;
                if (byte.TryParse(number, out v))
                {
                    return v;
                }
                // The zero is cast to byte so that the boxed result's type matches t; a bare 0
                // would box as int.
                return (byte)0;
            }
            if (t == typeof(short))
            {
                short v;
                if (short.TryParse(number, out v))
                {
                    return v;
                }
                return (short)0;
            }
            if (t == typeof(ushort))
            {
                ushort v;
                if (ushort.TryParse(number, out v))
                {
                    return v;
                }
                return (ushort)0;
            }
            if (t == typeof(int))
            {
                int v;
                if (int.TryParse(number, out v))
                {
                    return v;
                }
                return 0;
            }
            if (t == typeof(long))
            {
                long v;
                if (long.TryParse(number, out v))
                {
                    return v;
                }
                return 0L;
            }
            if (t == typeof(float))
            {
                float v;
                if (float.TryParse(number, out v))
                {
                    return v;
                }
                return 0F;
            }
            if (t == typeof(double))
            {
                double v;
                if (double.TryParse(number, out v))
                {
                    return v;
                }
                return 0D;
            }
            if (t == typeof(uint?))
            {
                // Blank text clears the nullable value, while non-blank text that fails to parse
                // falls through to the exception at the end.
                if (string.IsNullOrWhiteSpace(number))
                {
                    return null;
                }
                uint v;
                if (uint.TryParse(number, out v))
                {
                    return v;
                }
            }
            else if (t == typeof(ulong?))
            {
                if (string.IsNullOrWhiteSpace(number))
                {
                    return null;
                }
                ulong v;
                if (ulong.TryParse(number, out v))
                {
                    return v;
                }
            }
            else
            {
                // Removes any leading mix of '0', 'x' and 'X', so "0x1F" becomes "1F" and "00FF"
                // becomes "FF".
                var num = number.TrimStart('0', 'x', 'X');
                if (string.IsNullOrEmpty(num))
                {
                    // Input such as "0", "0x" or "" trims to nothing and is treated as zero.
                    num = "0";
                }

                if (t == typeof(uint))
                {
                    try
                    {
                        // The text is read as base 16, and invalid digits or overflow throw, which
                        // the catch turns into 0.
                        return System.Convert.ToUInt32(num, 16);
                    }
                    catch (Exception ex)
                    {
                        return 0U;
                    }
                }
                if (t == typeof(ulong))
                {
                    try
                    {
                        return System.Convert.ToUInt64(num, 16);
                    }
                    catch (Exception ex)
                    {
                        return 0UL;
                    }
                }
            }

            // This is reached for a type not handled above, or for non-blank nullable input that
            // is not a valid decimal number.
            throw new Exception("Unable to convert number: " + number);
        }
    }
}
