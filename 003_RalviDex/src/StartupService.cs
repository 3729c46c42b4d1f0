/*
 * Starts the application. The static Initialize method hooks loading of assemblies from embedded
 * resources and adds a last-chance exception handler. Run then loads the workspace, builds the
 * license, decides whether to show the registration dialog, opens the main window, and saves the
 * workspace once the window closes. The application constants are cached in a static field so the
 * static log writer can use the configured log path once the license exists.
 */
using System;
using System.IO;
using System.Reflection;

internal class StartupService
{
    private readonly IDiContainer diContainer;
    /// <summary>
    /// This stays null until CreateLicense runs, and WriteLog uses it to choose the log path.
    /// </summary>
    private static IAppConsts appConstants;
    /// <summary>
    /// Initialize sets this, and OnAssemblyResolve puts it at the front of each resource name.
    /// </summary>
    private static string resourcePrefix;
    public StartupService(IDiContainer diContainer)
    {
        if (diContainer == null)
        {
            throw new ArgumentNullException("diContainer");
        }
        this.diContainer = diContainer;
    }

    /// <summary>
    /// Call this before any code that needs an embedded assembly runs. Each call adds both handlers
    /// again.
    /// </summary>
    public static void Initialize(string prefix)
    {
        StartupService.resourcePrefix = prefix;
        AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(StartupService.OnAssemblyResolve);
        AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(StartupService.OnUnhandledException);
    }

    public void Run()
    {
        this.StartApplication();
    }

    private void StartApplication()
    {
        IWorkspaceBase workspace = this.diContainer.Resolve<IWorkspaceBase>();
        IWorkspaceHost host = this.diContainer.Resolve<IWorkspaceHost>();
        // The two presenters are resolved and then discarded, so creating them is the only effect
        // here.
        this.diContainer.Resolve<WindowCollectionPresenter>();
        this.diContainer.Resolve<MessagePresenter>();
        // If the workspace fails to load, startup ends before any license or window work.
        if (!workspace.TryLoad())
        {
            return;
        }
        AppLicense license = this.CreateLicense(workspace);
        this.diContainer.RegisterInstance<AppLicense>(license);
        host.Session().Apply(this.diContainer.Resolve<IConnectionInfo>());
        bool showRegistration;
        // For freeware, the dialog appears only once after the trial ends, which the
        // ProFeaturesDisabledMessageShown option records.
        if (license.IsFreeware())
        {
            if (license.IsTrialExpired() && !workspace.GetOptionsData().GetProFeaturesDisabledMessageShown())
            {
                showRegistration = true;
                workspace.GetOptionsData().SetProFeaturesDisabledMessageShown(true);
            }
            else
            {
                showRegistration = false;
            }
        }
        else if ((license.IsRegistered() && license.IsExpired()) || (!license.IsRegistered() && license.IsTrialExpired()))
        {
            // An expired registration, or an unregistered trial that has ended, always asks for
            // registration.
            showRegistration = true;
        }
        else if (license.IsRegistered())
        {
            // This counts the days since the last reminder. A perpetual license reminds after 14
            // days, so 20 days gives true. A time-limited license reminds only within 14 days of
            // expiry and at least 3 days after the last reminder, so 10 days left and 2 days since
            // gives false.
            TimeSpan elapsed = license.Today().Subtract(workspace.GetOptionsData().GetBuyReminderShowDate());
            double totalDays = elapsed.TotalDays;
            if (license.IsPerpetual())
            {
                showRegistration = (totalDays >= 14.0);
            }
            else
            {
                showRegistration = (license.DaysUntilExpiry() <= 14 && totalDays >= 3.0);
            }
        }
        else
        {
            // An unregistered trial reminds on the first start of the paid version. Unless
            // reminders are disabled, it also reminds when exactly 15 trial days remain or when 3
            // or fewer do.
            showRegistration = (workspace.GetOptionsData().GetFirstStartOfPaidVersion() || (!license.IsReminderDisabled() && (license.TrialDaysLeft() == 15 || license.TrialDaysLeft() <= 3)));
        }
        if (showRegistration)
        {
            // The date is saved before the dialog, so the day counts above measure from this
            // reminder. If the dialog leaves the page disabled, startup stops and the workspace is
            // not saved.
            workspace.GetOptionsData().SetBuyReminderShowDate(license.Today().Date);
            if (!this.ShowRegistration())
            {
                return;
            }
        }
        // The automatic update check is armed before the main window opens.
        IMainWindowService mainWindowService = this.diContainer.Resolve<IMainWindowService>();
        mainWindowService.Subject().Refresh();
        // Initialize shows the main window and blocks until it closes; the workspace is saved
        // after that.
        host.Initialize();
        workspace.Save();
    }

    private AppLicense CreateLicense(IWorkspaceBase workspace)
    {
        IAppConsts consts = this.diContainer.Resolve<IAppConsts>();
        // From here on, WriteLog writes to LogFilePath instead of a log file beside the
        // executable.
        StartupService.appConstants = consts;
        AppLicense license = new AppLicense(consts.ProductId(), DateTime.Now, consts.TrialPeriod(), consts.LicenseFlags());
        this.diContainer.RegisterInstance<AppLicense>(license);
        DateTime firstRunDate = StartupService.GetFirstRunDate(workspace, consts);
        license.SetFirstRunDate(firstRunDate);
        DateTime lastRunDate = StartupService.GetLastRunDate(consts);
        license.SetLastRunDate(lastRunDate);
        // An empty stored key clears the license key. An invalid key is reported, cleared, and
        // removed from the options so that it is not reported again on the next start.
        if (workspace.GetOptionsData().GetLicenseKey() == string.Empty)
        {
            license.ResetKey();
        }
        else
        {
            LicenseKey key = this.diContainer.Resolve<KeyValidator>().Parse(workspace.GetOptionsData().GetLicenseKey());
            if (!key.IsValid())
            {
                this.diContainer.Resolve<IErrorLogger>().LogMessage("License key is invalid.");
                license.ResetKey();
                workspace.GetOptionsData().SetLicenseKey(string.Empty);
            }
            else
            {
                license.SetKey(key);
            }
        }
        return license;
    }

    /// <summary>
    /// Takes the earlier of the date in the options and the date in the separate store, where
    /// DateTime.MinValue means unset; options day 10 and store day 5 give day 5. If both are unset,
    /// modified options get a fixed early date and unmodified options get today. The result goes
    /// back into the options, and into the store when it differs.
    /// </summary>
    private static DateTime GetFirstRunDate(IWorkspaceBase workspace, IAppConsts consts)
    {
        DateTime dateTime = workspace.GetOptionsData().GetFirstRun();
        FirstRunDateStore store = new FirstRunDateStore(consts.StorageKey());
        DateTime storedDate = store.Read();
        if (storedDate != DateTime.MinValue && (dateTime == DateTime.MinValue || storedDate < dateTime))
        {
            dateTime = storedDate;
        }
        if (dateTime == DateTime.MinValue)
        {
            dateTime = (workspace.GetOptionsData().GetIsModified() ? new DateTime(2014, 1, 1) : DateTime.Now.Date);
        }
        workspace.GetOptionsData().SetFirstRun(dateTime);
        if (storedDate != dateTime)
        {
            store.Write(dateTime);
        }
        return dateTime;
    }

    /// <summary>
    /// Starts from today at midnight and replaces that with the application file's last write time
    /// when it can be read; read errors are ignored. A later stored date then wins. Today is stored
    /// whenever the result is earlier than today, but the earlier value is still returned. A file
    /// written three days ago with an empty store returns that time and stores today, so the next
    /// run returns the stored date.
    /// </summary>
    private static DateTime GetLastRunDate(IAppConsts consts)
    {
        DateTime now = DateTime.Now;
        DateTime date = now.Date;
        DateTime dateTime = date;
        try
        {
            if (File.Exists(consts.ApplicationFile()))
            {
                dateTime = File.GetLastWriteTime(consts.ApplicationFile());
            }
        }
        catch
        {
        }
        LastRunDateStore store = new LastRunDateStore(consts.StorageKey());
        DateTime storedDate = store.Read();
        if (storedDate != DateTime.MinValue && storedDate > dateTime)
        {
            dateTime = storedDate;
        }
        if (dateTime < date)
        {
            store.Write(date);
        }
        return dateTime;
    }

    private bool ShowRegistration()
    {
        IRegistrationService registration = this.diContainer.Resolve<IRegistrationService>();
        // The dialog is modal; the page stays enabled only for a valid licence or a running trial.
        registration.Provider().ShowForm();
        return registration.Subject().IsEnabled();
    }

    /// <summary>
    /// Writes the time, message and stack trace to the log, then shows a message box that names the
    /// log file, or shows the full details if the log could not be written.
    /// </summary>
    private static void OnUnhandledException(object sender, UnhandledExceptionEventArgs e)
    {
        Exception exception = (Exception)e.ExceptionObject;
        string details = string.Format("{0}: Exception\r\nMessage:\r\n{1}\r\nStackTrace:\r\n{2}", DateTime.Now, exception.Message, exception.StackTrace);
        string path = StartupService.WriteLog(details);
        System.Windows.Forms.MessageBox.Show((path != string.Empty) ? string.Format("Unhandled exception has occurred in the application.\r\nSee details in '{0}' file.", path) : details, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
    }

    private static Assembly OnAssemblyResolve(object sender, ResolveEventArgs args)
    {
        // A request for "Foo, Culture=neutral" with the prefix "Libs" looks for the resource
        // "Libs.Foo.dll" in the entry assembly.
        string text = new AssemblyName(args.Name).Name + ".dll";
        try
        {
            string name = StartupService.resourcePrefix + "." + text;
            using (Stream manifestResourceStream = Assembly.GetEntryAssembly().GetManifestResourceStream(name))
            {
                // A missing resource returns null, so the runtime continues with its normal
                // failure. Read or load errors are logged and rethrown.
                if (manifestResourceStream != null)
                {
                    byte[] array = new byte[manifestResourceStream.Length];
                    manifestResourceStream.Read(array, 0, array.Length);
                    return Assembly.Load(array);
                }
            }
        }
        catch (Exception ex)
        {
            StartupService.LogMessage(string.Format("Unable to resolve assembly: {0}\r\nError details: {1}", text, ex.Message));
            throw;
        }
        return null;
    }

    /// <summary>
    /// Puts the current time in front of the message and ends it with a line break.
    /// </summary>
    private static void LogMessage(string message)
    {
        StartupService.WriteLog(string.Format("{0}: {1}\r\n", DateTime.Now, message));
    }

    /// <summary>
    /// Returns the path that was written to, or an empty string on any failure;
    /// OnUnhandledException uses the empty string to fall back to showing the details. Before
    /// CreateLicense runs, the path is the executable's path with its extension changed to .log.
    /// </summary>
    private static string WriteLog(string text)
    {
        string path;
        try
        {
            if (StartupService.appConstants == null)
            {
                path = Path.ChangeExtension(System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName, ".log");
            }
            else
            {
                path = StartupService.appConstants.LogFilePath();
            }
            EnvironmentInfo.EnsureDirectoryExists(path);
            File.AppendAllText(path, text);
        }
        catch
        {
            path = string.Empty;
        }
        return path;
    }
}
