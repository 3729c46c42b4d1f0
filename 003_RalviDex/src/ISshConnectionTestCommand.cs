/// <summary>
/// Tests an SSH connection with the given settings and reports the result (SshConnectionTestCommand).
/// </summary>
internal interface ISshConnectionTestCommand
{
	void Execute(ExportSettings connection);
}
