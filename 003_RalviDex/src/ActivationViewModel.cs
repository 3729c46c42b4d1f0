/*
 * Checks a license key typed into an observable string value, applies it to the application
 * license and reports the outcome. The constructor subscribes to key edits so the command's
 * checked state follows whether a key is present. It also builds a container whose action opens
 * the home page. Execute parses the key and rejects an invalid one. Otherwise it applies the key,
 * and if the license then fails the trial or build-date checks it puts the previous key back. If
 * the key is accepted, it fires a web activation request, shows a message, passes the key to the
 * work area and calls Refreshed.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Threading.Tasks;

  internal class ActivationViewModel : CommandBase, IRequestPipeline, ILayoutItem
  {
    private StringValue layout;
    private IToggleControl container;
    private readonly IWorkspaceBase workareaModel;
    private readonly IAppConsts appConsts;
    private readonly AppLicense appLicense;
    private readonly KeyValidator keyChecker;
    private readonly IErrorLogger errorDialog;
    private readonly IMessageBox informationDialog;

    /// <summary>
    /// Every dependency is required, and a null argument throws ArgumentNullException. The key
    /// value is created before it is subscribed to, and UpdateCommandState runs once at the end so
    /// the initial, empty key starts unchecked.
    /// </summary>
    public ActivationViewModel(IWorkspaceBase workareaModel, IAppConsts appConsts, AppLicense appLicense, KeyValidator keyChecker, IErrorLogger errorDialog, IMessageBox informationDialog)
    {
      if (workareaModel == null)
        throw new ArgumentNullException("workareaModel");
      if (appConsts == null)
        throw new ArgumentNullException("appConsts");
      if (appLicense == null)
        throw new ArgumentNullException("appLicense");
      if (keyChecker == null)
        throw new ArgumentNullException("keyChecker");
      if (errorDialog == null)
        throw new ArgumentNullException("errorDialog");
      if (informationDialog == null)
        throw new ArgumentNullException("informationDialog");
      this.workareaModel = workareaModel;
      this.appConsts = appConsts;
      this.appLicense = appLicense;
      this.keyChecker = keyChecker;
      this.errorDialog = errorDialog;
      this.informationDialog = informationDialog;
      this.SetLayout(new StringValue());
      this.Layout().AddChanging(new ValueChangedHandler<string>(this.OnKeyChanging));
      this.SetContainer(new ChangeNotifier(new ActionHandler(this.OpenHomePage)));
      this.UpdateCommandState();
    }

    public override void Execute()
    {
      LicenseKey key = this.keyChecker.method_0(this.Layout().Current());
      if (!key.method_0())
      {
        this.errorDialog.LogMessage("Invalid key. Please check your registration information.");
      }
      else
      {
        // Kept so that both rejection branches below can restore the license to its state before
        // this attempt.
        LicenseKey previousKey = this.appLicense.method_6();
        // The key is applied before the checks because the following conditions are read from
        // appLicense, not from the key.
        this.appLicense.method_3(key);
        if (this.appLicense.method_5() && this.appLicense.method_10())
        {
          this.errorDialog.LogMessage(string.Format("{0}-days trial period has expired.", (object) this.appLicense.method_13()));
          this.appLicense.method_3(previousKey);
        }
        else if (this.appLicense.method_4() && this.appLicense.method_9())
        {
          IErrorLogger logger = this.errorDialog;
          string format = "Your license has expired on {0}. This application was built on {1}. You can't use this version of the application. Please contact us to purchase the Maintenance option to get technical support and updates.";
          DateTime dateTime = key.method_14();
          string shortDateString1 = dateTime.ToShortDateString();
          dateTime = this.appConsts.imethod_21();
          string shortDateString2 = dateTime.ToShortDateString();
          string message = string.Format(format, (object) shortDateString1, (object) shortDateString2);
          logger.LogMessage(message);
          this.appLicense.method_3(previousKey);
        }
        else
        {
          string message;
          // All three conditions must hold for the maintenance-expired text. Any other accepted
          // key falls through to either the purchase message or the trial message, depending on
          // method_5.
          if (this.appLicense.method_4() && key.method_7() && this.appLicense.method_8())
          {
            string format = "Your Maintenance period has expired on {0}.\r\nYou can use this version of the application, but technical support and updates are not available for your registration any longer. \r\nPlease prolong your Maintenance to get technical support and updates.";
            DateTime dateTime = key.method_14();
            string shortDateString = dateTime.ToShortDateString();
            message = string.Format(format, (object) shortDateString);
          }
          else
          {
            if (!this.appLicense.method_5())
            {
              string format = "Thank you for purchasing our product!\r\nYou can get free technical support and free updates till {0}.";
              DateTime dateTime = key.method_14();
              string shortDateString = dateTime.ToShortDateString();
              message = string.Format(format, (object) shortDateString);
            }
            else
              message = string.Format("{0}-days trial period activated. {1} days left.", (object) this.appLicense.method_13(), (object) this.appLicense.method_14());
          }
          // The request starts before the modal message box, so it can run while the user reads
          // the message.
          Task task = ActivationViewModel.SendActivationRequest(this.Layout().Current());
          this.informationDialog.ShowMessage(message, "OK", "Information");
          this.workareaModel.ChangeSearchText(this.Layout().Current());
          try
          {
            // Waits at most one second more for the request. A faulted task makes Wait throw an
            // AggregateException, and the empty catch swallows it so a network failure never
            // blocks activation.
            task.Wait(1000);
          }
          catch
          {
          }
          this.Refreshed();
        }
      }
    }

    /// <summary>
    /// Builds the request URL from the key through the two helpers and returns the pending
    /// WebClient read task without awaiting it.
    /// </summary>
    private static Task SendActivationRequest(string key)
    {
      string requestUriString = UrlBuilder.smethod_1(QueryStringBuilder.smethod_1(key));
      WebClient webClient = new WebClient();
      return webClient.OpenReadTaskAsync(new Uri(requestUriString));
    }

    private void OpenHomePage()
    {
      Process.Start(this.appConsts.imethod_13());
    }

    /// <summary>
    /// Checked is true only when the key text is non-empty, so clearing the field unchecks the
    /// command.
    /// </summary>
    private void UpdateCommandState()
    {
      this.PrimaryCommand().SetChecked(!this.Layout().IsEmpty());
    }

    public string Alias()
    {
      return this.appConsts.imethod_3();
    }

    public StringValue Layout()
    {
      return this.layout;
    }

    private void SetLayout(StringValue value)
    {
      this.layout = value;
    }

    public IToggleControl Container()
    {
      return this.container;
    }

    private void SetContainer(IToggleControl value)
    {
      this.container = value;
    }

    private void OnKeyChanging(string value)
    {
      this.UpdateCommandState();
    }
  }
