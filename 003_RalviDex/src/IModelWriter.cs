/// <summary>
/// Accepts ConnectionOptions through a single WriteModel call.
/// </summary>
public interface IModelWriter
{
	void WriteModel(ConnectionOptions options);
}
