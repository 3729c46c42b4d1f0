// Delegate types of the script editor model (FavoriteScriptsEditor, IFormSettings); 002 uses the
// names StatusChangedHandler and SelectionChangedHandler for other signatures.
public delegate void ScriptStatusChangedHandler(string status);
public delegate void ScriptSelectionChangedHandler();
