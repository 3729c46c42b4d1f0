/// <summary>
/// Told that a view model has run; view is the model that ran.
/// </summary>
public delegate void ModelChangedHandler(IStyledControl view);
