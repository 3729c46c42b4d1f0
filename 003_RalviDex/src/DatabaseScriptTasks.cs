/*
 * Defines database-level menu commands for importing data from a file, copying collections to
 * another database and creating a database. The three MenuCommand types return true from
 * IsApplicableTo for every node. CopyCollectionCommand is a single-collection variant built on
 * ActionContext: it reuses the "CopyCollections" identifier but shows a Caption that names the
 * collection.
 */
using System;
using System.Drawing;

internal class ImportFileCommand : MenuCommand
{
    internal ImportFileCommand() : base("ImportFile")
    {
    }

    public override bool IsApplicableTo(ITreeNode node)
    {
        return true;
    }

    public override Image Icon
    {
        get { return IconResources.GetImportFileIcon(); }
    }

    public override string Label
    {
        get { return "从文件中导入数据..."; }
    }
}

internal class CopyCollectionsCommand : MenuCommand
{
	internal CopyCollectionsCommand()
		: base("CopyCollections")
	{
	}

	public override bool IsApplicableTo(ITreeNode node)
	{
		return true;
	}

    public override Image Icon
    {
        get { return IconResources.GetCopyTableIcon(); }
    }

    public override string Label
	{
		get { return "将集合复制到另一个数据库..."; }
	}
}

internal class CopyCollectionCommand : ActionContext
{
	readonly string name;

	internal CopyCollectionCommand(string name)
		: base("CopyCollections")
	{
		// A null name is rejected here, so Caption always has a value to format.
		if (name == null)
		{
			throw new ArgumentNullException("name");
		}
		
		this.name = name;
	}

	public override Image Icon
	{
		get { return IconResources.GetCopyTableIcon(); }
	}

	public override string Caption
	{
		get { return string.Format("复制 '{0}' 集合到另一个数据库...", name); }
	}
}

internal class NewDatabaseCommand : MenuCommand
{
	internal NewDatabaseCommand()
		: base("NewDatabase")
	{
	}

	public override bool IsApplicableTo(ITreeNode node)
	{
		return true;
	}

    public override Image Icon
    {
        get { return IconResources.GetDatabaseAddIcon(); }
    }

    public override string Label
	{
		get { return "创建一个新数据库..."; }
	}
}
