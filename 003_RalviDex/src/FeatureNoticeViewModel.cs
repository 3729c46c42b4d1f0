/*
 * Shows a notice that a named feature needs another edition. Describe composes the text and calls
 * Refresh2, and Execute just calls Refreshed. Caption, Hint and Note read through to appInfo and
 * appConsts on every call instead of caching.
 */
using System;

  internal class FeatureNoticeViewModel : CommandBase, IRequestPipeline, IDescribable
  {
    private readonly IAppConsts appConsts;
    private readonly IConnectionInfo appInfo;
    private string code;

    public FeatureNoticeViewModel(IAppConsts appConsts, IConnectionInfo appInfo)
    {
      if (appConsts == null)
        throw new ArgumentNullException("appConsts");
      if (appInfo == null)
        throw new ArgumentNullException("appInfo");
      this.appConsts = appConsts;
      this.appInfo = appInfo;
      // Code starts empty rather than null until Describe is called.
      this.SetCode(string.Empty);
    }

    public override void Execute()
    {
      this.Refreshed();
    }

    public void Describe(string featureName)
    {
      this.SetCode(string.Format("'{0}' feature is available in Professional version only.\r\n", (object) featureName) + "We sorry for the inconvenience caused to you.");
      this.Refresh2();
    }

    public string Code()
    {
      return this.code;
    }

    private void SetCode(string value)
    {
      this.code = value;
    }

    public string Caption()
    {
      return this.appInfo.User();
    }

    public string Hint()
    {
      return this.appConsts.imethod_13();
    }

    public string Note()
    {
      return this.appConsts.imethod_17();
    }
  }
