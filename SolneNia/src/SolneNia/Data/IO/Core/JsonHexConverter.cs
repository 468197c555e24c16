/*
 * Newtonsoft converter that writes UInt32 and UInt64 values as 0x-prefixed, zero-padded
 * hexadecimal strings and parses such strings back. CanConvert limits it to those two types, and
 * ReadJson throws for anything else.
 */
using System;
using Newtonsoft.Json;

namespace SolneNia.Data.IO.Core
{
    public class JsonHexConverter : JsonConverter
    {
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            string valueToSerialize = "0x";
            if (value.GetType() == typeof(UInt64))
            {
                // UInt64 gets 16 digits, and any other value is cast to UInt32 and gets 8 digits.
                // For example, 255 as a uint becomes "0x000000FF".
                valueToSerialize += ((UInt64)value).ToString("X16");
            }
            else
            {
                valueToSerialize += ((UInt32)value).ToString("X8");
            }
            writer.WriteValue(valueToSerialize);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            // TrimStart strips every leading 0, x or X, not only the prefix. "0x000000FF" becomes
            // "FF", and "0x00000000" becomes empty, which the next line turns back into "0".
            string hex = reader.Value.ToString().TrimStart('0', 'x', 'X');
            if (String.IsNullOrEmpty(hex))
                hex = "0";
            if (objectType == typeof(UInt64))
            {
                return Convert.ToUInt64(hex, 16);
            }
            else if (objectType == typeof(UInt32))
            {
                try
                {
                    return Convert.ToUInt32(hex, 16);
                }
                catch (Exception)
                {
                    throw;
                }
            }
            else
            {
                throw new Exception("Unable to convert");
            }
        }

        public override bool CanConvert(Type objectType)
        {
            return (objectType == typeof(UInt32) || objectType == typeof(UInt64));
        }
    }
}
