/*
 * Supplies the text strings for the license and connection display, reading them fresh from the
 * injected constants, license and connection objects on each call. Caption and Tooltip come from
 * the connection info, and Label, Placeholder and Prefix come from the constants. Suffix, Template
 * and Watermark choose between evaluation and registered wording, and return empty text whenever
 * IsConnected is true. Execute only calls the inherited Refreshed.
 */
using System;

internal class LicenseInfoPresenter : CommandBase, IRequestPipeline, ILabelledControl
{
    private readonly IAppConsts appConsts;

    private readonly AppLicense appLicense;

    private readonly IConnectionInfo appInfo;

    /// <summary>
    /// All three dependencies are required; a null one throws ArgumentNullException naming that
    /// parameter.
    /// </summary>
    public LicenseInfoPresenter(IAppConsts appConsts, AppLicense appLicense, IConnectionInfo appInfo)
    {
        if (appConsts == null)
        {
            throw new ArgumentNullException("appConsts");
        }
        if (appLicense == null)
        {
            throw new ArgumentNullException("appLicense");
        }
        if (appInfo == null)
        {
            throw new ArgumentNullException("appInfo");
        }
        this.appConsts = appConsts;
        this.appLicense = appLicense;
        this.appInfo = appInfo;
    }

    public override void Execute()
    {
        Refreshed();
    }

    public string Caption()
    {
        return appInfo.User();
    }

    public string Label()
    {
        return appConsts.imethod_11();
    }

    public string Placeholder()
    {
        return appConsts.imethod_12();
    }

    public string Tooltip()
    {
        return appInfo.Database();
    }

    public string Prefix()
    {
        return appConsts.imethod_0();
    }

    public string Suffix()
    {
        if (appInfo.IsConnected())
        {
            return string.Empty;
        }
        // When method_4 is false the evaluation wording is used; otherwise the registered wording
        // is used.
        if (!appLicense.method_4())
        {
            return "Evalution period:";
        }
        return "Registered to:";
    }

    public string Template()
    {
        if (appInfo.IsConnected())
        {
            return string.Empty;
        }
        if (!appLicense.method_4())
        {
            // For example, when method_14 returns 12, this produces "12 day(s) left".
            return string.Format("{0} day(s) left", appLicense.method_14());
        }
        return appLicense.method_6().method_4();
    }

    public string Watermark()
    {
        if (appInfo.IsConnected())
        {
            return string.Empty;
        }
        if (!appLicense.method_4())
        {
            return "This is fully functional professional version for evaluation purposes.";
        }
        // method_8 chooses between the expired and the active maintenance sentence. Both format
        // the same date with the current culture's short date pattern.
        if (appLicense.method_8())
        {
            return string.Format("Maintenance period has expired on {0}", appLicense.method_6().method_14().ToShortDateString());
        }
        return string.Format("Technical support and free updates till {0}.", appLicense.method_6().method_14().ToShortDateString());
    }
}
