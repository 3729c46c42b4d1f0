// Raised with no arguments when the selected role changes (IRoleEditor, ItemListPresenter).
public delegate void RoleChangedHandler();
