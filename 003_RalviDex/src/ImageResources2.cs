/// <summary>
/// Serves a second, larger set of bitmaps from the resource base name "Class556" in the same
/// assembly. The path matches the other image class. A getter calls GetResourceManager, which
/// builds the manager on first use, then asks for a fixed key under resourceCulture and casts the
/// result to Bitmap. The manager and culture fields here are separate from the other class, so
/// SetCulture on one leaves the other's lookups unchanged. A key found in both classes, such as
/// "save_file", is resolved against each base name on its own.
/// </summary>
[global::System.Diagnostics.DebuggerNonUserCodeAttribute(), global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
internal class ImageResources2 {

    /// <summary>
    /// This field is null until the first GetResourceManager call. Every getter reaches resources
    /// only through that method, never through this field directly.
    /// </summary>
    private static global::System.Resources.ResourceManager resourceMan;

    /// <summary>
    /// Stays null unless SetCulture is called; a null culture passed to GetObject means the current
    /// thread's UI culture is used.
    /// </summary>
    private static global::System.Globalization.CultureInfo resourceCulture;

    /// <summary>
    /// No instance state exists, and all other members are static, so constructing this class gives
    /// access to nothing extra.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    internal ImageResources2() {
    }

    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal static global::System.Resources.ResourceManager GetResourceManager() {
        if ((resourceMan == null)) {
            // The base name must match an embedded .resources name in this assembly. If it does
            // not, the first lookup throws MissingManifestResourceException rather than returning
            // null.
            global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Class556", typeof(ImageResources2).Assembly);
            resourceMan = temp;
        }
        return resourceMan;
    }

    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal static global::System.Globalization.CultureInfo GetCulture() {
        // Returns only what SetCulture stored. It does not report the culture that a lookup
        // actually falls back to.
        return resourceCulture;
    }

    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal static void SetCulture(global::System.Globalization.CultureInfo culture) {
        // Takes effect on the next getter call; bitmaps already returned to callers are not
        // reloaded.
        resourceCulture = culture;
    }
    
    internal static System.Drawing.Bitmap GetActionRefreshBlueIcon() {
        // Keys are matched case-sensitively by default, so "action_refresh_blue" and, further
        // down, "CancelChanges" must be spelled exactly as stored.
        object obj = GetResourceManager().GetObject("action_refresh_blue", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetArrowRefreshIcon() {
        object obj = GetResourceManager().GetObject("arrow_refresh", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetCancelChangesIcon() {
        object obj = GetResourceManager().GetObject("CancelChanges", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetCopyTableIcon() {
        object obj = GetResourceManager().GetObject("CopyTable", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    /// <summary>
    /// Each numbered 48 getter reads its own key. For example, GetCurrent48Icon asks for
    /// "current48", and GetOne48Icon through GetFive48Icon and GetNone48Icon follow the same
    /// one-key pattern.
    /// </summary>
    internal static System.Drawing.Bitmap GetCurrent48Icon() {
        object obj = GetResourceManager().GetObject("current48", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetEmailGo32Icon() {
        object obj = GetResourceManager().GetObject("email_go_32", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    /// <summary>
    /// Reads "error", a key distinct from "error48" read just below, so the two getters look up
    /// different entries.
    /// </summary>
    internal static System.Drawing.Bitmap GetErrorIcon() {
        object obj = GetResourceManager().GetObject("error", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetError48Icon() {
        object obj = GetResourceManager().GetObject("error48", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetExecuteIcon() {
        object obj = GetResourceManager().GetObject("Execute", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetFilesManagerIcon() {
        object obj = GetResourceManager().GetObject("FilesManager", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetFive48Icon() {
        object obj = GetResourceManager().GetObject("five48", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetFour48Icon() {
        object obj = GetResourceManager().GetObject("four48", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetFunctionEditorIcon() {
        object obj = GetResourceManager().GetObject("function_editor", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetHttpConsoleIcon() {
        object obj = GetResourceManager().GetObject("HttpConsole", resourceCulture);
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
    
    internal static System.Drawing.Bitmap GetMapReduceIcon() {
        object obj = GetResourceManager().GetObject("MapReduce", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    /// <summary>
    /// The key is the lower-case "mongodump", even though neighbouring keys such as "MapReduce" use
    /// mixed case. The getter name does not determine the key.
    /// </summary>
    internal static System.Drawing.Bitmap GetMongodumpIcon() {
        object obj = GetResourceManager().GetObject("mongodump", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetMongorestoreIcon() {
        object obj = GetResourceManager().GetObject("mongorestore", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetMongotopIcon() {
        object obj = GetResourceManager().GetObject("mongotop", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetNone48Icon() {
        object obj = GetResourceManager().GetObject("none48", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetOne48Icon() {
        object obj = GetResourceManager().GetObject("one48", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    /// <summary>
    /// The result is cast to Bitmap, so a resource stored under "open_file" as another type, such
    /// as an Icon, would throw InvalidCastException here.
    /// </summary>
    internal static System.Drawing.Bitmap GetOpenFileIcon() {
        object obj = GetResourceManager().GetObject("open_file", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetOperationMonitorIcon() {
        object obj = GetResourceManager().GetObject("operation_monitor", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetProgressIcon() {
        object obj = GetResourceManager().GetObject("progress", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetProgress2Icon() {
        object obj = GetResourceManager().GetObject("progress2", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetRoleEditorIcon() {
        object obj = GetResourceManager().GetObject("role_editor", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    /// <summary>
    /// The key "save_file" also appears in the other image class. This getter reads it from this
    /// class's base name, so the two getters may yield different images.
    /// </summary>
    internal static System.Drawing.Bitmap GetSaveFileIcon() {
        object obj = GetResourceManager().GetObject("save_file", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetServerAdd32Icon() {
        object obj = GetResourceManager().GetObject("server_add_32", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetServerPropertiesIcon() {
        object obj = GetResourceManager().GetObject("ServerProperties", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetShardRemoveIcon() {
        object obj = GetResourceManager().GetObject("shard_remove", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetShellIcon() {
        object obj = GetResourceManager().GetObject("shell", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetShowCommandIcon() {
        object obj = GetResourceManager().GetObject("ShowCommand", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetStartPageIcon() {
        object obj = GetResourceManager().GetObject("start_page", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    /// <summary>
    /// Both "start_page" and "StartPageHeader" are read as written; the method name alone does not
    /// tell which spelling the key uses.
    /// </summary>
    internal static System.Drawing.Bitmap GetStartPageHeaderIcon() {
        object obj = GetResourceManager().GetObject("StartPageHeader", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetSuccess48Icon() {
        object obj = GetResourceManager().GetObject("success48", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    /// <summary>
    /// Returns null rather than throwing when the resource set is found but no culture in its
    /// fallback chain holds "table".
    /// </summary>
    internal static System.Drawing.Bitmap GetTableIcon() {
        object obj = GetResourceManager().GetObject("table", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetThree48Icon() {
        object obj = GetResourceManager().GetObject("three48", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetTwo48Icon() {
        object obj = GetResourceManager().GetObject("two48", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetUserEditorIcon() {
        object obj = GetResourceManager().GetObject("user_editor", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetViewIcon() {
        object obj = GetResourceManager().GetObject("view", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    /// <summary>
    /// The method name adds an Icon suffix that the key "wizard_mongo_background" lacks. The other
    /// image class reads the same key through GetWizardMongoBackground.
    /// </summary>
    internal static System.Drawing.Bitmap GetWizardMongoBackgroundIcon() {
        object obj = GetResourceManager().GetObject("wizard_mongo_background", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    /// <summary>
    /// A new image added to these resources needs a getter of this same shape, with the key spelled
    /// exactly as stored, before callers can use it.
    /// </summary>
    internal static System.Drawing.Bitmap GetWorld32Icon() {
        object obj = GetResourceManager().GetObject("world_32", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
}
