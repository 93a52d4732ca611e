/*
 * Produces random digit strings, bounded random integers and GUID text without hyphens.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

namespace CYDAREL.Basic.Helpers
{
    public class RandomHelper
    {
        public static string GetRandomNumberString(int length)
        {
            var codeSerial = "1234567890";

            var code = new StringBuilder(); //因为生成的是字符串。 字符是不可变的
            for (var i = 0; i < length; i++)
            {
                // Each digit comes from a new Random seeded with a fresh GUID's hash code, and
                // Substring takes the one character at the chosen index 0 to 9.
                code.Append(codeSerial.Substring(new Random(Guid.NewGuid().GetHashCode()).Next(0, codeSerial.Length), 1));
            }

            Thread.Sleep(10);

            return code.ToString();
        }

        public static int GetRandomNumber(int start, int end)
        {
            var random = new Random();
            // The end bound is exclusive, so (1, 10) returns 1 to 9.
            return random.Next(start, end);
        }

        public static string GetNewGuidString()
        {
            return Guid.NewGuid().ToString().Replace("-", "");
        }
    }
}
