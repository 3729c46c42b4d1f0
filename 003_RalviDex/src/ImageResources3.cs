#pragma warning disable 1591

/// <remarks />
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
[System.Diagnostics.DebuggerNonUserCodeAttribute()]
internal class ImageResources3 {
    
    private static global::System.Resources.ResourceManager resourceMan;
    
    private static global::System.Globalization.CultureInfo resourceCulture;
    
    /// <remarks />
    internal ImageResources3() {
    }
    
    /// <remarks />
    internal static global::System.Resources.ResourceManager GetResourceManager() {
        if (object.ReferenceEquals(resourceMan, null)) {
            global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Class645", typeof(ImageResources3).Assembly);
            resourceMan = temp;
        }
        return resourceMan;
    }
    
    /// <remarks />
    internal static global::System.Globalization.CultureInfo GetResourceCulture() {
        return resourceCulture;
    }
    
    /// <remarks />
    internal static void SetResourceCulture(global::System.Globalization.CultureInfo culture) {
        resourceCulture = culture;
    }
    
    /// <remarks />
    internal static global::System.Drawing.Bitmap About16() {
        object obj = GetResourceManager().GetObject("about16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    /// <remarks />
    internal static global::System.Drawing.Bitmap Add() {
        object obj = GetResourceManager().GetObject("add", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    /// <remarks />
    internal static global::System.Drawing.Bitmap ArrowRefresh() {
        object obj = GetResourceManager().GetObject("arrow_refresh", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    /// <remarks />
    internal static global::System.Drawing.Bitmap Clipboard() {
        object obj = GetResourceManager().GetObject("clipboard", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    /// <remarks />
    internal static global::System.Drawing.Bitmap Connect() {
        object obj = GetResourceManager().GetObject("connect", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    /// <remarks />
    internal static global::System.Drawing.Bitmap Delete() {
        object obj = GetResourceManager().GetObject("delete", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    /// <remarks />
    internal static global::System.Drawing.Bitmap Disconnect() {
        object obj = GetResourceManager().GetObject("disconnect", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    /// <remarks />
    internal static global::System.Drawing.Bitmap Door() {
        object obj = GetResourceManager().GetObject("door", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    /// <remarks />
    internal static global::System.Drawing.Bitmap EmailGo() {
        object obj = GetResourceManager().GetObject("email_go", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    /// <remarks />
    internal static global::System.Drawing.Bitmap Help() {
        object obj = GetResourceManager().GetObject("help", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    /// <remarks />
    internal static global::System.Drawing.Bitmap ImportSqlDatabase() {
        object obj = GetResourceManager().GetObject("ImportSqlDatabase", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    /// <remarks />
    internal static global::System.Drawing.Bitmap Options2() {
        object obj = GetResourceManager().GetObject("options2", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    /// <remarks />
    internal static global::System.Drawing.Bitmap Pencil() {
        object obj = GetResourceManager().GetObject("pencil", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    /// <remarks />
    internal static global::System.Drawing.Bitmap RefreshBlue() {
        object obj = GetResourceManager().GetObject("refresh_blue", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    /// <remarks />
    internal static global::System.Drawing.Bitmap ScriptAs() {
        object obj = GetResourceManager().GetObject("scriptAs", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    /// <remarks />
    internal static global::System.Drawing.Bitmap ServerAdd() {
        object obj = GetResourceManager().GetObject("server_add", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    /// <remarks />
    internal static global::System.Drawing.Bitmap ServerDelete() {
        object obj = GetResourceManager().GetObject("server_delete", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    /// <remarks />
    internal static global::System.Drawing.Bitmap ServerEdit() {
        object obj = GetResourceManager().GetObject("server_edit", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    /// <remarks />
    internal static global::System.Drawing.Bitmap StartPage() {
        object obj = GetResourceManager().GetObject("start_page", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    /// <remarks />
    internal static global::System.Drawing.Bitmap World() {
        object obj = GetResourceManager().GetObject("world", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
}
#pragma warning restore 1591
