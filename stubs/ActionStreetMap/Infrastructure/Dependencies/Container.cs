// Stand-in for ActionStreetMap: Container, registrations resolved by service type.
using System;
using System.Collections.Generic;

namespace ActionStreetMap.Infrastructure.Dependencies
{
    public class Container
    {
        private readonly Dictionary<Type, Component> _components = new Dictionary<Type, Component>();
        private readonly Dictionary<Type, object> _instances = new Dictionary<Type, object>();

        public Container Register(Component component)
        {
            _components[component.Service] = component;
            _instances.Remove(component.Service);
            return this;
        }

        public Container RegisterInstance<T>(T instance)
        {
            _components.Remove(typeof(T));
            _instances[typeof(T)] = instance;
            return this;
        }

        /// <summary> A new object each time unless registered as a singleton or an instance; default(T) when not registered. </summary>
        public T Resolve<T>()
        {
            object instance;
            if (_instances.TryGetValue(typeof(T), out instance))
                return (T)instance;
            Component component;
            if (!_components.TryGetValue(typeof(T), out component))
                return default(T);
            instance = Activator.CreateInstance(component.Implementation);
            if (component.IsSingleton)
                _instances[typeof(T)] = instance;
            return (T)instance;
        }
    }
}
