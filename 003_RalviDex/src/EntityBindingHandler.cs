/// <summary>
/// Raised with the binding of a function the editor has just created.
/// </summary>
internal delegate void EntityBindingHandler(IEntityBinding binding);
