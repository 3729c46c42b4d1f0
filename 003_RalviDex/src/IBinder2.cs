/// <summary>
/// Binds a command provider to a control; Unbind needs only the control.
/// </summary>
public interface IBinder2 {
    void Bind(IStyledControl control, ICommandProvider provider);
    void Unbind(IStyledControl control);
}
