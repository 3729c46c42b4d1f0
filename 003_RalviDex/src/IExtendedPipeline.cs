/// <summary>
/// Extends IRequestPipeline, so it inherits Refresh2, Execute, Refreshed and the Refreshing and
/// Refreshed subscriptions. It adds StringListValue lists, an Enabled flag, an OptionsBase record
/// and a settable IsActive flag. It also adds a Pushed subscription that uses the PushHandler type
/// of the inherited Refreshed pair.
/// </summary>
internal interface IExtendedPipeline : IRequestPipeline
{
	[System.Runtime.CompilerServices.SpecialName]
	StringListValue Items();

	[System.Runtime.CompilerServices.SpecialName]
	BooleanValue Enabled();

	[System.Runtime.CompilerServices.SpecialName]
	OptionsBase Record();

	/// <summary>
	/// IsActive and SetIsActive form a read and write pair over one bool.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	bool IsActive();

	[System.Runtime.CompilerServices.SpecialName]
	void SetIsActive(bool value);

	[System.Runtime.CompilerServices.SpecialName]
	StringListValue Options();

	[System.Runtime.CompilerServices.SpecialName]
	StringListValue Filters();

	[System.Runtime.CompilerServices.SpecialName]
	void AddPushed(PushHandler handler);

	[System.Runtime.CompilerServices.SpecialName]
	void RemovePushed(PushHandler handler);
}
