/// <summary>
/// Exposes a single read-only property that returns an IMongoRepository.
/// </summary>
public interface IBindable2
{
    IMongoRepository GetDatabase { get; }
}
