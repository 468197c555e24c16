/*
 * XOR-based byte scrambling helper with a shared eight-byte key array; xorshift rewrites a buffer
 * in place against a repeating key.
 */
using System.Security.Cryptography;
namespace BRADATO;

public static class CryptoUtil
{
    /// <summary>
    /// Public, static and writable, so any change to its contents is seen by every caller that
    /// passes it as a key.
    /// </summary>
    public static byte[] EAKey1 = new byte[8] { 0, 0, 0, 0, 0, 0, 0, 0 };

    /// <summary>
    /// Overwrites b in place; key must be non-empty or the division throws. Example: 10 bytes with
    /// an 8-byte key gives num 8, so bytes 0–7 use key[0..7] and bytes 8 and 9 both use key[0].
    /// </summary>
    public static void xorshift(byte[] b, byte[] key)
    {
        int num = b.Length / key.Length * key.Length;
        for (int i = 0; i < b.Length; i++)
        {
            b[i] = (byte)(b[i] ^ key[(i > num) ? 0 : (i % key.Length)]);
        }
    }
}
