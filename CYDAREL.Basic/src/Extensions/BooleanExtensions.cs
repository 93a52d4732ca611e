/*
 * Picks trueText only for a nullable bool that is true; false and null both give falseText.
 */
namespace CYDAREL.Basic.Extensions
{
    public static class BooleanExtensions
    {
        public static string ToSelectString(this bool? o, string trueText, string falseText)
        {
            if (o == true)
            {
                return trueText;
            }

            return falseText;
        }
    }
}
