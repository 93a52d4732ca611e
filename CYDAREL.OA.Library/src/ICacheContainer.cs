using System;

namespace CYDAREL.OA.Library
{
    /// <summary>
    /// 缓存服务提供器
    /// </summary>
    public interface ICacheContainer
    {
        /// <summary>
        /// 设置缓存
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        void Set(string key, object value);

        /// <summary>
        /// 设置缓存
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        /// <param name="expiry"></param>
        void Set(string key, object value, TimeSpan expiry);

        /// <summary>
        /// 从缓存容器获取一个对象
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        object Get(string key);

        /// <summary>
        /// 清除当前缓存
        /// </summary>
        void Clear();
    }
}
