/// <summary>
/// The kind of command a user or role editor action stands for.
/// </summary>
public enum CommandKind2
{
	None,
	Create,
	Edit,
	Delete,
	Shell
}
