// Stand-in for Microsoft.Practices.Unity's IUnityContainer / UnityContainer (the served Unity 5 package uses
// another namespace). Only what 004 UnityHelper.cs names, plus the type mapping its configuration section fills.
using System;
using System.Collections.Generic;

namespace Microsoft.Practices.Unity
{
    public interface IUnityContainer
    {
        IUnityContainer RegisterType(Type from, Type to);
    }

    public class UnityContainer : IUnityContainer
    {
        private readonly Dictionary<Type, Type> _mappings = new Dictionary<Type, Type>();

        public IUnityContainer RegisterType(Type from, Type to)
        {
            _mappings[from] = to;
            return this;
        }
    }
}
