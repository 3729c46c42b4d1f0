using System.Drawing;

// The collection node's menu commands under the names CollectionNode.2 and CollectionsNode.2 use,
// each the ActionContext form of the MenuCommand the other naming's CollectionNode/CollectionsNode
// add at the same place (same command name, text and icon), as NodeMenuItems.cs does for the other
// nodes. Rename and copy take the Item suffix: RenameCollectionCommand and CopyCollectionCommand are
// the other naming's MenuCommands.

/// <summary>
/// Drop the collection, or the collections selected with it.
/// </summary>
internal class InsertDocumentCommand : MultiTargetAction<IMongoStore>
{
	public InsertDocumentCommand(string name) : base("deletetable")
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
/// Rename the collection.
/// </summary>
internal class RenameCollectionItem : ActionContext
{
	private readonly string name;

	public RenameCollectionItem(string name) : base("renametable")
	{
		this.name = name;
	}

	public override Image Icon
	{
		get { return null; }
	}

	public override string Caption
	{
		get { return string.Format("重命名 '{0}' 集合...", this.name); }
	}
}

/// <summary>
/// Duplicate the collection in its database.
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
/// Copy the collection to another database.
/// </summary>
internal class CopyCollectionItem : ActionContext
{
	private readonly string name;

	public CopyCollectionItem(string name) : base("CopyCollections")
	{
		this.name = name ?? throw new System.ArgumentNullException("name");
	}

	public override Image Icon
	{
		get { return IconResources.GetCopyTableIcon(); }
	}

	public override string Caption
	{
		get { return string.Format("复制 '{0}' 集合到另一个数据库...", this.name); }
	}
}

/// <summary>
/// Import documents from a file.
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
/// Export the collection's documents.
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
