/// <summary>
/// String identifiers for commands, most of them shown in menus, kept as constants so that code
/// naming the same command uses identical text. The values mix lowercase and PascalCase, so the
/// exact spelling is what counts, not the field name. Each public const is copied into any assembly
/// compiled against it, so changing a value means recompiling those callers.
/// </summary>
public class CommandNames
{
	public const string RegisterServerCommand = "registerserver";

	/// <summary>
	/// Unlike the other members, this is a static field rather than a const. It is read at run time
	/// and can be reassigned, and it cannot appear in switch case labels or attribute arguments.
	/// </summary>
	public static string EditServerCommand = "editserver";

	public const string UnregisterServerCommand = "unregisterserver";

	public const string ConnectCommand = "connect";

	public const string DisconnectCommand = "disconnect";

	public const string RefreshCommand = "refresh";

	public const string OpenCommand = "open";

	public const string NewItemCommand = "newitem";

	public const string DeleteItemCommand = "deleteitem";

	public const string EditItemCommand = "edititem";

	public const string ToolsMenuCommand = "Tools";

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

	public const string SecondTestCommand = "Test2";
}
