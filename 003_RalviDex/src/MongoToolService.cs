using System;
using System.Collections;
using System.Linq;

/// <summary>
/// Keeps at most one mongotop window per server or database, per instance, until that window
/// closes; asking again brings the open one forward.
/// </summary>
internal class MongoToolService : IMongoToolService
{
	private readonly IDiContainer diContainer;

	private readonly IHierarchyNode windowManager;

	private readonly Hashtable tools;

	public MongoToolService(IDiContainer diContainer, IHierarchyNode windowManager)
	{
		if (diContainer == null)
		{
			throw new ArgumentNullException("diContainer");
		}
		if (windowManager == null)
		{
			throw new ArgumentNullException("windowManager");
		}
		this.diContainer = diContainer;
		this.windowManager = windowManager;
		this.tools = new Hashtable();
	}

	/// <summary>
	/// Setup runs only on a new window; an open one is only brought forward.
	/// </summary>
	public void OpenServer(IServer server)
	{
		IFreewareFeatureAware tool = this.OpenTool(server);
		if (tool == null)
		{
			return;
		}
		tool.SetProject(server);
		this.windowManager.SetParent(tool);
	}

	public void OpenDatabase(IMongoRepository database)
	{
		IFreewareFeatureAware tool = this.OpenTool(database);
		if (tool == null)
		{
			return;
		}
		tool.SetConfiguration(database);
		this.windowManager.SetParent(tool);
	}

	/// <summary>
	/// Returns null when a window is already open for the key, after bringing it forward.
	/// </summary>
	private IFreewareFeatureAware OpenTool(object key)
	{
		IFreewareFeatureAware existing = (IFreewareFeatureAware)this.tools[key];
		if (existing != null)
		{
			this.windowManager.SetParent(existing);
			return null;
		}
		IShardPresenter presenter = this.diContainer.GetInstance<IShardPresenter>();
		IFreewareFeatureAware tool = presenter.Subject();
		this.tools.Add(key, tool);
		tool.AddExecuted(new ModelChangedHandler(this.OnToolClosed));
		return tool;
	}

	private void OnToolClosed(IStyledControl tool)
	{
		tool.RemoveExecuted(new ModelChangedHandler(this.OnToolClosed));
		object key = (from DictionaryEntry entry in this.tools
		where entry.Value == tool
		select entry.Key).FirstOrDefault<object>();
		if (key != null)
		{
			this.tools.Remove(key);
		}
	}
}
