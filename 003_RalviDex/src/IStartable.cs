/// <summary>
/// A single-method contract for anything that can be started with no arguments.
/// </summary>
public interface IStartable
{
    void Start();
}
