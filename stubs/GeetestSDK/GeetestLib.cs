// Stand-in for GeetestSDK.GeetestLib, the GeeTest captcha server SDK, whose service cannot be reached here. It
// answers as the SDK does when the service is unreachable: preProcess reports failure (0) and prepares the
// fallback challenge, getResponseStr gives {"success":0,"gt":"<public key>","challenge":"<challenge>"},
// enhencedValidateRequest (the online check) refuses (0) and failbackValidateRequest checks the answer offline.
// Offline puzzle (this stand-in's own rule): challenge = 32 hex digits (MD5 of a random value) + 2 hex digits whose
// value (0-255) is the slide target. The page answers, for the position x the user slid to,
// validate = "<x>_" + md5hex(challenge + x) and seccode = validate + "|offline"; the answer passes (1) when both
// are so formed for this challenge and x is within 3 of the target, else 0.
using System;
using System.Security.Cryptography;
using System.Text;

namespace GeetestSDK
{
    public class GeetestLib
    {
        private const int Tolerance = 3;
        private readonly string _publicKey;
        private string _responseStr = "";

        /// <summary>The private key would sign the online checks; offline it is not needed.</summary>
        public GeetestLib(string publicKey, string privateKey)
        {
            _publicKey = publicKey;
        }

        /// <summary>Registers the challenge with the service; unreachable here, so 0 and the fallback challenge.</summary>
        public byte preProcess(string userId)
        {
            string challenge = Md5(Guid.NewGuid().ToString()) + Md5(Guid.NewGuid().ToString()).Substring(0, 2);
            _responseStr = "{\"success\":0,\"gt\":\"" + _publicKey + "\",\"challenge\":\"" + challenge + "\"}";
            return 0;
        }

        public string getResponseStr()
        {
            return _responseStr;
        }

        /// <summary>The online second check needs the service: refused.</summary>
        public int enhencedValidateRequest(string challenge, string validate, string seccode, string userId)
        {
            return 0;
        }

        public int failbackValidateRequest(string challenge, string validate, string seccode)
        {
            if (string.IsNullOrEmpty(challenge) || string.IsNullOrEmpty(validate) || string.IsNullOrEmpty(seccode))
                return 0;
            int target;
            if (challenge.Length != 34 || !int.TryParse(challenge.Substring(32), System.Globalization.NumberStyles.HexNumber, null, out target))
                return 0;
            string[] parts = validate.Split('_');
            int x;
            if (parts.Length != 2 || !int.TryParse(parts[0], out x) || parts[1] != Md5(challenge + x))
                return 0;
            if (seccode != validate + "|offline")
                return 0;
            return Math.Abs(x - target) <= Tolerance ? 1 : 0;
        }

        private static string Md5(string value)
        {
            using (var md5 = MD5.Create())
            {
                var sb = new StringBuilder();
                foreach (byte b in md5.ComputeHash(Encoding.UTF8.GetBytes(value)))
                    sb.Append(b.ToString("x2"));
                return sb.ToString();
            }
        }
    }
}
