using System;
using System.Drawing;

/// <summary>
/// Import data from files: the action-menu form of ImportFileCommand (AppBootstrap's "ImportFile" handler).
/// </summary>
internal class ImportCommand : ActionContext
{
	public ImportCommand() : base("ImportFile")
	{
	}

	public override bool IsAvailable(IItem item)
	{
		return true;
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
