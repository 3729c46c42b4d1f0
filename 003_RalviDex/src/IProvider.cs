/// <summary>
/// Pairs a subject, which is a reference-type request pipeline, with a provider, which is a
/// reference-type accessible.
/// </summary>
internal interface IProvider<T, U> where T : class, IRequestPipeline where U : class, IAccessible {
    T Subject();
    U Provider();
}
