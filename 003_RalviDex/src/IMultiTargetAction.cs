/// <summary>
/// An action that can run on several selected items at once; SelectionTracker hands it the active
/// item first, then the other selected items of the same type.
/// </summary>
public interface IMultiTargetAction
{
	void SetTargets(IItem[] targets);
}
