/// <summary>
/// Holds a T0 value with get, set and Reset, and change handlers typed ResultHandler3&lt;T0&gt;.
/// </summary>
internal interface IValueHolder4<T0> : IPageFlags
{
    void Reset();
    T0 GetValue();
    void SetValue(T0 value);
    void AddValueChanged(ResultHandler3<T0> handler);
    void RemoveValueChanged(ResultHandler3<T0> handler);
}
