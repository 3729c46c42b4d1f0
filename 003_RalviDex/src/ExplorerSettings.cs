/// <summary>
/// Explorer tree settings stored with the application options (IItemVisitor side of
/// TreeViewSettings/ClusterViewSettings, same keys).
/// </summary>
internal class ExplorerSettings : IItemVisitor
{
	private bool hideSystemObjects;

	private ServerSortOrder sortOrder;

	private bool hideShards;

	private bool hideReplicaSets;

	private bool expandCollectionsOnConnect;

	public ExplorerSettings()
	{
		this.sortOrder = ServerSortOrder.Alphabetical;
		this.expandCollectionsOnConnect = true;
	}

	public virtual void SaveSettings(IOptionsWriter writer)
	{
		writer.SetBool("hidesystemobjects", this.hideSystemObjects);
		writer.SetBool("sortServersAlphabetically", this.sortOrder == ServerSortOrder.Alphabetical);
		writer.SetBool("hideshards", this.hideShards);
		writer.SetBool("hidereplicasets", this.hideReplicaSets);
		writer.SetBool("ExpandCollectionsOnConnect", this.expandCollectionsOnConnect);
	}

	public virtual void LoadSettings(IOptionsReader reader, int version)
	{
		this.hideSystemObjects = reader.ReadBool("hidesystemobjects", false);
		// Stored as a flag: true is Alphabetical (0), false the other order (1).
		this.sortOrder = reader.ReadBool("sortServersAlphabetically", false) ? ServerSortOrder.Alphabetical : (ServerSortOrder)1;
		this.hideShards = reader.ReadBool("hideshards", false);
		this.hideReplicaSets = reader.ReadBool("hidereplicasets", false);
		this.expandCollectionsOnConnect = reader.ReadBool("ExpandCollectionsOnConnect", true);
	}

	public bool HideSystemObjects()
	{
		return this.hideSystemObjects;
	}

	public void SetHideSystemObjects(bool value)
	{
		this.hideSystemObjects = value;
	}

	public ServerSortOrder GetSortOrder()
	{
		return this.sortOrder;
	}

	public void SetSortOrder(ServerSortOrder value)
	{
		this.sortOrder = value;
	}

	public bool HideShards()
	{
		return this.hideShards;
	}

	public void SetHideShards(bool value)
	{
		this.hideShards = value;
	}

	public bool HideReplicaSets()
	{
		return this.hideReplicaSets;
	}

	public void SetHideReplicaSets(bool value)
	{
		this.hideReplicaSets = value;
	}

	public bool ExpandCollectionsOnConnect()
	{
		return this.expandCollectionsOnConnect;
	}

	public void SetExpandCollectionsOnConnect(bool value)
	{
		this.expandCollectionsOnConnect = value;
	}
}
