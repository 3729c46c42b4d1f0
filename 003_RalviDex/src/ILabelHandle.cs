/// <summary>
/// Handle to a control without an editable value: only its text and state (NonEditableControlAdapter).
/// </summary>
public interface ILabelHandle : IObservable
{
}
