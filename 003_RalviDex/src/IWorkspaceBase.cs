/*
 * Declares the base workspace contract. ExecuteAction handles an ActionContext, and DispatchAction
 * handles one aimed at a given IItem. ApplyChanges and ApplyChange take ItemSetting values, and it
 * also declares TryLoad, Save, Initialize, ChangeSearchText and GetOptionsData returning
 * OptionsBase. Its subscription pairs are StateChanged and RefreshRequested.
 */
using System.Collections.Generic;

internal interface IWorkspaceBase
{
	void ExecuteAction(ActionContext context);

	/// <summary>
	/// Takes an enumeration of the ItemSetting type that ApplyChange takes one at a time and that
	/// IPaintSource.QueryChildren yields.
	/// </summary>
	void ApplyChanges(IEnumerable<ItemSetting> settings);

	void ApplyChange(ItemSetting setting);

	/// <summary>
	/// TryLoad returns a bool while Save returns nothing, so only loading reports its outcome to
	/// the caller.
	/// </summary>
	bool TryLoad();

	void Save();

	void Initialize();

	void ChangeSearchText(string text);

	void DispatchAction(IItem item, ActionContext context);

	[System.Runtime.CompilerServices.SpecialName]
	OptionsBase GetOptionsData();

	/// <summary>
	/// StateChanged takes ConnectionChangedHandler and RefreshRequested takes
	/// RefreshRequestedHandler, each with its own Add and Remove pair.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	void AddStateChanged(ConnectionChangedHandler handler);

	[System.Runtime.CompilerServices.SpecialName]
	void RemoveStateChanged(ConnectionChangedHandler handler);

	[System.Runtime.CompilerServices.SpecialName]
	void AddRefreshRequested(RefreshRequestedHandler handler);

	[System.Runtime.CompilerServices.SpecialName]
	void RemoveRefreshRequested(RefreshRequestedHandler handler);
}
