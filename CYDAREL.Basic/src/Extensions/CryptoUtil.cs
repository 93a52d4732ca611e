/*
 * Turns a byte array into uppercase hex text, two characters per byte with the high nibble first,
 * so 0x3F gives "3F" and a null array gives null. StringExtensions.ToSHAString formats its SHA-1
 * digest this way.
 */
namespace CYDAREL.Basic.Extensions
{
    internal static class CryptoUtil
    {
        public static string BinaryToHex(byte[] data)
        {
            if (data == null)
            {
                return null;
            }
            char[] hex = new char[checked(data.Length * 2)];
            for (int i = 0; i < data.Length; i++)
            {
                byte value = data[i];
                hex[2 * i] = NibbleToHex((byte)(value >> 4));
                hex[2 * i + 1] = NibbleToHex((byte)(value & 0x0F));
            }
            return new string(hex);
        }

        private static char NibbleToHex(byte nibble)
        {
            return (char)(nibble < 10 ? nibble + '0' : nibble - 10 + 'A');
        }
    }
}
