namespace CYDAREL.OA.BLL
{
    /// <summary>
    /// BLL消息
    /// </summary>
    public class BLLMessageConstants
    {
        /// <summary>
        /// 数据不存在
        /// </summary>
        public const string NO_DATA = "数据不存在";
    }
}
