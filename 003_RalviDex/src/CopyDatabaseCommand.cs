/*
 * Menu command for copying one database: its label quotes the database name given at construction,
 * and it shows a copy-database icon.
 */
using System;
using System.Drawing;

internal class CopyDatabaseCommand : MenuCommand
{
    private readonly string databaseName;

    /// <summary>
    /// The argument becomes the name shown in Label, while the command name passed to the base is
    /// fixed.
    /// </summary>
    internal CopyDatabaseCommand(String commandName) : base("CopyDatabase")
    {
        this.databaseName = commandName;
    }

    public override Image Icon
    {
        get
        {
            return IconResources.GetCopyDatabaseIcon();
        }
    }

    public override String Label
    {
        get
        {
            return string.Format("复制 '{0}' 数据库...", this.databaseName);
        }
    }
}
