/// <summary>
/// A single-method contract that passes a message string to a notifier.
/// </summary>
public interface INotifier
{
    void Notify(string message);
}
