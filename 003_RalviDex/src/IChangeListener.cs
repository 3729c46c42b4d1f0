/// <summary>
/// Registers and unregisters IMappingModel instances as listeners.
/// </summary>
internal interface IChangeListener
{
	void AddListener(IMappingModel model);

	void RemoveListener(IMappingModel model);
}
