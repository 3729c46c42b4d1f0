/// <summary>
/// Declares CreateQuery returning an IEventNotifier, and QueryChildren, which takes that notifier
/// and enumerates ItemSetting values.
/// </summary>
public interface IPaintSource
{
	IEventNotifier CreateQuery();

	System.Collections.Generic.IEnumerable<ItemSetting> QueryChildren(IEventNotifier notifier);
}
