/// <summary>
/// Carries the change kind; DocumentListModel raises it with Load whenever its documents are
/// replaced.
/// </summary>
internal class StateChangedArgs
{
	private ModelCommandKind state;

	internal StateChangedArgs(ModelCommandKind kind)
	{
		SetState(kind);
	}

	internal ModelCommandKind State()
	{
		return state;
	}

	internal void SetState(ModelCommandKind value)
	{
		state = value;
	}
}
