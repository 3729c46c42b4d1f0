/*
 * Builds a registration page from the current license state: a title, a rich-text subtitle, an
 * enabled flag and two toggle buttons. On each refresh, OnRefreshing reads AppLicense and the
 * IAppConsts product constants, picks one message branch, and sets the primary command's text and
 * checked state. The left button opens either the order page or the maintenance-renewal page.
 * Which one depends on renewMaintenance, which the last refresh set, so the button always follows
 * the message last built. The right button runs the registration-code action; if the license or
 * trial is then usable, it enables the page and signals Refreshed.
 */
using System;
using System.Diagnostics;
using System.Text;

internal class RegistrationPageModel : CommandBase, IRequestPipeline, IDisplayItem
{
	private string text;

	private string subtitle;

	private int width;

	private int height;

	private bool isEnabled;

	private IToggleControl left;

	private IToggleControl right;

	private readonly IAppConsts appConsts;

	private readonly AppLicense appLicense;

	private readonly IWorkspaceBase workareaModel;

	private readonly IDisposable2 enterRegistrationCodeAction;

	private readonly IConnectionInfo appInfo;

	/// <summary>
	/// Set only by the registered-user branches of ShowLicenseInfo and read by OpenOrderPage to
	/// choose the renewal URL over the order URL.
	/// </summary>
	private bool renewMaintenance;

	private const string PaymentInfo = "We accept online payments by Credit Card (Visa, MasterCard, American Express), as well as Bank/Wire Transfer.<br><br>";

	/// <summary>
	/// Closing block appended at the end of every message built below.
	/// </summary>
	private const string Signature = "                                                                                                                   Sincerely yours,<br>                                                                                                          Contoso Tools Team";

	public RegistrationPageModel(IAppConsts appConsts, AppLicense appLicense, IWorkspaceBase workareaModel, IDisposable2 enterRegistrationCodeAction, IConnectionInfo appInfo)
	{
		if (appConsts == null)
		{
			throw new ArgumentNullException("appConsts");
		}
		if (appLicense == null)
		{
			throw new ArgumentNullException("appLicense");
		}
		if (workareaModel == null)
		{
			throw new ArgumentNullException("workareaModel");
		}
		if (enterRegistrationCodeAction == null)
		{
			throw new ArgumentNullException("enterRegistrationCodeAction");
		}
		if (appInfo == null)
		{
			throw new ArgumentNullException("appInfo");
		}
		this.appConsts = appConsts;
		this.appLicense = appLicense;
		this.workareaModel = workareaModel;
		this.enterRegistrationCodeAction = enterRegistrationCodeAction;
		this.appInfo = appInfo;
		// The page starts disabled with an empty subtitle.
		SetIsEnabled(false);
		SetSubtitle(string.Empty);
		// The left toggle runs OpenOrderPage and the right one runs EnterRegistrationCode.
		SetLeft(new ChangeNotifier(OpenOrderPage));
		SetRight(new ChangeNotifier(EnterRegistrationCode));
		renewMaintenance = false;
	}

	public override void Execute()
	{
		// Enables the page before signalling Refreshed.
		SetIsEnabled(true);
		Refreshed();
	}

	protected override void OnRefreshing()
	{
		base.OnRefreshing();
		// Cleared on each refresh so that only the branch chosen below decides where the left
		// button leads.
		renewMaintenance = false;
		SetText(appConsts.ProductName());
		// Every refresh disables the page; only Execute and a successful registration-code entry
		// set it back to true.
		SetIsEnabled(false);
		// Unregistered users of an edition with a free version get the professional pitch;
		// everyone else gets the trial, license-expiry or maintenance message.
		if (appConsts.HasFreeEdition() && !appLicense.IsRegistered())
		{
			ShowProfessionalInfo();
		}
		else
		{
			ShowLicenseInfo();
		}
	}

	private void ShowProfessionalInfo()
	{
		// The primary button reads Accept and is checked; renewMaintenance stays false here, so
		// Buy Professional leads to the order URL.
		PrimaryCommand().SetText("Accept");
		PrimaryCommand().SetChecked(true);
		Left().SetText("Buy Professional");
		StringBuilder stringBuilder = new StringBuilder();
		stringBuilder.Append("<size=+2><b>Thank you for your choice!</b></size><br><br>");
		// There are two variants. While the evaluation runs, the professional features still work;
		// once it is over, they are described as gone. Both variants insert TrialDays.
		if (!appLicense.IsEvaluationOver())
		{
			stringBuilder.Append($"This is fully functional version of {appConsts.ProductName()}.<br>" + "You can use this version as long as you need but the professional features" + $" will be disabled when the {appConsts.TrialDays()} days evalution period is over.<br><br>");
		}
		else
		{
			stringBuilder.Append($"This is freeware version of {appConsts.ProductName()}.<br>" + $"You can use this version as long as you need but your {appConsts.TrialDays()}" + " days evalution period is over and the professional features are not available any more.<br><br>");
		}
		stringBuilder.Append("After the purchase you will get numerous benefits including all the professional features, priority technical support, free minor and major upgrades during the Maintenance period.<br><br>");
		stringBuilder.AppendFormat("To place a secure order for our product, push the Buy Professional button in this dialog or visit our order web-page at <color=blue>{0}</color>.<br>After the purchase you will receive a confirmation email with the necessary registration information.<br><br>", appConsts.OrderUrl());
		stringBuilder.Append("We accept online payments by Credit Card (Visa, MasterCard, American Express), as well as Bank/Wire Transfer.<br><br>");
		stringBuilder.Append("Enjoy our product!<br>");
		stringBuilder.Append(Signature);
		SetSubtitle(stringBuilder.ToString());
	}

	private void ShowLicenseInfo()
	{
		// Worked cases: registered and unexpired gives checked; registered but expired gives
		// unchecked; unregistered with the evaluation still running gives checked; unregistered
		// with the evaluation over gives unchecked.
		PrimaryCommand().SetChecked((!appLicense.IsRegistered() || appLicense.IsLicenseExpired()) ? (!appLicense.IsRegistered() && !appLicense.IsEvaluationOver()) : true);
		StringBuilder stringBuilder = new StringBuilder();
		if (!appLicense.IsRegistered())
		{
			SetText("Unregistered copy");
			// Zero days left takes priority over the first-start flag, so an expired trial always
			// shows the expired heading.
			if (appLicense.TrialDaysLeft() == 0)
			{
				stringBuilder.Append("<size=+1><b>Your evalution period has expired!</b></size><br><br>");
			}
			else if (workareaModel.GetOptionsData().GetFirstStartOfPaidVersion())
			{
				stringBuilder.Append("<size=+1><b>Thank you for your choice!</b></size><br><br>");
				// For example, a TrialPeriodDays of 30 makes the primary button read "Use 30-days
				// Trial"; no other branch here changes that text.
				PrimaryCommand().SetText($"Use {appLicense.TrialPeriodDays()}-days Trial");
			}
			else
			{
				stringBuilder.AppendFormat("<size=+1><b>Thank you for evaluating {0}!</b></size><br><br>", appConsts.ProductName());
			}
			stringBuilder.AppendFormat("This is a {0}-days trial version of {1}. To make this trial information go away, you should purchase a software license and register your software. After the purchase you will get numerous benefits including priority technical support, free minor and major upgrades during the Maintenance period.<br><br>", appLicense.TrialPeriodDays(), appConsts.ProductName());
			stringBuilder.AppendFormat("To place a secure order for our product, push the Buy Now button in this dialog or visit our order web-page at <color=blue>{0}</color>.<br>After the purchase you will receive a confirmation email with the necessary registration information.<br><br>", appConsts.OrderUrl());
			stringBuilder.Append("We accept online payments by Credit Card (Visa, MasterCard, American Express), as well as Bank/Wire Transfer.<br><br>");
			stringBuilder.Append("Enjoy our product!<br><br>");
			stringBuilder.Append(Signature);
			// Width and Height carry the days left and the total trial days, for example 12 and
			// 30. They are set only in this branch, so the other branches keep the values from an
			// earlier refresh.
			SetWidth(appLicense.TrialDaysLeft());
			SetHeight(appLicense.TrialPeriodDays());
		}
		else if (appLicense.IsLicenseExpired())
		{
			stringBuilder.Append("<size=+1><b>Your license has expired!</b></size><br><br>");
			stringBuilder.AppendFormat("Your license has expired on {0}. This application was built on {1}. You can't use this version of the application.<br><br>", appLicense.RegistrationInfo().ExpirationDate().ToShortDateString(), appLicense.BuildDate().ToShortDateString());
			stringBuilder.Append("To use this version of the software you need to reinitiate your maintenance. Until you reinitiate your maintenance, you will not be able to use this version of the software. Please contact us to purchase the Maintenance option to get technical support and updates.<br><br>");
			stringBuilder.AppendFormat("To place a secure order for our product, push the Renew Maintenance button in this dialog or visit our order web-page at <color=blue>{0}</color>.<br>After the purchase you will receive a confirmation email with the necessary registration information.<br><br>", appConsts.RenewUrl());
			stringBuilder.Append("We accept online payments by Credit Card (Visa, MasterCard, American Express), as well as Bank/Wire Transfer.<br><br>");
			stringBuilder.Append(Signature);
			// All three registered branches set this flag, so a registered user always sees Renew
			// Maintenance and is sent to RenewUrl.
			renewMaintenance = true;
		}
		else if (appLicense.MaintenanceDaysLeft() == 0)
		{
			stringBuilder.Append("<size=+1><b>Your maintenance period has expired!</b></size><br><br>");
			stringBuilder.AppendFormat("Your maintenance period has expired on {0}. Now you can't use any software update or upgrade. Neither are you entitled to receive technical support. To have your software up-to-date and get technical support, you need to reinitiate your maintenance.<br><br>", appLicense.RegistrationInfo().ExpirationDate().ToShortDateString());
			stringBuilder.Append("Please contact us to purchase the Maintenance option to get technical support and updates.<br><br>");
			stringBuilder.AppendFormat("To place a secure order for our product, push the Renew Maintenance button in this dialog or visit our order web-page at <color=blue>{0}</color>.<br>After the purchase you will receive a confirmation email with the necessary registration information.<br><br>", appConsts.RenewUrl());
			stringBuilder.Append("We accept online payments by Credit Card (Visa, MasterCard, American Express), as well as Bank/Wire Transfer.<br><br>");
			stringBuilder.Append("<br><br>");
			stringBuilder.Append(Signature);
			renewMaintenance = true;
		}
		else
		{
			// Days remain: for example, 14 renders "will expire after 14 day(s)".
			stringBuilder.AppendFormat("<size=+1><b>Your maintenance period will expire after {0} day(s).</b></size><br><br>", appLicense.MaintenanceDaysLeft());
			stringBuilder.AppendFormat("Your maintenance period will expire on {0}. After your maintenance expires you will not be able to update your software or get technical support. To protect your investments and have your software up-to-date, you need to renew your maintenance.<br><br>", appLicense.RegistrationInfo().ExpirationDate().ToShortDateString());
			stringBuilder.Append("Please contact us to renew the Maintenance option.<br><br>");
			stringBuilder.AppendFormat("To place a secure order for our product, push the Renew Maintenance button in this dialog or visit our order web-page at <color=blue>{0}</color>.<br>After the purchase you will receive a confirmation email with the necessary registration information.<br><br>", appConsts.RenewUrl());
			stringBuilder.Append("We accept online payments by Credit Card (Visa, MasterCard, American Express), as well as Bank/Wire Transfer.<br><br>");
			stringBuilder.Append("<br><br>");
			stringBuilder.Append(Signature);
			renewMaintenance = true;
		}
		// Unregistered users get Buy Now and the order URL.
		Left().SetText(renewMaintenance ? "Renew Maintenance" : "Buy Now");
		SetSubtitle(stringBuilder.ToString());
	}

	private void EnterRegistrationCode()
	{
		// Runs the injected registration-code action through its Dispose member, then re-checks
		// the license state, which that action may have changed.
		enterRegistrationCodeAction.Dispose();
		// Continues only with a valid registration or a started, unfinished trial; otherwise the
		// page is left as it was.
		if ((appLicense.IsRegistered() && !appLicense.IsLicenseExpired()) || (appLicense.IsTrialStarted() && !appLicense.IsEvaluationOver()))
		{
			SetIsEnabled(true);
			Refreshed();
		}
	}

	private void OpenOrderPage()
	{
		string text;
		string fileName;
		if (renewMaintenance)
		{
			// The stored key has CR, LF and spaces removed before it is appended. For example, "AB
			// CD\r\nEF" becomes "ABCDEF", giving RenewUrl + "?key=ABCDEF".
			string text2 = workareaModel.GetOptionsData().GetLicenseKey();
			text = text2.Replace("\r", "").Replace("\n", "").Replace(" ", "");
			fileName = appConsts.RenewUrl() + "?key=" + text;
		}
		else
		{
			fileName = appConsts.OrderUrl();
		}
		// The chosen URL is passed to Process.Start.
		Process.Start(fileName);
	}

	/// <summary>
	/// The accessors below are public reads; their setters are private, so only this class's own
	/// methods change the page state.
	/// </summary>
	public string Text()
	{
		return text;
	}

	private void SetText(string value)
	{
		text = value;
	}

	public string Subtitle()
	{
		return subtitle;
	}

	private void SetSubtitle(string value)
	{
		subtitle = value;
	}

	public int Width()
	{
		return width;
	}

	private void SetWidth(int value)
	{
		width = value;
	}

	public int Height()
	{
		return height;
	}

	private void SetHeight(int value)
	{
		height = value;
	}

	public bool IsEnabled()
	{
		return isEnabled;
	}

	private void SetIsEnabled(bool value)
	{
		isEnabled = value;
	}

	public IToggleControl Left()
	{
		return left;
	}

	private void SetLeft(IToggleControl value)
	{
		left = value;
	}

	public IToggleControl Right()
	{
		return right;
	}

	private void SetRight(IToggleControl value)
	{
		right = value;
	}
}
