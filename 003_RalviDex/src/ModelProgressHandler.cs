/// <summary>
/// Raised with no arguments when a dialog model starts (IGroupedItems.Progress); BasePresenter
/// refreshes its view on it.
/// </summary>
public delegate void ModelProgressHandler();
