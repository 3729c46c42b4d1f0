/*
 * Calls Commit on the injected ISession whenever Handle runs, whatever the item or context. The
 * session must be supplied at construction.
 */
using System;

internal class ResetMainFormCommand : IActionHandler
{
    private readonly ISession mainFormModel;
    public ResetMainFormCommand(ISession mainFormModel)
    {
        if (mainFormModel == null)
        {
            throw new ArgumentNullException("mainFormModel");
        }
        this.mainFormModel = mainFormModel;
    }

    public void Handle(IItem item, ActionContext context)
    {
        this.mainFormModel.Commit();
    }
}
