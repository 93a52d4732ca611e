/*
 * Creates one Unity container on first use, configured from the "unity" section of the application
 * configuration. Every later call returns that same instance.
 */
using Microsoft.Practices.Unity;
using Microsoft.Practices.Unity.Configuration;
using System.Configuration;

namespace CYDAREL.OA.Library.Helpers
{
    /// <summary>
    /// Unity容器帮助类
    /// </summary>
    public class UnityHelper
    {
        private static IUnityContainer container;
        private static readonly object containerLock = new object();
        /// <summary>
        /// 获取Unity容器
        /// </summary>
        /// <returns></returns>
        public static IUnityContainer GetContainer()
        {
            // Built once from the "unity" config section, under a lock.
            lock (containerLock)
            if (container == null)
            {
                // Runs under containerLock, so concurrent first calls cannot configure two
                // containers.
                container = new UnityContainer();
                UnityConfigurationSection section = (UnityConfigurationSection)
                    ConfigurationManager.GetSection("unity");
                section.Configure(container);
            }
            return container;
        }
    }
}
