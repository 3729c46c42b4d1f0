/// <summary>
/// Raised with no arguments when a model (IGroupedItems) reports progress; BasePresenter refreshes its view on it.
/// </summary>
public delegate void ModelProgressHandler();
