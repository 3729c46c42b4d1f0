/*
 * Derives display strings from the license. User is the product name, Database is the edition
 * name, and Password joins the two. Host returns " (Pro)" unless IsConnected is true, which is the
 * case for a freeware license.
 */
using System;

internal class ProductInfo : IConnectionInfo
{
    private readonly IAppConsts appConsts;
    private readonly AppLicense appLicense;
    private readonly IMessageBox informationDialog;
    public ProductInfo(IAppConsts appConsts, AppLicense appLicense, IMessageBox informationDialog)
    {
        if (appConsts == null)
        {
            throw new ArgumentNullException("appConsts");
        }
        if (appLicense == null)
        {
            throw new ArgumentNullException("appLicense");
        }
        if (informationDialog == null)
        {
            throw new ArgumentNullException("informationDialog");
        }
        this.appConsts = appConsts;
        this.appLicense = appLicense;
        this.informationDialog = informationDialog;
    }

    public string Host()
    {
        if (!this.IsConnected())
        {
            return "";
        }
        return " (Pro)";
    }

    public string User()
    {
        return this.appConsts.ProductName();
    }

    public string Password()
    {
        // For example, product name "Tool" with a Standard key gives "Tool Standard".
        return this.appConsts.ProductName() + " " + this.Database();
    }

    /// <summary>
    /// The checks run in order. A freeware license gives "Freeware" and a missing key gives
    /// "Professional". Otherwise the key's edition picks "Standard" or "Professional", and any
    /// other edition gives an empty string.
    /// </summary>
    public string Database()
    {
        if (this.appLicense.IsFreeware())
        {
            return "Freeware";
        }
        if (this.appLicense.Key() == null)
        {
            return "Professional";
        }
        LicenseEdition edition = this.appLicense.Key().Edition();
        if (edition != LicenseEdition.Standard)
        {
            if (edition != LicenseEdition.Professional)
            {
                return string.Empty;
            }
            return "Professional";
        }
        return "Standard";
    }

    public bool IsConnected()
    {
        return this.appLicense.IsFreeware();
    }
}
