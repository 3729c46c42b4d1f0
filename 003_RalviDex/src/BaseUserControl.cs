using System.Windows.Forms;

/// <summary>
/// Base of the program's own user controls (BevelLine and others).
/// </summary>
public class BaseUserControl : UserControl
{
}
