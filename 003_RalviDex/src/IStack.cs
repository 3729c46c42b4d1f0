/// <summary>
/// Stack restricted to OptionsBase types, giving the current and previous entries.
/// </summary>
internal interface IStack<T> where T : OptionsBase {
    T Current();
    T Previous();
    void Push(T item);
}
