using System;
using Gibbed.Draneto.TextureFormats.DDS;

namespace Gibbed.Draneto.TextureCompress;

/// <summary>
/// The error the RLE and LRLE texture converters throw when an image can't be converted: which rule
/// it broke (RLEErrorCode) and the DDS header it was read with, where there was one.
/// </summary>
public class RLEImageException : Exception
{
    public RLEImageException(RLEErrorCode code, Header header)
        : base(header == null ? code.ToString() : $"{code}: {header.GetDesc()}")
    {
        Code = code;
        Header = header;
    }

    public RLEErrorCode Code { get; }

    public Header Header { get; }
}
