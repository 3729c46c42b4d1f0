/// <summary>
/// Stack restricted to BaseRecord types, giving the current and previous entries.
/// </summary>
internal interface IStack<T> where T : BaseRecord {
    T Current();
    T Previous();
    void Push(T item);
}
