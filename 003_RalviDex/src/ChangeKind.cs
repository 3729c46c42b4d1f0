/// <summary>
/// What happened to an item or document, as reported to change listeners.
/// </summary>
public enum ChangeKind
{
	Added,
	Removed,
	Changed,
	Updated,
	Renamed,
	Replaced,
	Selected,
	Saved,
	Refreshed,
	Reloaded,
	StateChanged,
	PropertyValueChanged
}
