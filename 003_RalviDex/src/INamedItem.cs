/// <summary>
/// Exposes a single string name through GetName for any implementing type.
/// </summary>
public interface INamedItem
{
	string GetName();
}
