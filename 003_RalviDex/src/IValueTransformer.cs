/// <summary>
/// Maps one string to another through TransformValue.
/// </summary>
public interface IValueTransformer
{
	string TransformValue(string value);
}
