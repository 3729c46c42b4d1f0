/*
 * Opens the activation address for the stored license key through the system's default handler;
 * the item and context arguments are not used.
 */
using System;

internal class OpenActivationCommand : IActionHandler
{
    private readonly IWorkspaceBase workareaModel;
    private readonly IAppConsts appConsts;
    public OpenActivationCommand(IWorkspaceBase workareaModel, IAppConsts appConsts)
    {
        if (workareaModel == null)
        {
            throw new ArgumentNullException("workareaModel");
        }
        if (appConsts == null)
        {
            throw new ArgumentNullException("appConsts");
        }
        this.workareaModel = workareaModel;
        this.appConsts = appConsts;
    }

    public void Handle(IItem item, ActionContext context)
    {
        // Carriage returns, line feeds and spaces are removed before escaping, so a key pasted as
        // "AB CD\r\nEF" is sent as key=ABCDEF.
        string value = this.workareaModel.GetOptionsData().GetLicenseKey().Replace("\r", "").Replace("\n", "").Replace(" ", "");
        System.Diagnostics.Process.Start(this.appConsts.ActivationUrl() + "?key=" + Uri.EscapeDataString(value));
    }
}
