/*
 * Defines the file-manager menu command, which supplies only its identifier, icon and fixed label.
 */
using System.Drawing;

internal class FileManagerTool : MenuCommand
{
	internal FileManagerTool() : base("FileManager")
	{
	}

    public override Image Icon
    {
        get { return IconResources.GetFilesManagerIcon(); }
    }

	public override string Label
	{
        get { return "文件管理"; }
	}
}
