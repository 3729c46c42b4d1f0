/// <summary>
/// Node contract whose single added member sets a button's text.
/// </summary>
public interface IButtonSetter : INode
{
	void SetButtonText(string text);
}
