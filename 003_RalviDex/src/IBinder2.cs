/// <summary>
/// Binds a styled control to a widget provider, and removes that binding.
/// </summary>
public interface IBinder2 {
    void Bind(IStyledControl control, IWidget provider);
    void Unbind(IStyledControl control);
}
