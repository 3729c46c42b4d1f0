/// <summary>
/// Shows, hides, maximizes and minimizes a window and sets its title, status, state and menu. Reads
/// and writes DisplaySettings and raises opened, closed and activated events; opened and closed
/// share the GDelegate132 handler type.
/// </summary>
public interface IWindowController
{
	void Show();

	void Hide();

	void InitMenu(InitWindowsMenu menu);

	void SetActiveItem(ITreeNode form);

	void SetWindowTitle(string caption);

	void Maximize();

	void Minimize();

	void SetStatusText(string text);

	void SetWindowState(int window);

	DisplaySettings GetWindowModel();

	void SetWindowModel(DisplaySettings settings);

	void AddWindowOpenedHandler(GDelegate132 handler);

	void RemoveWindowOpenedHandler(GDelegate132 handler);

	void AddWindowClosedHandler(GDelegate132 handler);

	void RemoveWindowClosedHandler(GDelegate132 handler);

	void AddWindowActivatedHandler(GDelegate133 handler);

	void RemoveWindowActivatedHandler(GDelegate133 handler);
}
