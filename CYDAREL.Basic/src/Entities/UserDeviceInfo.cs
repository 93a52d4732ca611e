/*
 * Holds three settable strings, Device, OS and Browser, with no validation.
 */
namespace CYDAREL.Basic.Entities
{
    public class UserDeviceInfo
    {
        public string Device { get; set; }
        public string OS { get; set; }
        public string Browser { get; set; }
    }
}
