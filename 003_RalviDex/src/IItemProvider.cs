/// <summary>
/// Generic provider of an OptionsBase-derived item whose default can be read and replaced.
/// </summary>
public interface IItemProvider<T> where T : OptionsBase
{
    T GetItem();

    T GetDefault();

    void SetDefault(T value);
}
