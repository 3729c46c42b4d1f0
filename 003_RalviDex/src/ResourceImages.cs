using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;

#pragma warning disable 1591 // XML-doc

[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), DebuggerNonUserCode]
internal class ResourceImages
{
    private static ResourceManager resourceManager;

    /// <summary>
    ///  Returns the cached ResourceManager instance used by this class.
    /// </summary>
    internal static ResourceManager GetResourceManager()
    {
        if (resourceManager == null)
        {
            resourceManager = new ResourceManager("Class101", typeof(ResourceImages).Assembly);
        }
        return resourceManager;
    }
    private static CultureInfo resourceCulture;
    internal ResourceImages() { }
    internal static CultureInfo GetCulture()     { return resourceCulture;       }
    internal static void        SetCulture(CultureInfo culture) { resourceCulture = culture; }
    internal static Bitmap GetAddIcon() { return (Bitmap)GetResourceManager().GetObject("add", resourceCulture); }
    internal static Bitmap GetCollectionsFolderIcon() { return (Bitmap)GetResourceManager().GetObject("CollectionsFolder", resourceCulture); }
    internal static Bitmap GetConnectIcon() { return (Bitmap)GetResourceManager().GetObject("connect", resourceCulture); }
    internal static Bitmap GetCopyDatabaseIcon() { return (Bitmap)GetResourceManager().GetObject("copy_database", resourceCulture); }
    internal static Bitmap GetCopyTableIcon() { return (Bitmap)GetResourceManager().GetObject("CopyTable", resourceCulture); }
    internal static Bitmap GetDatabaseIcon() { return (Bitmap)GetResourceManager().GetObject("database", resourceCulture); }
    internal static Bitmap GetDatabaseActiveIcon() { return (Bitmap)GetResourceManager().GetObject("database_active", resourceCulture); }
    internal static Bitmap GetDatabaseAddIcon() { return (Bitmap)GetResourceManager().GetObject("database_add", resourceCulture); }
    internal static Bitmap GetDatabaseDeleteIcon() { return (Bitmap)GetResourceManager().GetObject("database_delete", resourceCulture); }
    internal static Bitmap GetDatabasesFolderIcon() { return (Bitmap)GetResourceManager().GetObject("DatabasesFolder", resourceCulture); }
    internal static Bitmap GetDeleteIcon() { return (Bitmap)GetResourceManager().GetObject("delete", resourceCulture); }
    internal static Bitmap GetDisconnectIcon() { return (Bitmap)GetResourceManager().GetObject("disconnect", resourceCulture); }
    internal static Bitmap GetDuplicateTableIcon() { return (Bitmap)GetResourceManager().GetObject("duplicatetable", resourceCulture); }
    internal static Bitmap GetExportTableDataIcon() { return (Bitmap)GetResourceManager().GetObject("export_table_data", resourceCulture); }
    internal static Bitmap GetFilesManagerIcon() { return (Bitmap)GetResourceManager().GetObject("FilesManager", resourceCulture); }
    internal static Bitmap GetFunctionAddIcon() { return (Bitmap)GetResourceManager().GetObject("function_add", resourceCulture); }
    internal static Bitmap GetFunctionBlueIcon() { return (Bitmap)GetResourceManager().GetObject("function_blue", resourceCulture); }
    internal static Bitmap GetFunctionEditIcon() { return (Bitmap)GetResourceManager().GetObject("function_edit", resourceCulture); }
    internal static Bitmap GetFunctionEditorIcon() { return (Bitmap)GetResourceManager().GetObject("function_editor", resourceCulture); }
    internal static Bitmap GetFunctionRemoveIcon() { return (Bitmap)GetResourceManager().GetObject("function_remove", resourceCulture); }
    internal static Bitmap GetFunctionsFolderIcon() { return (Bitmap)GetResourceManager().GetObject("FunctionsFolder", resourceCulture); }
    internal static Bitmap GetGridFsIcon() { return (Bitmap)GetResourceManager().GetObject("gridFS", resourceCulture); }
    internal static Bitmap GetGridFsAddIcon() { return (Bitmap)GetResourceManager().GetObject("gridFS_add", resourceCulture); }
    internal static Bitmap GetGridFsDeleteIcon() { return (Bitmap)GetResourceManager().GetObject("gridFS_delete", resourceCulture); }
    internal static Bitmap GetGridFsEditIcon() { return (Bitmap)GetResourceManager().GetObject("gridFS_edit", resourceCulture); }
    internal static Bitmap GetGridFs1Icon() { return (Bitmap)GetResourceManager().GetObject("gridFS1", resourceCulture); }
    internal static Bitmap GetGridFsFolderIcon() { return (Bitmap)GetResourceManager().GetObject("GridFSFolder", resourceCulture); }
    internal static Bitmap GetHelpIcon() { return (Bitmap)GetResourceManager().GetObject("help", resourceCulture); }
    internal static Bitmap GetHouseIcon() { return (Bitmap)GetResourceManager().GetObject("house", resourceCulture); }
    internal static Bitmap GetHttpIcon() { return (Bitmap)GetResourceManager().GetObject("http", resourceCulture); }
    internal static Bitmap GetImportFileIcon() { return (Bitmap)GetResourceManager().GetObject("import_file", resourceCulture); }
    internal static Bitmap GetImportSqlDatabaseIcon() { return (Bitmap)GetResourceManager().GetObject("ImportSqlDatabase", resourceCulture); }
    internal static Bitmap GetMapReduceIcon() { return (Bitmap)GetResourceManager().GetObject("MapReduce", resourceCulture); }
    internal static Bitmap GetMongoDumpIcon() { return (Bitmap)GetResourceManager().GetObject("mongodump", resourceCulture); }

    internal static string GetMongoProNewsText()
    {
        return GetResourceManager().GetString("mongopronews", resourceCulture);
    }
    internal static Bitmap GetMongoRestoreIcon()  { return (Bitmap)GetResourceManager().GetObject("mongorestore", resourceCulture); }
    internal static Bitmap GetMongoTopIcon() { return (Bitmap)GetResourceManager().GetObject("mongotop", resourceCulture); }
    internal static Bitmap GetOperationMonitorIcon() { return (Bitmap)GetResourceManager().GetObject("operation_monitor", resourceCulture); }
    internal static Bitmap GetOptions2Icon() { return (Bitmap)GetResourceManager().GetObject("options2", resourceCulture); }
    internal static Bitmap GetPencilIcon() { return (Bitmap)GetResourceManager().GetObject("pencil", resourceCulture); }
    internal static Bitmap GetReplicaSetIcon() { return (Bitmap)GetResourceManager().GetObject("replicaset", resourceCulture); }
    internal static Bitmap GetReplicaSetAddIcon() { return (Bitmap)GetResourceManager().GetObject("replicaset_add", resourceCulture); }
    internal static Bitmap GetReplicaSetDeleteIcon() { return (Bitmap)GetResourceManager().GetObject("replicaset_delete", resourceCulture); }
    internal static Bitmap GetReplicaSetEditIcon() { return (Bitmap)GetResourceManager().GetObject("replicaset_edit", resourceCulture); }
    internal static Bitmap GetReplicaSetFolderIcon() { return (Bitmap)GetResourceManager().GetObject("replicaset_folder", resourceCulture); }
    internal static Bitmap GetRoleIcon() { return (Bitmap)GetResourceManager().GetObject("role", resourceCulture); }
    internal static Bitmap GetRoleAddIcon() { return (Bitmap)GetResourceManager().GetObject("role_add", resourceCulture); }
    internal static Bitmap GetRoleEditIcon() { return (Bitmap)GetResourceManager().GetObject("role_edit", resourceCulture); }
    internal static Bitmap GetRoleRemoveIcon() { return (Bitmap)GetResourceManager().GetObject("role_remove", resourceCulture); }
    internal static Bitmap GetRolesFolderIcon() { return (Bitmap)GetResourceManager().GetObject("RolesFolder", resourceCulture); }
    internal static Bitmap GetScriptAsIcon() { return (Bitmap)GetResourceManager().GetObject("scriptAs", resourceCulture); }
    internal static Bitmap GetServerIcon() { return (Bitmap)GetResourceManager().GetObject("server", resourceCulture); }
    internal static Bitmap GetServerActiveIcon() { return (Bitmap)GetResourceManager().GetObject("server_active", resourceCulture); }
    internal static Bitmap GetServerAddIcon() { return (Bitmap)GetResourceManager().GetObject("server_add", resourceCulture); }
    internal static Bitmap GetServerDeleteIcon() { return (Bitmap)GetResourceManager().GetObject("server_delete", resourceCulture); }
    internal static Bitmap GetServerEditIcon() { return (Bitmap)GetResourceManager().GetObject("server_edit", resourceCulture); }
    internal static Bitmap GetServerPropertiesIcon() { return (Bitmap)GetResourceManager().GetObject("ServerProperties", resourceCulture); }
    internal static Bitmap GetShardIcon() { return (Bitmap)GetResourceManager().GetObject("shard", resourceCulture); }
    internal static Bitmap GetShardAddIcon() { return (Bitmap)GetResourceManager().GetObject("shard_add", resourceCulture); }
    internal static Bitmap GetShardEditIcon() { return (Bitmap)GetResourceManager().GetObject("shard_edit", resourceCulture); }
    internal static Bitmap GetShardRemoveIcon() { return (Bitmap)GetResourceManager().GetObject("shard_remove", resourceCulture); }
    internal static Bitmap GetShardFolderIcon() { return (Bitmap)GetResourceManager().GetObject("ShardFolder", resourceCulture); }
    internal static Bitmap GetShellIcon() { return (Bitmap)GetResourceManager().GetObject("shell", resourceCulture); }
    internal static Bitmap GetTableIcon() { return (Bitmap)GetResourceManager().GetObject("table", resourceCulture); }
    internal static Bitmap GetTableAddIcon() { return (Bitmap)GetResourceManager().GetObject("table_add", resourceCulture); }
    internal static Bitmap GetTableDeleteIcon() { return (Bitmap)GetResourceManager().GetObject("table_delete", resourceCulture); }
    internal static Bitmap GetTableEditIcon() { return (Bitmap)GetResourceManager().GetObject("table_edit", resourceCulture); }
    internal static Bitmap GetTableIndexIcon() { return (Bitmap)GetResourceManager().GetObject("table_index", resourceCulture); }
    internal static Bitmap GetTableIndexFolderIcon() { return (Bitmap)GetResourceManager().GetObject("TableIndexFolder", resourceCulture); }
    internal static Bitmap GetUserIcon() { return (Bitmap)GetResourceManager().GetObject("user", resourceCulture); }
    internal static Bitmap GetUserAddIcon() { return (Bitmap)GetResourceManager().GetObject("user_add", resourceCulture); }
    internal static Bitmap GetUserDeleteIcon() { return (Bitmap)GetResourceManager().GetObject("user_delete", resourceCulture); }
    internal static Bitmap GetUserEditIcon() { return (Bitmap)GetResourceManager().GetObject("user_edit", resourceCulture); }
    internal static Bitmap GetUsersFolderIcon() { return (Bitmap)GetResourceManager().GetObject("UsersFolder", resourceCulture); }
    internal static Bitmap GetViewIcon() { return (Bitmap)GetResourceManager().GetObject("view", resourceCulture); }
    internal static Bitmap GetViewAddIcon() { return (Bitmap)GetResourceManager().GetObject("view_add", resourceCulture); }
    internal static Bitmap GetViewDeleteIcon() { return (Bitmap)GetResourceManager().GetObject("view_delete", resourceCulture); }
    internal static Bitmap GetViewEditIcon() { return (Bitmap)GetResourceManager().GetObject("view_edit", resourceCulture); }
    internal static Bitmap GetViewFolderIcon() { return (Bitmap)GetResourceManager().GetObject("view_folder", resourceCulture); }
}
