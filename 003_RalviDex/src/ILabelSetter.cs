/// <summary>
/// Node taking title, subtitle, hint and tooltip strings.
/// </summary>
public interface ILabelSetter : INode
{
	void SetTitle(string text);

	void SetSubtitle(string text);

	void SetHint(string text);

	void SetTooltip(string text);
}
