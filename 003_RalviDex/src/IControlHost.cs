/*
 * Lets a caller place a Windows Forms Control into a host through AddControl.
 */
using System.Windows.Forms;

public interface IControlHost
{
	void AddControl(Control control);
}
