using System;
using Unity;
using Unity.Lifetime;

/// <summary>
/// 003's names for the container (IDiContainer) on the same Unity container that 002's
/// IConverterRegistry names use.
/// </summary>
internal sealed partial class ServiceContainer : IDiContainer
{
	public void RegisterTransient<TFrom, TTo>() where TTo : TFrom
	{
		m_Container.RegisterType<TFrom, TTo>();
	}

	public void RegisterNamed<TFrom, TTo>(string name) where TTo : TFrom
	{
		m_Container.RegisterType<TFrom, TTo>(name);
	}

	public void RegisterSingleton<TFrom, TTo>() where TTo : TFrom
	{
		// The class is the singleton, so a class registered for two interfaces is built once.
		if (!m_Container.IsRegistered(typeof(TTo)))
		{
			m_Container.RegisterType<TTo>(new ContainerControlledLifetimeManager());
		}
		if (typeof(TFrom) != typeof(TTo))
		{
			m_Container.RegisterFactory<TFrom>(c => c.Resolve<TTo>());
		}
	}

	public void AddInstance<T>(T instance)
	{
		m_Container.RegisterInstance<T>(instance);
	}

	public T Get<T>()
	{
		return m_Container.Resolve<T>();
	}

	public T GetNamed<T>(string name)
	{
		return m_Container.Resolve<T>(name);
	}

	public void RegisterInstance<T>(T instance)
	{
		m_Container.RegisterInstance<T>(instance);
	}

	public T At<T>()
	{
		return m_Container.Resolve<T>();
	}

	public T GetInstance<T>()
	{
		return m_Container.Resolve<T>();
	}
}
