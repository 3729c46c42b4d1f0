/// <summary>
/// String keys for action handlers, plus one menu name. RegisterServices mostly repeats these
/// values as literals instead of referencing them, so a value changed here must be changed there
/// too. ExtendedCommandNames inherits all of them.
/// </summary>
internal class CommandNames
{
	public const string RegisterServerCommand = "registerserver";

	/// <summary>
	/// This is a static field rather than a const, so its value is read at run time and it cannot
	/// serve as a switch label or attribute argument. RegisterServices reads it directly.
	/// </summary>
	public static string EditServerCommand = "editserver";

	public const string UnregisterServerCommand = "unregisterserver";

	public const string ConnectCommand = "connect";

	public const string DisconnectCommand = "disconnect";

	public const string RefreshCommand = "refresh";

	public const string OpenCommand = "open";

	/// <summary>
	/// Neither this key nor DeleteItemCommand has a RegisterNamed entry in RegisterServices.
	/// </summary>
	public const string NewItemCommand = "newitem";

	public const string DeleteItemCommand = "deleteitem";

	public const string EditItemCommand = "edititem";

	public const string ToolsMenu = "Tools";

	public const string AboutCommand = "About";

	public const string EnterLicenseKeyCommand = "EnterLicenseKey";

	public const string PurchaseCommand = "Purchase";

	public const string RenewMaintenanceCommand = "RenewMaintenance";

	public const string CompareEditionsCommand = "CompareEditions";

	public const string OptionsCommand = "Options";

	public const string ExitCommand = "exit";

	public const string StartPageCommand = "StartPage";

	public const string TechnicalSupportCommand = "TechnicalSupport";

	public const string HomePageCommand = "HomePage";

	public const string CheckUpdateCommand = "CheckUpdate";

	public const string HelpCommand = "Help";

	public const string ItemScriptAsCommand = "ItemScriptAs";

	public const string ItemScriptTypeCommand = "ItemScriptType";

	public const string ItemScriptToClipboardCommand = "ItemScriptToClipboard";

	public const string ItemScriptToEditorCommand = "ItemScriptToEditor";

	public const string ImportSqlDatabaseCommand = "ImportSqlDatabase";

	public const string TestCommand = "Test";

	public const string Test2Command = "Test2";
}
