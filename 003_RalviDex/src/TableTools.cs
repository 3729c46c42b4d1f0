/*
 * Defines collection and view menu commands for exporting data, renaming and duplicating. Both
 * export commands pass the same "ExportTableData" identifier and icon and differ only in their
 * label. Rename is an ActionContext with a Caption and no icon, while duplicate is a MenuCommand
 * with a Label; both quote the collection name.
 */
using System.Drawing;

internal class ExportCollectionDataCommand : MenuCommand
{
	internal ExportCollectionDataCommand()
		: base("ExportTableData")
	{
	}

    public override Image Icon
    {
        get { return IconResources.GetExportTableDataIcon(); }
    }

    public override string Label
	{
		get { return "导出集合数据..."; }
	}
}

internal class ExportViewDataCommand : MenuCommand
{
	internal ExportViewDataCommand()
		: base("ExportTableData")
	{
	}

    public override Image Icon
    {
        get { return IconResources.GetExportTableDataIcon(); }
    }

    public override string Label
	{
		get { return "导出View视图数据..."; }
	}
}

internal class RenameCollectionCommand : ActionContext
{
	readonly string name;

	internal RenameCollectionCommand(string name)
		: base("renametable")
	{
		// There is no null check here; string.Format turns a null name into an empty string in
		// Caption.
		this.name = name;
	}

    public override string Caption
	{
		get { return string.Format("重命名 '{0}' 集合...", name); }
	}

    public override Image Icon
    {
        get { return null; }
    }
}

internal class DuplicateCollectionCommand2 : MenuCommand
{
	readonly string name;

	internal DuplicateCollectionCommand2(string name)
		: base("DuplicateTable")
	{
		this.name = name;
	}

    public override Image Icon
    {
        get { return IconResources.GetDuplicateTableIcon(); }
    }

    public override string Label
	{
		get { return string.Format("Duplicate复制 '{0}' 集合...", name); }
	}
}
