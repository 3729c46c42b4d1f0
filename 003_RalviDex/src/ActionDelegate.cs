/// <summary>
/// The action an ObservableState runs when activated.
/// </summary>
public delegate void ActionDelegate();
