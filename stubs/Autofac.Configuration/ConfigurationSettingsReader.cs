// Stand-in for Autofac.Configuration.ConfigurationSettingsReader of the old (XML-config) Autofac.Configuration,
// which no registry serves for Autofac 4.8.1. Only what 004 IOCHelper.cs calls: a module built from a section name
// that registers each <component type="..." service="..."/> of that section (see SectionHandler.cs).
using System;
using System.Configuration;

namespace Autofac.Configuration
{
    public class ConfigurationSettingsReader : Module
    {
        private readonly string _sectionName;

        public ConfigurationSettingsReader(string sectionName)
        {
            _sectionName = sectionName;
        }

        protected override void Load(ContainerBuilder builder)
        {
            var section = ConfigurationManager.GetSection(_sectionName) as SectionHandler;
            if (section == null)
                throw new ConfigurationErrorsException("No Autofac configuration section named '" + _sectionName + "'.");
            foreach (ComponentElement component in section.Components)
            {
                var registration = builder.RegisterType(Type.GetType(component.Type, true));
                if (!string.IsNullOrEmpty(component.Service))
                    registration.As(Type.GetType(component.Service, true));
            }
        }
    }
}
