/*
 * Holds two settable strings, Lang and Token, with no validation or defaults.
 */
namespace CYDAREL.Basic.Entities
{
    public class ApiHeaderInfo
    {
        public string Lang { get; set; }
        public string Token { get; set; }
    }
}
