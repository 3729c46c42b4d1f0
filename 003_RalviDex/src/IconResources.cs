[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
[System.Diagnostics.DebuggerNonUserCodeAttribute()]
internal class IconResources {
    
    private static System.Resources.ResourceManager resourceManager;
    
    private static System.Globalization.CultureInfo resourceCulture;
    
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    internal IconResources() {
    }
    
    internal static System.Resources.ResourceManager GetResourceManager() {
        if (object.ReferenceEquals(resourceManager, null)) {
            System.Resources.ResourceManager temp = new System.Resources.ResourceManager("Class68", typeof(IconResources).Assembly);
            resourceManager = temp;
        }
        return resourceManager;
    }
    
    internal static System.Globalization.CultureInfo GetCulture() {
        return resourceCulture;
    }
    
    internal static void SetCulture(System.Globalization.CultureInfo value) {
        resourceCulture = value;
    }
    
    internal static System.Drawing.Bitmap GetAddIcon() {
        object obj = GetResourceManager().GetObject("add", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetCollectionsFolderIcon() {
        object obj = GetResourceManager().GetObject("CollectionsFolder", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetConnectIcon() {
        object obj = GetResourceManager().GetObject("connect", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetCopyDatabaseIcon() {
        object obj = GetResourceManager().GetObject("copy_database", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetCopyTableIcon() {
        object obj = GetResourceManager().GetObject("CopyTable", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetDatabaseIcon() {
        object obj = GetResourceManager().GetObject("database", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetDatabaseActiveIcon() {
        object obj = GetResourceManager().GetObject("database_active", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetDatabaseAddIcon() {
        object obj = GetResourceManager().GetObject("database_add", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetDatabaseDeleteIcon() {
        object obj = GetResourceManager().GetObject("database_delete", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetDatabasesFolderIcon() {
        object obj = GetResourceManager().GetObject("DatabasesFolder", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetDeleteIcon() {
        object obj = GetResourceManager().GetObject("delete", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetDisconnectIcon() {
        object obj = GetResourceManager().GetObject("disconnect", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetDuplicateTableIcon() {
        object obj = GetResourceManager().GetObject("duplicatetable", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetExportTableDataIcon() {
        object obj = GetResourceManager().GetObject("export_table_data", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetFilesManagerIcon() {
        object obj = GetResourceManager().GetObject("FilesManager", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetFunctionAddIcon() {
        object obj = GetResourceManager().GetObject("function_add", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetFunctionBlueIcon() {
        object obj = GetResourceManager().GetObject("function_blue", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetFunctionEditIcon() {
        object obj = GetResourceManager().GetObject("function_edit", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetFunctionEditorIcon() {
        object obj = GetResourceManager().GetObject("function_editor", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetFunctionRemoveIcon() {
        object obj = GetResourceManager().GetObject("function_remove", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetFunctionsFolderIcon() {
        object obj = GetResourceManager().GetObject("FunctionsFolder", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetGridFsIcon() {
        object obj = GetResourceManager().GetObject("gridFS", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetGridFsAddIcon() {
        object obj = GetResourceManager().GetObject("gridFS_add", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetGridFsDeleteIcon() {
        object obj = GetResourceManager().GetObject("gridFS_delete", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetGridFsEditIcon() {
        object obj = GetResourceManager().GetObject("gridFS_edit", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetGridFs1Icon() {
        object obj = GetResourceManager().GetObject("gridFS1", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetGridFsFolderIcon() {
        object obj = GetResourceManager().GetObject("GridFSFolder", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetHelpIcon() {
        object obj = GetResourceManager().GetObject("help", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetHouseIcon() {
        object obj = GetResourceManager().GetObject("house", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetHttpIcon() {
        object obj = GetResourceManager().GetObject("http", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetImportFileIcon() {
        object obj = GetResourceManager().GetObject("import_file", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetImportSqlDatabaseIcon() {
        object obj = GetResourceManager().GetObject("ImportSqlDatabase", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetLinqQueryIcon() {
        object obj = GetResourceManager().GetObject("LinqQuery", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetMapReduceIcon() {
        object obj = GetResourceManager().GetObject("MapReduce", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetMongoDumpIcon() {
        object obj = GetResourceManager().GetObject("mongodump", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static string GetMongoProNewsString() {
        return GetResourceManager().GetString("mongopronews", resourceCulture);
    }
    
    internal static System.Drawing.Bitmap GetMongoRestoreIcon() {
        object obj = GetResourceManager().GetObject("mongorestore", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetMongoTopIcon() {
        object obj = GetResourceManager().GetObject("mongotop", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetOperationMonitorIcon() {
        object obj = GetResourceManager().GetObject("operation_monitor", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetOptions2Icon() {
        object obj = GetResourceManager().GetObject("options2", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetPencilIcon() {
        object obj = GetResourceManager().GetObject("pencil", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetReplicaSetIcon() {
        object obj = GetResourceManager().GetObject("replicaset", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetReplicaSetAddIcon() {
        object obj = GetResourceManager().GetObject("replicaset_add", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetReplicaSetDeleteIcon() {
        object obj = GetResourceManager().GetObject("replicaset_delete", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetReplicaSetEditIcon() {
        object obj = GetResourceManager().GetObject("replicaset_edit", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetReplicaSetFolderIcon() {
        object obj = GetResourceManager().GetObject("replicaset_folder", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetRoleIcon() {
        object obj = GetResourceManager().GetObject("role", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetRoleAddIcon() {
        object obj = GetResourceManager().GetObject("role_add", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetRoleEditIcon() {
        object obj = GetResourceManager().GetObject("role_edit", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetRoleRemoveIcon() {
        object obj = GetResourceManager().GetObject("role_remove", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetRolesFolderIcon() {
        object obj = GetResourceManager().GetObject("RolesFolder", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetScriptAsIcon() {
        object obj = GetResourceManager().GetObject("scriptAs", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetServerIcon() {
        object obj = GetResourceManager().GetObject("server", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetServerActiveIcon() {
        object obj = GetResourceManager().GetObject("server_active", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetServerAddIcon() {
        object obj = GetResourceManager().GetObject("server_add", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetServerDeleteIcon() {
        object obj = GetResourceManager().GetObject("server_delete", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetServerEditIcon() {
        object obj = GetResourceManager().GetObject("server_edit", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetServerPropertiesIcon() {
        object obj = GetResourceManager().GetObject("ServerProperties", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetShardIcon() {
        object obj = GetResourceManager().GetObject("shard", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetShardAddIcon() {
        object obj = GetResourceManager().GetObject("shard_add", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetShardEditIcon() {
        object obj = GetResourceManager().GetObject("shard_edit", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetShardRemoveIcon() {
        object obj = GetResourceManager().GetObject("shard_remove", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetShardFolderIcon() {
        object obj = GetResourceManager().GetObject("ShardFolder", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetShellIcon() {
        object obj = GetResourceManager().GetObject("shell", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetTableIcon() {
        object obj = GetResourceManager().GetObject("table", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetTableAddIcon() {
        object obj = GetResourceManager().GetObject("table_add", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetTableDeleteIcon() {
        object obj = GetResourceManager().GetObject("table_delete", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetTableEditIcon() {
        object obj = GetResourceManager().GetObject("table_edit", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetTableIndexIcon() {
        object obj = GetResourceManager().GetObject("table_index", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetTableIndexFolderIcon() {
        object obj = GetResourceManager().GetObject("TableIndexFolder", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetUserIcon() {
        object obj = GetResourceManager().GetObject("user", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetUserAddIcon() {
        object obj = GetResourceManager().GetObject("user_add", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetUserDeleteIcon() {
        object obj = GetResourceManager().GetObject("user_delete", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetUserEditIcon() {
        object obj = GetResourceManager().GetObject("user_edit", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetUsersFolderIcon() {
        object obj = GetResourceManager().GetObject("UsersFolder", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetViewIcon() {
        object obj = GetResourceManager().GetObject("view", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetViewAddIcon() {
        object obj = GetResourceManager().GetObject("view_add", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetViewDeleteIcon() {
        object obj = GetResourceManager().GetObject("view_delete", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetViewEditIcon() {
        object obj = GetResourceManager().GetObject("view_edit", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetViewFolderIcon() {
        object obj = GetResourceManager().GetObject("view_folder", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
}
