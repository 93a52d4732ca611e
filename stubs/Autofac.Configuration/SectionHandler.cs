// Stand-in for the section handler of the old (XML-config) Autofac.Configuration. It reads the old Autofac shape:
//   <configSections><section name="autofac" type="Autofac.Configuration.SectionHandler, Autofac.Configuration"/></configSections>
//   <autofac><components>
//     <component type="CYDAREL.OA.Library.HttpRuntimeCacheContainer, CYDAREL.OA.Library"
//                service="CYDAREL.OA.Library.ICacheContainer, CYDAREL.OA.Library"/>
//   </components></autofac>
// type and service are assembly-qualified type names; a component without service is registered as itself.
using System.Configuration;

namespace Autofac.Configuration
{
    public class SectionHandler : ConfigurationSection
    {
        [ConfigurationProperty("components", IsRequired = false)]
        public ComponentElementCollection Components
        {
            get { return (ComponentElementCollection)this["components"]; }
        }
    }

    [ConfigurationCollection(typeof(ComponentElement), AddItemName = "component")]
    public class ComponentElementCollection : ConfigurationElementCollection
    {
        protected override ConfigurationElement CreateNewElement()
        {
            return new ComponentElement();
        }

        protected override object GetElementKey(ConfigurationElement element)
        {
            var component = (ComponentElement)element;
            return component.Type + "|" + component.Service;
        }
    }

    public class ComponentElement : ConfigurationElement
    {
        [ConfigurationProperty("type", IsRequired = true)]
        public string Type
        {
            get { return (string)this["type"]; }
        }

        [ConfigurationProperty("service", IsRequired = false)]
        public string Service
        {
            get { return (string)this["service"]; }
        }
    }
}
