/// <summary>
/// Offers Initialize plus getters for an IAppShell panel and a window controller.
/// </summary>
public interface IPanelProvider
{
	void Initialize();

	IAppShell GetPanel();

	IWindowController GetPanelContent();
}
