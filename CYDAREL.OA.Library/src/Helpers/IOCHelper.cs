using Autofac;
using Autofac.Configuration;

namespace CYDAREL.OA.Library.Helpers
{
    /// <summary>
    /// IOC依赖注入帮助类
    /// </summary>
    public class IOCHelper
    {
        /// <summary>
        /// 容器
        /// </summary>
        private static IContainer _Container = null;
        private static readonly object _Lock = new object();
        /// <summary>
        /// 获取容器
        /// </summary>
        public static IContainer GetContainer()
        {
            // The container is built lazily from the "autofac" config section, once, under a lock.
            lock (_Lock)
            if (_Container == null)
            {
                ContainerBuilder builder = new ContainerBuilder();
                builder.RegisterModule(new ConfigurationSettingsReader("autofac"));
                _Container=builder.Build();
            }
            return _Container;

        }
        /// <summary>
        /// 对给定的服务进行解析
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public static T ResolveService<T>()
        {
            //先构建出来一个容器供用户使用
            IContainer container = GetContainer();
            //动态创建传入的服务类型的实例并返回实例
            return container.Resolve<T>();
        }
    }
}
