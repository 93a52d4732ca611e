namespace CYDAREL.Basic.Extensions
{
    public static class BooleanExtensions
    {
        public static string ToSelectString(this bool? o, string s1, string s2)
        {
            if (o == true)
            {
                return s1;
            }

            return s2;
        }
    }
}
