/*
 * Pairs two settable strings, Key and Name, without validation or defaults.
 */
namespace CYDAREL.Basic.Entities
{
    public class TimeZoneEntity
    {
        public string Key { get; set; }
        public string Name { get; set; }
    }
}
