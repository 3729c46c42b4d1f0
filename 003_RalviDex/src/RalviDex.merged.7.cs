/*
 * Supports a script editor with a tab record, an update dialog, bitmap and message lookups, and
 * platform queries. A tab record ties a tab's index to its editor control and page. The update
 * dialog shows HTML in an embedded browser and opens links outside it, relying on a set order of
 * event hookups. Link handling stays off while new content loads and is switched back on once the
 * page is written or completed. The resource managers, OS and framework descriptions and both
 * architectures are computed on first call and kept in static fields for later calls.
 */
using System.Reflection;

[assembly: System.Reflection.AssemblyVersion("4.6.0.3")]

/// <summary>
/// Bundles a tab's position with its editor and page so they travel as one record; all three are
/// set once in the constructor, and the private setters keep them fixed after that.
/// </summary>
internal class ScriptTabInfo
{
    private int index;
    private ScriptEditorControlBase editor;
    private DevExpress.XtraTab.XtraTabPage page;

    /// <summary>
    /// Stores the arguments as given with no null checks, so Editor or Page is null if a caller
    /// passes null.
    /// </summary>
    internal ScriptTabInfo(int tabIndex, ScriptEditorControlBase scriptEditor, DevExpress.XtraTab.XtraTabPage tabPage)
    {
        this.Page = tabPage;
        this.Index = tabIndex;
        this.Editor = scriptEditor;
    }

    public int Index
    {
        get
        {
            return this.index;
        }
        private set
        {
            this.index = value;
        }
    }

    public ScriptEditorControlBase Editor
    {
        get
        {
            return this.editor;
        }
        private set
        {
            this.editor = value;
        }
    }

    public DevExpress.XtraTab.XtraTabPage Page
    {
        get
        {
            return this.page;
        }
        private set
        {
            this.page = value;
        }
    }
}

/// <summary>
/// Dialog that shows an update notice as HTML in an embedded browser; the base OK button is
/// relabelled Download and Cancel closes. Every navigation inside the page is cancelled, and http
/// or https targets are handed to the system instead.
/// </summary>
internal class UpdateCheckerForm : DialogForm, IAccessible, INavigable

{
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.WebBrowser webBrowser;

    public UpdateCheckerForm(IControlBinder binder, System.Windows.Forms.Form owner) : base(binder, owner)
    {
        this.InitializeComponent();
    }

    /// <summary>
    /// On the first call the browser has no document yet, so the HTML goes through DocumentText and
    /// link handling waits for DocumentCompleted. On later calls the loaded document is rewritten
    /// in place and the handler is reattached right away.
    /// </summary>
    public void Navigate(string html)
    {
        // Detach first so the navigation caused by loading the new content is not cancelled by
        // webBrowser_Navigating; each branch reattaches it only after the content is in place.
        webBrowser.Navigating -= new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.webBrowser_Navigating);
        if (webBrowser.Document == null)
        {
            // Removing before adding keeps a single DocumentCompleted subscription even if
            // Navigate runs again before the first load finishes.
            webBrowser.DocumentCompleted -= new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser_DocumentCompleted);
            webBrowser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser_DocumentCompleted);
            webBrowser.DocumentText = html;
        }
        else
        {
            // Reuses the loaded document: OpenNew clears it and Write fills it with the new HTML,
            // after which link clicks are intercepted again.
            webBrowser.Document.OpenNew(false);
            webBrowser.Document.Write(html);
            webBrowser.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.webBrowser_Navigating);
        }
    }

    /// <summary>
    /// Runs after the first load: it unsubscribes itself, then reattaches Navigating with
    /// remove-then-add so the handler is not attached twice.
    /// </summary>
    private void webBrowser_DocumentCompleted(object sender, System.Windows.Forms.WebBrowserDocumentCompletedEventArgs e)
    {
        webBrowser.DocumentCompleted -= new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser_DocumentCompleted);
        webBrowser.Navigating -= new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.webBrowser_Navigating);
        webBrowser.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.webBrowser_Navigating);
    }

    /// <summary>
    /// Keeps the browser on the written page by cancelling every navigation. Only http or https
    /// URLs are passed to Process.Start, which opens them in the system's default browser; other
    /// schemes such as mailto or file are dropped.
    /// </summary>
    private void webBrowser_Navigating(object sender, System.Windows.Forms.WebBrowserNavigatingEventArgs e)
    {
        e.Cancel = true;
        if (e.Url != null && (e.Url.Scheme == System.Uri.UriSchemeHttp || e.Url.Scheme == System.Uri.UriSchemeHttps))
        {
            System.Diagnostics.Process.Start(e.Url.AbsoluteUri);
        }
    }

    /// <summary>
    /// Disposes the designer container only when called from Dispose, not from the finalizer, then
    /// lets the base dialog release the rest.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Lays out the inherited button and main panels, puts the browser in the main panel, relabels
    /// the base buttons and attaches the link handler once. Begin/EndInit and Suspend/ResumeLayout
    /// bracket the changes so layout runs once at the end; ClientSize height 427 is the main
    /// panel's 377 plus the 50-pixel button strip.
    /// </summary>
    private void InitializeComponent()
    {
        webBrowser = new System.Windows.Forms.WebBrowser();
        ((System.ComponentModel.ISupportInitialize)paButtons).BeginInit();
        paButtons.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)paMain).BeginInit();
        paMain.SuspendLayout();
        SuspendLayout();
        paButtons.Location = new System.Drawing.Point(0, 377);
        paButtons.Size = new System.Drawing.Size(593, 50);
        paButtons.TabIndex = 1;
        paMain.Controls.Add(webBrowser);
        paMain.Size = new System.Drawing.Size(593, 377);
        paMain.TabIndex = 0;
        bOk.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
        bOk.Appearance.Options.UseFont = true;
        bOk.Location = new System.Drawing.Point(375, 13);
        bOk.Size = new System.Drawing.Size(100, 25);
        bOk.Text = "Download";
        bCancel.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
        bCancel.Appearance.Options.UseFont = true;
        bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        bCancel.Location = new System.Drawing.Point(481, 13);
        bCancel.Size = new System.Drawing.Size(100, 25);
        bCancel.Text = "Close";
        webBrowser.Location = new System.Drawing.Point(12, 12);
        webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
        webBrowser.Name = "webBrowser";
        webBrowser.Size = new System.Drawing.Size(569, 353);
        webBrowser.TabIndex = 0;
        webBrowser.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.webBrowser_Navigating);
        AcceptButton = bOk;
        this.AutoScaleDimensions = new System.Drawing.SizeF(8f, 16f);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        CancelButton = bCancel;
        ClientSize = new System.Drawing.Size(593, 427);
        this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f);
        this.Name = "UpdateCheckerForm";
        this.Text = "Update is available";
        ((System.ComponentModel.ISupportInitialize)paButtons).EndInit();
        paButtons.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)paMain).EndInit();
        paMain.ResumeLayout(false);
        ResumeLayout(false);
    }
}
/// <summary>
/// Looks up bitmaps by name; each getter fetches afresh from one shared ResourceManager, using
/// whatever culture SetCulture last stored.
/// </summary>
[System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
internal class ImageResources5
{
    /// <summary>
    /// Created on the first GetResourceManager call and reused for every lookup after that.
    /// </summary>
    private static System.Resources.ResourceManager resourceManager;

    /// <summary>
    /// Null until SetCulture is called; a null culture makes ResourceManager fall back to the
    /// current UI culture.
    /// </summary>
    private static System.Globalization.CultureInfo culture;

    internal ImageResources5()
    {
    }

    internal static System.Resources.ResourceManager GetResourceManager()
    {
        if (ImageResources5.resourceManager == null)
        {
            ImageResources5.resourceManager = new System.Resources.ResourceManager("Class691", typeof(ImageResources5).Assembly);
        }
        return ImageResources5.resourceManager;
    }

    internal static System.Globalization.CultureInfo GetCulture()
    {
        return ImageResources5.culture;
    }

    /// <summary>
    /// Affects only later getter calls; bitmaps already returned are not reloaded.
    /// </summary>
    internal static void SetCulture(System.Globalization.CultureInfo value)
    {
        ImageResources5.culture = value;
    }

    /// <summary>
    /// Each getter casts the looked-up object to Bitmap; a name with no entry yields null, and an
    /// entry of another type throws InvalidCastException.
    /// </summary>
    internal static System.Drawing.Bitmap GetCross()
    {
        return (System.Drawing.Bitmap)ImageResources5.GetResourceManager().GetObject("cross", ImageResources5.culture);
    }

    internal static System.Drawing.Bitmap GetDown()
    {
        return (System.Drawing.Bitmap)ImageResources5.GetResourceManager().GetObject("down", ImageResources5.culture);
    }

    internal static System.Drawing.Bitmap GetDown1()
    {
        return (System.Drawing.Bitmap)ImageResources5.GetResourceManager().GetObject("down1", ImageResources5.culture);
    }

    internal static System.Drawing.Bitmap GetEmailGo()
    {
        return (System.Drawing.Bitmap)ImageResources5.GetResourceManager().GetObject("email_go", ImageResources5.culture);
    }

    internal static System.Drawing.Bitmap GetEmailGo32()
    {
        return (System.Drawing.Bitmap)ImageResources5.GetResourceManager().GetObject("email_go_32", ImageResources5.culture);
    }

    internal static System.Drawing.Bitmap GetFindDown()
    {
        return (System.Drawing.Bitmap)ImageResources5.GetResourceManager().GetObject("find_down", ImageResources5.culture);
    }

    internal static System.Drawing.Bitmap GetFindStop()
    {
        return (System.Drawing.Bitmap)ImageResources5.GetResourceManager().GetObject("find_stop", ImageResources5.culture);
    }

    internal static System.Drawing.Bitmap GetFindUp()
    {
        return (System.Drawing.Bitmap)ImageResources5.GetResourceManager().GetObject("find_up", ImageResources5.culture);
    }

    internal static System.Drawing.Bitmap GetImportSqlDatabase()
    {
        return (System.Drawing.Bitmap)ImageResources5.GetResourceManager().GetObject("ImportSqlDatabase", ImageResources5.culture);
    }

    internal static System.Drawing.Bitmap GetProgress()
    {
        return (System.Drawing.Bitmap)ImageResources5.GetResourceManager().GetObject("progress", ImageResources5.culture);
    }

    internal static System.Drawing.Bitmap GetServerAdd()
    {
        return (System.Drawing.Bitmap)ImageResources5.GetResourceManager().GetObject("server_add", ImageResources5.culture);
    }

    internal static System.Drawing.Bitmap GetServerAdd32()
    {
        return (System.Drawing.Bitmap)ImageResources5.GetResourceManager().GetObject("server_add_32", ImageResources5.culture);
    }

    internal static System.Drawing.Bitmap GetStartPage()
    {
        return (System.Drawing.Bitmap)ImageResources5.GetResourceManager().GetObject("start_page", ImageResources5.culture);
    }

    internal static System.Drawing.Bitmap GetStartPageHeader()
    {
        return (System.Drawing.Bitmap)ImageResources5.GetResourceManager().GetObject("StartPageHeader", ImageResources5.culture);
    }

    internal static System.Drawing.Bitmap GetUp()
    {
        return (System.Drawing.Bitmap)ImageResources5.GetResourceManager().GetObject("up", ImageResources5.culture);
    }

    internal static System.Drawing.Bitmap GetWizardMongoBackground()
    {
        return (System.Drawing.Bitmap)ImageResources5.GetResourceManager().GetObject("wizard_mongo_background", ImageResources5.culture);
    }

    internal static System.Drawing.Bitmap GetWorld()
    {
        return (System.Drawing.Bitmap)ImageResources5.GetResourceManager().GetObject("world", ImageResources5.culture);
    }

    internal static System.Drawing.Bitmap GetWorld32()
    {
        return (System.Drawing.Bitmap)ImageResources5.GetResourceManager().GetObject("world_32", ImageResources5.culture);
    }
}

/// <summary>
/// Reads messages from the resource type given by GetResourceType and fills their placeholders with
/// arguments.
/// </summary>
internal static class RuntimeInfoStrings
{
    private static System.Resources.ResourceManager resourceManager;
    private const string ResourceName = "FxResources.System.Runtime.InteropServices.RuntimeInformation.SR";

    private static System.Resources.ResourceManager GetResourceManager()
    {
        if (RuntimeInfoStrings.resourceManager == null)
        {
            // Built from the resource type, so it reads that type's assembly and base name.
            RuntimeInfoStrings.resourceManager = new System.Resources.ResourceManager(RuntimeInfoStrings.GetResourceType());
        }
        return RuntimeInfoStrings.resourceManager;
    }

    /// <summary>
    /// Returns false, so every Format overload below goes straight to string.Format and its join
    /// branch is not taken.
    /// </summary>
    private static bool UsingResourceKeys()
    {
        return false;
    }

    /// <summary>
    /// Returns the resource text for resourceKey, or null if the resource set is missing. If the
    /// stored text equals the key itself and a default was given, the default is returned instead.
    /// For example, key Argument_EmptyValue stored as the text Argument_EmptyValue, with default X,
    /// yields X.
    /// </summary>
    internal static string GetString2(string resourceKey, string defaultString)
    {
        string text = null;
        try
        {
            // A missing resource set is caught here, leaving text null.
            text = RuntimeInfoStrings.GetResourceManager().GetString(resourceKey);
        }
        catch (System.Resources.MissingManifestResourceException)
        {
        }
        // Ordinal comparison; when text is null, Equals is false, so null is returned even if a
        // default was supplied.
        if (defaultString != null && resourceKey.Equals(text, System.StringComparison.Ordinal))
        {
            return defaultString;
        }
        return text;
    }

    /// <summary>
    /// A null args array returns the format text unchanged instead of reaching string.Format, which
    /// throws on a null array.
    /// </summary>
    internal static string Format(string resourceFormat, params object[] args)
    {
        if (args != null)
        {
            if (RuntimeInfoStrings.UsingResourceKeys())
            {
                return resourceFormat + string.Join(", ", args);
            }
            return string.Format(resourceFormat, args);
        }
        return resourceFormat;
    }

    /// <summary>
    /// Wraps the single argument in an array so string.Format fills {0}; Format("Value {0}", 5)
    /// gives "Value 5".
    /// </summary>
    internal static string Format(string resourceFormat, object arg1)
    {
        if (RuntimeInfoStrings.UsingResourceKeys())
        {
            return string.Join(", ", new object[]
            {
                resourceFormat,
                arg1
            });
        }
        return string.Format(resourceFormat, new object[]
        {
            arg1
        });
    }

    /// <summary>
    /// Fills {0} and {1} in order; Format("{0}-{1}", "a", "b") gives "a-b".
    /// </summary>
    internal static string Format(string resourceFormat, object arg1, object arg2)
    {
        if (RuntimeInfoStrings.UsingResourceKeys())
        {
            return string.Join(", ", new object[]
            {
                resourceFormat,
                arg1,
                arg2
            });
        }
        return string.Format(resourceFormat, new object[]
        {
            arg1,
            arg2
        });
    }

    /// <summary>
    /// Fills {0}, {1} and {2}; a placeholder beyond {2} makes string.Format throw FormatException.
    /// </summary>
    internal static string Format(string resourceFormat, object arg1, object arg2, object arg3)
    {
        if (RuntimeInfoStrings.UsingResourceKeys())
        {
            return string.Join(", ", new object[]
            {
                resourceFormat,
                arg1,
                arg2,
                arg3
            });
        }
        return string.Format(resourceFormat, new object[]
        {
            arg1,
            arg2,
            arg3
        });
    }

    /// <summary>
    /// Passes a null default, so the raw resource text is returned, or null if none is found.
    /// </summary>
    internal static string GetEmptyValueMessage()
    {
        return RuntimeInfoStrings.GetString2("Argument_EmptyValue", null);
    }

    internal static System.Type GetResourceType()
    {
        return typeof(Class696);
    }
}

/// <summary>
/// Reports facts about the running platform, treating it as Windows and keeping each answer in a
/// static field after the first call.
/// </summary>
internal static class PlatformInfo
{
    private const string FrameworkName = ".NET Framework";

    private static string frameworkDescription;

    private static string osDescription = null;

    /// <summary>
    /// Separate locks let the native and process-view architectures be resolved independently of
    /// each other.
    /// </summary>
    private static object nativeArchitectureLock = new object();

    private static object architectureLock = new object();

    /// <summary>
    /// Null until the first GetNativeArchitecture call fills it.
    /// </summary>
    private static System.Nullable<CpuArchitecture> nativeArchitecture = default(System.Nullable<CpuArchitecture>);

    private static System.Nullable<CpuArchitecture> architecture = default(System.Nullable<CpuArchitecture>);

    /// <summary>
    /// Compares the argument only with OsPlatform.Windows(), so it is true for that platform and
    /// false for any other.
    /// </summary>
    public static bool IsCurrentPlatform(OsPlatform platform)
    {
        return OsPlatform.AreEqual(OsPlatform.Windows(), platform);
    }

    /// <summary>
    /// The ?? assignment queries the OS version interop on the first call and returns the stored
    /// text afterwards.
    /// </summary>
    public static string GetOsDescription()
    {
        return PlatformInfo.osDescription ?? (PlatformInfo.osDescription = PlatformInterop.OsVersion.GetDescription());
    }

    /// <summary>
    /// Uses GetNativeSystemInfo, which reports the machine's processor even for a 32-bit process
    /// under WOW64. The code in ushort_0 is translated to CpuArchitecture, whose member order
    /// differs: const_1 becomes const_2 and const_3 becomes const_1.
    /// </summary>
    public static CpuArchitecture GetNativeArchitecture()
    {
        lock (PlatformInfo.nativeArchitectureLock)
        {
            // Check and fill happen under the lock, so the native call runs once however many
            // threads ask.
            if (!PlatformInfo.nativeArchitecture.HasValue)
            {
                PlatformInterop.Kernel32.SystemInfo systemInfo;
                PlatformInterop.Kernel32.GetNativeSystemInfo(out systemInfo);
                switch ((PlatformInterop.Kernel32.ProcessorArchitecture)systemInfo.ushort_0)
                {
                case PlatformInterop.Kernel32.ProcessorArchitecture.const_0:
                    PlatformInfo.nativeArchitecture = new System.Nullable<CpuArchitecture>(CpuArchitecture.const_0);
                    break;
                case PlatformInterop.Kernel32.ProcessorArchitecture.const_1:
                    PlatformInfo.nativeArchitecture = new System.Nullable<CpuArchitecture>(CpuArchitecture.const_2);
                    break;
                case PlatformInterop.Kernel32.ProcessorArchitecture.const_3:
                    PlatformInfo.nativeArchitecture = new System.Nullable<CpuArchitecture>(CpuArchitecture.const_1);
                    break;
                case PlatformInterop.Kernel32.ProcessorArchitecture.const_4:
                    PlatformInfo.nativeArchitecture = new System.Nullable<CpuArchitecture>(CpuArchitecture.const_3);
                    break;
                }
            }
            return PlatformInfo.nativeArchitecture.Value;
        }
    }

    /// <summary>
    /// Same translation as GetNativeArchitecture, but GetSystemInfo reports the architecture as
    /// this process sees it, so under WOW64 the two results can differ.
    /// </summary>
    public static CpuArchitecture GetArchitecture()
    {
        lock (PlatformInfo.architectureLock)
        {
            if (!PlatformInfo.architecture.HasValue)
            {
                PlatformInterop.Kernel32.SystemInfo systemInfo;
                PlatformInterop.Kernel32.GetSystemInfo(out systemInfo);
                switch ((PlatformInterop.Kernel32.ProcessorArchitecture)systemInfo.ushort_0)
                {
                case PlatformInterop.Kernel32.ProcessorArchitecture.const_0:
                    PlatformInfo.architecture = new System.Nullable<CpuArchitecture>(CpuArchitecture.const_0);
                    break;
                case PlatformInterop.Kernel32.ProcessorArchitecture.const_1:
                    PlatformInfo.architecture = new System.Nullable<CpuArchitecture>(CpuArchitecture.const_2);
                    break;
                case PlatformInterop.Kernel32.ProcessorArchitecture.const_3:
                    PlatformInfo.architecture = new System.Nullable<CpuArchitecture>(CpuArchitecture.const_1);
                    break;
                case PlatformInterop.Kernel32.ProcessorArchitecture.const_4:
                    PlatformInfo.architecture = new System.Nullable<CpuArchitecture>(CpuArchitecture.const_3);
                    break;
                }
            }
            return PlatformInfo.architecture.Value;
        }
    }

    public static string GetFrameworkDescription()
    {
        return PlatformInfo.frameworkDescription ?? (PlatformInfo.frameworkDescription = string.Format("{0} {1}", FrameworkName, typeof(object).GetTypeInfo().Assembly.GetName().Version));
    }
}
