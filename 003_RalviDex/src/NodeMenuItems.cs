using System.Collections.Generic;
using System.Drawing;
using System.Linq;

// The explorer nodes' menu commands under the names the nodes use (ServerNode.2, DatabaseNode.2,
// DatabasesNode, CollectionNode.2, ViewNode.2, ...). Each is the ActionContext form of the
// MenuCommand the other naming's node adds at the same place: same command name, text and icon.

/// <summary>
/// Connect or disconnect, and the standard tools of a node (NewDatabase... -> Shell, FileManager,
/// OperationMonitor, MapReduceEditor, LinqQuery).
/// </summary>
internal static class FeatureBuilder
{
	/// <summary>
	/// A connected node gets disconnect, any other connect.
	/// </summary>
	internal static ActionContext CreateConnectionItem(bool isConnected, bool isVisible = false, bool isEnabled = false)
	{
		if (!isConnected)
		{
			return new ConnectCommand();
		}
		return new DisconnectCommand();
	}

	/// <summary>
	/// Adds the shell entry first, then file manager, operations monitor, map-reduce editor and
	/// LINQ query, in that order.
	/// </summary>
	internal static void AddStandardItems(ItemCollection3 items, bool shellEnabled)
	{
		items.Add(new ListCommand
		{
			IsEnabled = shellEnabled
		});
		items.Add(new EditItem());
		items.Add(new AddDatabaseCommand());
		items.Add(new ExportCommand());
		items.Add(new LinqQueryItem());
	}

	/// <summary>
	/// The server the item belongs to: the item itself or the nearest server above it.
	/// </summary>
	internal static IServer FindServer(IItem item)
	{
		for (IItem current = item; current != null; current = current.Parent)
		{
			IServer server = current as IServer;
			if (server != null)
			{
				return server;
			}
			IMongoRepository database = current as IMongoRepository;
			if (database != null)
			{
				return database.Server;
			}
		}
		return null;
	}
}

/// <summary>
/// A command over the nodes selected together; SetTargets keeps those of type T.
/// </summary>
internal abstract class MultiTargetAction<T> : ActionContext, IMultiTargetAction where T : class
{
	private T[] items;

	private string caption;

	protected MultiTargetAction(string name) : base(name)
	{
		this.items = new T[0];
	}

	public virtual void SetTargets(IItem[] targets)
	{
		this.items = targets.Cast<T>().ToArray();
	}

	public T[] GetItems()
	{
		return this.items;
	}

	protected void SetCaption(string text)
	{
		this.caption = text;
	}

	public override string Caption
	{
		get { return this.caption; }
	}
}

/// <summary>
/// New database.
/// </summary>
internal class ReadOnlyToggleItem : ActionContext
{
	public ReadOnlyToggleItem() : base("NewDatabase")
	{
	}

	public override Image Icon
	{
		get { return IconResources.GetDatabaseAddIcon(); }
	}

	public override string Caption
	{
		get { return "创建一个新数据库..."; }
	}
}

/// <summary>
/// Drop the database, or the databases selected with it.
/// </summary>
internal class DatabaseGroup : MultiTargetAction<IMongoRepository>
{
	public DatabaseGroup(string databases) : base("DeleteDatabase")
	{
		this.SetCaption(string.Format("删除'{0}' 数据库", databases));
	}

	public override void SetTargets(IItem[] targets)
	{
		base.SetTargets(targets);
		this.SetCaption(string.Format("删除 {0} 选择数据库", this.GetItems().Length));
	}

	public override Image Icon
	{
		get { return IconResources.GetDatabaseDeleteIcon(); }
	}
}

/// <summary>
/// Copy the database.
/// </summary>
internal class ShowStatsItem : ActionContext
{
	private readonly string databaseName;

	public ShowStatsItem(string databaseName) : base("CopyDatabase")
	{
		this.databaseName = databaseName;
	}

	public override Image Icon
	{
		get { return IconResources.GetCopyDatabaseIcon(); }
	}

	public override string Caption
	{
		get { return string.Format("复制 '{0}' 数据库...", this.databaseName); }
	}
}

/// <summary>
/// Copy collections to another database.
/// </summary>
internal class RefreshItem : ActionContext
{
	public RefreshItem() : base("CopyCollections")
	{
	}

	public override Image Icon
	{
		get { return IconResources.GetCopyTableIcon(); }
	}

	public override string Caption
	{
		get { return "将集合复制到另一个数据库..."; }
	}
}

/// <summary>
/// New collection.
/// </summary>
internal class ExpandItem : ActionContext
{
	public ExpandItem() : base("newtable")
	{
	}

	public override Image Icon
	{
		get { return IconResources.GetTableAddIcon(); }
	}

	public override string Caption
	{
		get { return "创建新的集合..."; }
	}
}

/// <summary>
/// New view: only on an open database whose server has views.
/// </summary>
internal class ImportItem : ActionContext
{
	public ImportItem() : base("newview")
	{
	}

	public override bool CanExecute(IItem item)
	{
		IMongoRepository database = item as IMongoRepository;
		if (database == null && item is IOwned)
		{
			database = ((IOwned)item).Owner();
		}
		return database != null && database.IsEnabled && database.Server.ServerVersion.IsAtLeast3_2_9();
	}

	public override Image Icon
	{
		get { return IconResources.GetViewAddIcon(); }
	}

	public override string Caption
	{
		get { return "创建新的视图..."; }
	}
}

/// <summary>
/// New GridFS bucket.
/// </summary>
internal class CollapseItem : ActionContext
{
	public CollapseItem() : base("newgridfsbucket")
	{
	}

	public override Image Icon
	{
		get { return IconResources.GetGridFsAddIcon(); }
	}

	public override string Caption
	{
		get { return "创建新的 GridFS Bucket..."; }
	}
}

/// <summary>
/// New stored function.
/// </summary>
internal class DefaultCommand : ActionContext
{
	public DefaultCommand() : base("newfunction")
	{
	}

	public override Image Icon
	{
		get { return IconResources.GetFunctionAddIcon(); }
	}

	public override string Caption
	{
		get { return "创建新的Function..."; }
	}
}

/// <summary>
/// New user.
/// </summary>
internal class PropertiesItem : ActionContext
{
	public PropertiesItem() : base("newuser")
	{
	}

	public override Image Icon
	{
		get { return IconResources.GetUserAddIcon(); }
	}

	public override string Caption
	{
		get { return "创建新的用户..."; }
	}
}

/// <summary>
/// New role.
/// </summary>
internal class ExportItem : ActionContext
{
	public ExportItem() : base("newrole")
	{
	}

	public override Image Icon
	{
		get { return IconResources.GetRoleAddIcon(); }
	}

	public override string Caption
	{
		get { return "创建新的角色..."; }
	}
}

/// <summary>
/// The shell; FeatureBuilder turns it off where the node has no shell.
/// </summary>
internal class ListCommand : ActionContext
{
	public ListCommand() : base("Shell")
	{
		this.IsEnabled = true;
	}

	public bool IsEnabled { get; set; }

	public override bool CanExecute(IItem item)
	{
		return this.IsEnabled && base.CanExecute(item);
	}

	public override Image Icon
	{
		get { return IconResources.GetShellIcon(); }
	}

	public override string Caption
	{
		get { return "Shell"; }
	}
}

/// <summary>
/// Register a new server; offered on every node, with or without a selection.
/// </summary>
internal class ExpandFeature : ActionContext
{
	public ExpandFeature() : base("registerserver")
	{
	}

	public override bool CanExecute(IItem item)
	{
		return true;
	}

	public override Image Icon
	{
		get { return IconResources.GetServerAddIcon(); }
	}

	public override string Caption
	{
		get { return "创建新的MongoDB连接..."; }
	}
}

/// <summary>
/// The Mongo utilities submenu (mongodump, mongorestore, mongotop).
/// </summary>
internal class RolesItem : ActionGroup
{
	public RolesItem(IEnumerable<ActionContext> actions) : base("Mongo Utilities", actions)
	{
	}

	public ItemCollection3 Items
	{
		get { return this.Children; }
	}
}

/// <summary>
/// mongodump.
/// </summary>
internal class OpenItem : ActionContext
{
	public OpenItem() : base("mongodump")
	{
	}

	public override Image Icon
	{
		get { return IconResources.GetMongoDumpIcon(); }
	}

	public override string Caption
	{
		get { return "mongodump 实用程序"; }
	}
}

/// <summary>
/// mongorestore.
/// </summary>
internal class BuiltInRoleItem : ActionContext
{
	public BuiltInRoleItem() : base("mongorestore")
	{
	}

	public override Image Icon
	{
		get { return IconResources.GetMongoRestoreIcon(); }
	}

	public override string Caption
	{
		get { return "mongorestore 实用程序"; }
	}
}

/// <summary>
/// mongotop: only with a connected server.
/// </summary>
internal class AdminRoleItem : ActionContext
{
	public AdminRoleItem() : base("mongotop")
	{
	}

	public override bool CanExecute(IItem item)
	{
		IServer server = FeatureBuilder.FindServer(item);
		return server != null && server.IsConnected;
	}

	public override Image Icon
	{
		get { return IconResources.GetMongoTopIcon(); }
	}

	public override string Caption
	{
		get { return "mongotop 实用程序"; }
	}
}

/// <summary>
/// Edit the server's connection properties.
/// </summary>
internal class ServerInfoCommand : ActionContext
{
	public ServerInfoCommand() : base(CommandNames.EditServerCommand)
	{
	}

	public override Image Icon
	{
		get { return IconResources.GetServerEditIcon(); }
	}

	public override string Caption
	{
		get { return "编辑MongoDB连接属性..."; }
	}
}

/// <summary>
/// Unregister the server.
/// </summary>
internal class RemoveServerCommand : ActionContext
{
	public RemoveServerCommand() : base("unregisterserver")
	{
	}

	public override Image Icon
	{
		get { return IconResources.GetServerDeleteIcon(); }
	}

	public override string Caption
	{
		get { return "删除MongoDB连接"; }
	}
}

/// <summary>
/// The operations monitor: only with a connected server.
/// </summary>
internal class AddDatabaseCommand : ActionContext
{
	public AddDatabaseCommand() : base("OperationMonitor")
	{
	}

	public override bool CanExecute(IItem item)
	{
		IServer server = FeatureBuilder.FindServer(item);
		return server != null && server.IsConnected;
	}

	public override Image Icon
	{
		get { return IconResources.GetOperationMonitorIcon(); }
	}

	public override string Caption
	{
		get { return "运行监控"; }
	}
}

/// <summary>
/// Server status.
/// </summary>
internal class ServerStatusCommand : ActionContext
{
	public ServerStatusCommand() : base("ServerStatus")
	{
	}

	public override Image Icon
	{
		get { return IconResources.GetServerPropertiesIcon(); }
	}

	public override string Caption
	{
		get { return "服务器状态"; }
	}
}

/// <summary>
/// The server's HTTP console.
/// </summary>
internal class EditConnectionCommand : ActionContext
{
	public EditConnectionCommand() : base("HttpConsole")
	{
	}

	public override Image Icon
	{
		get { return IconResources.GetHttpIcon(); }
	}

	public override string Caption
	{
		get { return "HTTP Console"; }
	}
}

/// <summary>
/// The GridFS file manager.
/// </summary>
internal class EditItem : ActionContext
{
	public EditItem() : base("FileManager")
	{
	}

	public override Image Icon
	{
		get { return IconResources.GetFilesManagerIcon(); }
	}

	public override string Caption
	{
		get { return "文件管理"; }
	}
}

/// <summary>
/// The map-reduce editor.
/// </summary>
internal class ExportCommand : ActionContext
{
	public ExportCommand() : base("MapReduceEditor")
	{
	}

	public override Image Icon
	{
		get { return IconResources.GetMapReduceIcon(); }
	}

	public override string Caption
	{
		get { return "Map-Reduce Editor"; }
	}
}

/// <summary>
/// The LINQ query editor.
/// </summary>
internal class LinqQueryItem : ActionContext
{
	public LinqQueryItem() : base("LinqQuery")
	{
	}

	public override Image Icon
	{
		get { return IconResources.GetLinqQueryIcon(); }
	}

	public override string Caption
	{
		get { return "LINQ Query"; }
	}
}

/// <summary>
/// Drop the view, or the views selected with it.
/// </summary>
internal class DatabaseNameFeature : MultiTargetAction<IDocumentStore>
{
	public DatabaseNameFeature(string name) : base("deleteview")
	{
		this.SetCaption(string.Format("删除 '{0}' View", name));
	}

	public override void SetTargets(IItem[] targets)
	{
		base.SetTargets(targets);
		this.SetCaption(string.Format("删除 {0} 选择的Views", this.GetItems().Length));
	}

	public override Image Icon
	{
		get { return IconResources.GetViewDeleteIcon(); }
	}
}

/// <summary>
/// Export the view's data.
/// </summary>
internal class SecurityFeature : ActionContext
{
	public SecurityFeature() : base("ExportTableData")
	{
	}

	public override Image Icon
	{
		get { return IconResources.GetExportTableDataIcon(); }
	}

	public override string Caption
	{
		get { return "导出View视图数据..."; }
	}
}

/// <summary>
/// "Script ... to": the item's script, by name, to the shell editor or the clipboard.
/// </summary>
internal class CommandItem : ActionGroup
{
	private readonly string itemName;

	private readonly string caption;

	public CommandItem(string itemName, string menuText) : base("ItemScriptAs", new ActionContext[]
	{
		new ViewDataContext(itemName),
		new ScriptToClipboardCommand(itemName)
	})
	{
		this.itemName = itemName;
		this.caption = menuText + " to";
	}

	public string GetItemName()
	{
		return this.itemName;
	}

	public override Image Icon
	{
		get { return IconResources.GetScriptAsIcon(); }
	}

	public override string Caption
	{
		get { return this.caption; }
	}
}

/// <summary>
/// The item's script, by name, opened in the shell.
/// </summary>
internal class ViewDataContext : ActionContext
{
	private readonly string template;

	public ViewDataContext(string template) : base("ItemScriptToEditor")
	{
		this.template = template;
	}

	public string GetTemplate()
	{
		return this.template;
	}

	public override Image Icon
	{
		get { return IconResources.GetShellIcon(); }
	}

	public override string Caption
	{
		get { return "Shell"; }
	}
}

/// <summary>
/// Drop the collection, or the collections selected with it.
/// </summary>
internal class StoreSelection : MultiTargetAction<IMongoStore>
{
	public StoreSelection(string name) : base("deletetable")
	{
		this.SetCaption(string.Format("删除 '{0}' 集合", name));
	}

	public override void SetTargets(IItem[] targets)
	{
		base.SetTargets(targets);
		this.SetCaption(string.Format("删除 {0} 选择的集合", this.GetItems().Length));
	}

	public override Image Icon
	{
		get { return IconResources.GetTableDeleteIcon(); }
	}
}

/// <summary>
/// Drop the user, or the users selected with it.
/// </summary>
internal class DocumentNodeSelection : MultiTargetAction<IUserNode>
{
	public DocumentNodeSelection(string name) : base("deleteuser")
	{
		this.SetCaption(string.Format("删除 '{0}' User", name));
	}

	public override void SetTargets(IItem[] targets)
	{
		base.SetTargets(targets);
		this.SetCaption(string.Format("删除 {0} 选择的Users", this.GetItems().Length));
	}

	public override Image Icon
	{
		get { return IconResources.GetUserDeleteIcon(); }
	}
}

/// <summary>
/// Drop the stored function, or the functions selected with it.
/// </summary>
internal class CollectionGroup : MultiTargetAction<IEntityBinding>
{
	public CollectionGroup(string name) : base("deletefunction")
	{
		this.SetCaption(string.Format("删除 '{0}' Function", name));
	}

	public override void SetTargets(IItem[] targets)
	{
		base.SetTargets(targets);
		this.SetCaption(string.Format("删除 {0} 选择的 Functions", this.GetItems().Length));
	}

	public override Image Icon
	{
		get { return IconResources.GetFunctionRemoveIcon(); }
	}
}

/// <summary>
/// Drop the role, or the roles selected with it.
/// </summary>
internal class DatabaseSourceSelection : MultiTargetAction<IDatabaseSource>
{
	public DatabaseSourceSelection(string name) : base("deleterole")
	{
		this.SetCaption(string.Format("删除 '{0}' 角色", name));
	}

	public override void SetTargets(IItem[] targets)
	{
		base.SetTargets(targets);
		this.SetCaption(string.Format("删除 {0} 选择的角色", this.GetItems().Length));
	}

	public override Image Icon
	{
		get { return IconResources.GetRoleRemoveIcon(); }
	}
}

/// <summary>
/// Edit the user.
/// </summary>
internal class EditUserItem : ActionContext
{
	private readonly string name;

	public EditUserItem(string name) : base("edituser")
	{
		if (name == null)
		{
			throw new System.ArgumentNullException("name");
		}
		this.name = name;
	}

	public override Image Icon
	{
		get { return IconResources.GetUserEditIcon(); }
	}

	public override string Caption
	{
		get { return string.Format("编辑 '{0}' 用户", this.name); }
	}
}

/// <summary>
/// Duplicate the collection.
/// </summary>
internal class DropCollectionCommand : ActionContext
{
	private readonly string name;

	public DropCollectionCommand(string name) : base("DuplicateTable")
	{
		this.name = name;
	}

	public override Image Icon
	{
		get { return IconResources.GetDuplicateTableIcon(); }
	}

	public override string Caption
	{
		get { return string.Format("Duplicate复制 '{0}' 集合...", this.name); }
	}
}

/// <summary>
/// Import data from a file.
/// </summary>
internal class ImportCommand : ActionContext
{
	public ImportCommand() : base("ImportFile")
	{
	}

	public override Image Icon
	{
		get { return IconResources.GetImportFileIcon(); }
	}

	public override string Caption
	{
		get { return "从文件中导入数据..."; }
	}
}

/// <summary>
/// Export the collection's data.
/// </summary>
internal class CollectionStatsCommand : ActionContext
{
	public CollectionStatsCommand() : base("ExportTableData")
	{
	}

	public override Image Icon
	{
		get { return IconResources.GetExportTableDataIcon(); }
	}

	public override string Caption
	{
		get { return "导出集合数据..."; }
	}
}

/// <summary>
/// Edit the stored function.
/// </summary>
internal class ExecuteFunctionItem : ActionContext
{
	private readonly string name;

	public ExecuteFunctionItem(string name) : base("editfunction")
	{
		this.name = name;
	}

	public override Image Icon
	{
		get { return IconResources.GetFunctionEditIcon(); }
	}

	public override string Caption
	{
		get { return string.Format("编辑 '{0}' Function", this.name); }
	}
}

/// <summary>
/// Add a shard.
/// </summary>
internal class AddShardAction : ActionContext
{
	public AddShardAction() : base("addshard")
	{
	}

	public override Image Icon
	{
		get { return IconResources.GetShardAddIcon(); }
	}

	public override string Caption
	{
		get { return "Add Shard to Sharded Cluster..."; }
	}
}

/// <summary>
/// Remove a shard.
/// </summary>
internal class RemoveShardAction : ActionContext
{
	private readonly string member;

	public RemoveShardAction(string member) : base("deleteshard")
	{
		this.member = member;
	}

	public override Image Icon
	{
		get { return IconResources.GetShardRemoveIcon(); }
	}

	public override string Caption
	{
		get { return string.Format("Remove '{0}' Shard from Sharded Cluster", this.member); }
	}
}

