using System.Drawing;

/// <summary>
/// A child window the main window hosts: Inject shows it, BeforeCha hides it, SetParent docks it
/// into the host control. Text and BackColor are the tab caption and accent color.
/// </summary>
public interface ICommandProvider
{
	void Inject();

	void BeforeCha();

	void SetParent(object mdiMain);

	string Text { get; set; }

	Image Image { get; }

	Color? BackColor { get; set; }
}
