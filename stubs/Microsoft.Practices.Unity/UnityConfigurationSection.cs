// Stand-in for Microsoft.Practices.Unity.Configuration.UnityConfigurationSection: the "unity" section that 004
// UnityHelper.cs reads and applies with Configure(container). Shape read:
//   <configSections><section name="unity" type="Microsoft.Practices.Unity.Configuration.UnityConfigurationSection, Microsoft.Practices.Unity"/></configSections>
//   <unity><container><register type="Some.IService, Asm" mapTo="Some.Service, Asm"/></container></unity>
using System;
using System.Configuration;

namespace Microsoft.Practices.Unity.Configuration
{
    public class UnityConfigurationSection : ConfigurationSection
    {
        [ConfigurationProperty("container", IsRequired = false)]
        public RegisterElementCollection Container
        {
            get { return (RegisterElementCollection)this["container"]; }
        }

        public void Configure(IUnityContainer container)
        {
            foreach (RegisterElement register in Container)
            {
                // Type.GetType needs names it can resolve on its own, such as assembly-qualified
                // ones. Unity's section also resolves aliases and its namespace and assembly
                // elements, none of which this stub has.
                Type from = Type.GetType(register.Type, true);
                container.RegisterType(from, string.IsNullOrEmpty(register.MapTo) ? from : Type.GetType(register.MapTo, true));
            }
        }
    }

    [ConfigurationCollection(typeof(RegisterElement), AddItemName = "register")]
    public class RegisterElementCollection : ConfigurationElementCollection
    {
        protected override ConfigurationElement CreateNewElement()
        {
            return new RegisterElement();
        }

        protected override object GetElementKey(ConfigurationElement element)
        {
            return ((RegisterElement)element).Type;
        }
    }

    public class RegisterElement : ConfigurationElement
    {
        [ConfigurationProperty("type", IsRequired = true)]
        public string Type
        {
            get { return (string)this["type"]; }
        }

        [ConfigurationProperty("mapTo", IsRequired = false)]
        public string MapTo
        {
            get { return (string)this["mapTo"]; }
        }
    }
}
