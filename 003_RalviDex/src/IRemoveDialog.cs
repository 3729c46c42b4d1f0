/// <summary>
/// Adds a confirmation prompt and mode options whose selection comes back as a RemoveMode.
/// </summary>
internal interface IRemoveDialog : IAccessible
{
	bool Confirm(string text, bool acceptedForModes);

	void ConfigureModes(bool acceptedForRemoveWholeCollection);

	RemoveMode SelectedMode { get; }
}
