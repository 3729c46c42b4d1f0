/*
 * Wraps a Unity container. Type, named and singleton registrations and instance registrations are
 * forwarded to it, and resolution is delegated to it. Singleton mappings and registered instances
 * are also recorded in dictionaries keyed by the service type.
 */
using System;
using System.Collections.Generic;
using Unity;
using Unity.Lifetime;

internal sealed partial class ServiceContainer : IConverterRegistry
{
    private readonly IUnityContainer m_Container;
    private readonly Dictionary<Type, Type> m_SingletonTypes;
    private readonly Dictionary<Type, object> m_Instances;

    public ServiceContainer()
    {
        m_Container = new UnityContainer();
        m_SingletonTypes = new Dictionary<Type, Type>();
        m_Instances = new Dictionary<Type, object>();
    }

    public void RegisterType<TFrom, TTo>() where TTo : TFrom
    {
        m_Container.RegisterType<TFrom, TTo>();
    }

    public void RegisterNamedType<TFrom, TTo>(string name) where TTo : TFrom
    {
        m_Container.RegisterType<TFrom, TTo>(name);
    }

    public void RegisterSingletonType<TFrom, TTo>() where TTo : TFrom
    {
        // Dictionary.Add throws on a repeated TFrom before Unity is touched, so each type can be
        // registered as a singleton at most once.
        m_SingletonTypes.Add(typeof(TFrom), typeof(TTo));
        // This lifetime manager makes the container return the same instance each time TFrom is
        // resolved.
        m_Container.RegisterType<TFrom, TTo>(new ContainerControlledLifetimeManager());
    }

    public void Register<T>(T instance)
    {
        // The key is the static type T, not the instance's runtime type. A repeated T throws
        // before the instance reaches Unity.
        m_Instances.Add(typeof(T), instance);
        m_Container.RegisterInstance(instance);
    }

    public T Resolve<T>()
    {
        return m_Container.Resolve<T>();
    }

    public T ResolveNamed<T>(string name)
    {
        return m_Container.Resolve<T>(name);
    }
}
