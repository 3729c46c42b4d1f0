using System;

/// <summary>
/// The dependency container as the program sees it (served by ServiceContainer, which 002 knows as
/// IConverterRegistry). A second registration of the same type and key replaces the first.
/// </summary>
public interface IDiContainer : IConverterRegistry
{
	/// <summary>Registers TTo for TFrom; every resolve builds a new TTo.</summary>
	void RegisterTransient<TFrom, TTo>() where TTo : TFrom;

	/// <summary>Registers TTo for TFrom under a key (a command name); found with GetNamed/ResolveNamed.</summary>
	void RegisterNamed<TFrom, TTo>(string name) where TTo : TFrom;

	/// <summary>Registers TTo for TFrom as a singleton: one TTo shared by every interface it backs.</summary>
	void RegisterSingleton<TFrom, TTo>() where TTo : TFrom;

	/// <summary>Registers an existing instance for T.</summary>
	void AddInstance<T>(T instance);

	T Get<T>();

	T GetNamed<T>(string name);

	void RegisterInstance<T>(T instance);

	T At<T>();

	T GetInstance<T>();
}
