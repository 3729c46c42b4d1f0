/// <summary>
/// Returns an IEventHost through its single GetContainer method.
/// </summary>
public interface IContainerProvider
{
	IEventHost GetContainer();
}
