/// <summary>
/// Node whose one added member sets a string value.
/// </summary>
public interface ITextSetter : INode
{
	void SetValue(string format);
}
