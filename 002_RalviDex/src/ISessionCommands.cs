/// <summary>
/// A notification dialog: show it, close it, and read or change its message and caption while it
/// is open. Names follow the implementer, NotificationDialog.
/// </summary>
internal interface ISessionCommands
{
	void Show(string text, string info = "OK", string caption = "Information");

	void Close();

	string Message { get; set; }

	string Text { get; set; }
}
