/*
 * Each call to GetDB builds a new GWOAEntities context, so callers never share one.
 */
using CYDAREL.OA.Models;

namespace CYDAREL.OA.Library.Helpers
{
    class DB
    {
        public static GWOAEntities GetDB()
        {
            return new GWOAEntities();
        }
    }
}
