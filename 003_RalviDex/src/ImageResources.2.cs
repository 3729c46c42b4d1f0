/// <summary>
/// Exposes bitmaps embedded in the assembly under the resource base name "Class555" through typed
/// static getters. Each getter asks the lazily created ResourceManager for an object by a fixed
/// key, passes the culture held in resourceCulture, and casts the result to Bitmap. SetCulture
/// changes that culture for every later lookup. Leaving the culture null lets the ResourceManager
/// use the current UI culture. The class keeps no other state.
/// </summary>
[global::System.Diagnostics.DebuggerNonUserCodeAttribute(), global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
internal class ImageResources {

    private static global::System.Resources.ResourceManager resourceMan;

    private static global::System.Globalization.CultureInfo resourceCulture;

    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    internal ImageResources() {
    }

    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal static global::System.Resources.ResourceManager GetResourceManager() {
        // The manager is built on first use, and later calls reuse the same instance, so the
        // manifest resources are not located again for each image.
        if ((resourceMan == null)) {
            global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Class555", typeof(ImageResources).Assembly);
            resourceMan = temp;
        }
        return resourceMan;
    }

    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal static global::System.Globalization.CultureInfo GetCulture() {
        return resourceCulture;
    }

    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal static void SetCulture(global::System.Globalization.CultureInfo culture) {
        resourceCulture = culture;
    }

    internal static System.Drawing.Bitmap GetFolderIcon() {
        // GetObject returns null when no culture in the fallback chain holds this key, and the
        // cast then yields null. If the stored object is of another type, the cast throws
        // InvalidCastException.
        object obj = GetResourceManager().GetObject("folder", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }

    internal static System.Drawing.Bitmap GetSaveDiskSmallIcon() {
        object obj = GetResourceManager().GetObject("save_disk_small", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }

    internal static System.Drawing.Bitmap GetSaveFileIcon() {
        object obj = GetResourceManager().GetObject("save_file", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }

    internal static System.Drawing.Bitmap GetWizardMongoBackground() {
        object obj = GetResourceManager().GetObject("wizard_mongo_background", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
}
