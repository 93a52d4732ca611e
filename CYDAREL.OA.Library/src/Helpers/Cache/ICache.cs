namespace CYDAREL.OA.Library.Helpers.Cache
{
    /// <summary>
    /// 缓存接口
    /// </summary>
    public interface ICache
    {
        /// <summary>
        /// 重新加载内存缓存
        /// </summary>
        void Reload();

        /// <summary>
        /// 清空内存缓存
        /// </summary>
        void Clear();
    }

    /// <summary>
    /// Typed cache; Reload and Clear from ICache apply to the same data CacheData returns.
    /// </summary>
    public interface ICache<T> : ICache
    {
        /// <summary>
        /// Exposes the cached data itself.
        /// </summary>
        T CacheData { get; }
    }
}
