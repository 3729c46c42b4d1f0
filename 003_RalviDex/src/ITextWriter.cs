/// <summary>
/// Accepts text through a single WriteText call.
/// </summary>
public interface ITextWriter
{
	void WriteText(string text);
}
