// Stand-in for ActionStreetMap: Component, a container registration (service, implementation, lifetime).
using System;

namespace ActionStreetMap.Infrastructure.Dependencies
{
    public class Component
    {
        internal Type Service;
        internal Type Implementation;
        internal bool IsSingleton;

        public static Component For<T>()
        {
            return new Component { Service = typeof(T), Implementation = typeof(T) };
        }

        public Component Use<T>()
        {
            Implementation = typeof(T);
            return this;
        }

        public Component Singleton()
        {
            IsSingleton = true;
            return this;
        }
    }
}
