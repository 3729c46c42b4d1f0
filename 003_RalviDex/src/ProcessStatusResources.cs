/// <summary>
/// Static lookup of localized status strings for process and task reporting. Every getter goes
/// through GetResourceManager, which creates one ResourceManager for this assembly on the first
/// call and reuses it afterwards, and passes the shared culture field to GetString. Setting the
/// culture with SetCulture therefore changes the language of every later lookup; while it is null,
/// ResourceManager falls back to the current UI culture.
/// </summary>
[global::System.Diagnostics.DebuggerNonUserCode, global::System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
internal class ProcessStatusResources
{
    /// <summary>
    /// Instances carry no state; all members are static.
    /// </summary>
    internal ProcessStatusResources()
    {
    }

    public static global::System.Resources.ResourceManager GetResourceManager()
    {
        // Created lazily, so no resources are touched until the first string is requested.
        bool flag = ProcessStatusResources.resourceManager == null;
        if (flag)
        {
            // The base name must match the embedded resource name, otherwise GetString calls throw
            // MissingManifestResourceException.
            ProcessStatusResources.resourceManager = new global::System.Resources.ResourceManager("Class496", typeof(ProcessStatusResources).Assembly);
        }
        return ProcessStatusResources.resourceManager;
    }

    public static global::System.Globalization.CultureInfo GetCulture()
    {
        // Null until SetCulture is called.
        return ProcessStatusResources.culture;
    }

    public static void SetCulture(global::System.Globalization.CultureInfo value)
    {
        // Affects all callers, since the field is static; pass null to return to the current UI
        // culture.
        ProcessStatusResources.culture = value;
    }

    public static string GetAborted()
    {
        // GetString returns null if the key is absent from the resources for the culture and its
        // fallbacks.
        return ProcessStatusResources.GetResourceManager().GetString("Aborted", ProcessStatusResources.culture);
    }

    public static string GetAbortedTasks()
    {
        return ProcessStatusResources.GetResourceManager().GetString("AbortedTasks", ProcessStatusResources.culture);
    }

    public static string GetClose()
    {
        return ProcessStatusResources.GetResourceManager().GetString("Close", ProcessStatusResources.culture);
    }

    public static string GetExecuting()
    {
        return ProcessStatusResources.GetResourceManager().GetString("Executing", ProcessStatusResources.culture);
    }

    public static string GetFail()
    {
        return ProcessStatusResources.GetResourceManager().GetString("Fail", ProcessStatusResources.culture);
    }

    public static string GetFailedTasks()
    {
        return ProcessStatusResources.GetResourceManager().GetString("FailedTasks", ProcessStatusResources.culture);
    }

    public static string GetNotRun()
    {
        return ProcessStatusResources.GetResourceManager().GetString("NotRun", ProcessStatusResources.culture);
    }

    public static string GetPleaseWait()
    {
        // Key names differ from method names here and in several following getters, so a lookup
        // must use the exact key shown, such as Please_wait.
        return ProcessStatusResources.GetResourceManager().GetString("Please_wait", ProcessStatusResources.culture);
    }

    public static string GetProcessAborted()
    {
        return ProcessStatusResources.GetResourceManager().GetString("ProcessAborted", ProcessStatusResources.culture);
    }

    public static string GetProcessCompletedSuccessfully()
    {
        return ProcessStatusResources.GetResourceManager().GetString("ProcessCompletedSuccessfully", ProcessStatusResources.culture);
    }

    public static string GetProcessCompletedWithError()
    {
        return ProcessStatusResources.GetResourceManager().GetString("ProcessCompletedWithError", ProcessStatusResources.culture);
    }

    public static string GetSetCompletedFailed()
    {
        // Returns the text stored under SetCompletted_Failed; renaming this method does not change
        // the key it reads.
        return ProcessStatusResources.GetResourceManager().GetString("SetCompletted_Failed", ProcessStatusResources.culture);
    }

    public static string GetSetCompletedOk()
    {
        return ProcessStatusResources.GetResourceManager().GetString("SetCompletted_OK", ProcessStatusResources.culture);
    }

    public static string GetStepNotRun()
    {
        return ProcessStatusResources.GetResourceManager().GetString("Step_Not_run", ProcessStatusResources.culture);
    }

    public static string GetStop()
    {
        return ProcessStatusResources.GetResourceManager().GetString("Stop", ProcessStatusResources.culture);
    }

    public static string GetStopping()
    {
        return ProcessStatusResources.GetResourceManager().GetString("Stopping", ProcessStatusResources.culture);
    }

    public static string GetSuccess()
    {
        return ProcessStatusResources.GetResourceManager().GetString("Success", ProcessStatusResources.culture);
    }

    public static string GetSuccessfulTasks()
    {
        return ProcessStatusResources.GetResourceManager().GetString("SuccessfulTasks", ProcessStatusResources.culture);
    }

    public static string GetWaiting()
    {
        // Like the other getters, reads the resource on each call rather than caching the string.
        return ProcessStatusResources.GetResourceManager().GetString("Waiting", ProcessStatusResources.culture);
    }

    private static global::System.Resources.ResourceManager resourceManager;

    private static global::System.Globalization.CultureInfo culture;
}
