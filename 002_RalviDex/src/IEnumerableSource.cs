/// <summary>
/// GetEnumerator returns an IPageValue&lt;T&gt;, not an IEnumerator&lt;T&gt;, so this type cannot
/// be used directly in a foreach loop unless IPageValue&lt;T&gt; exposes the members foreach looks
/// for.
/// </summary>
internal interface IEnumerableSource<T> : IPageValueProvider
{
    IPageValue<T> GetEnumerator();
}

internal interface IPageValueProvider
{
    IValueHolder2 GetValue();
}

/// <summary>
/// Wraps a single typed value and also exposes Dispose from IPageDisposable, so the holder of the
/// value decides when its resources go.
/// </summary>
internal interface IPageValue<T0> : IValueHolder2, IPageDisposable
{
    T0 GetCurrent();
}

/// <summary>
/// Dispose is the explicit end-of-life call for values handed out through IPageValue.
/// </summary>
internal interface IPageDisposable
{
    void Dispose();
}
