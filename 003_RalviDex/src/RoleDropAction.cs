/*
 * Drops a batch of entries. SetIds copies the given criteria into a list and starts the model, and
 * GetIdNames exposes their titles. Pause drops each entry through the session, logs any failure
 * and moves on to the next, then calls Stop.
 */
using System;
using System.Collections.Generic;
using System.Linq;

internal class RoleDropAction : ObservableModelBase, IEntityIdProvider, IGroupedItems
{
    private readonly IDatabaseSession2 _workareaModel;
    private readonly ILogger _errorDialog;

    private List<IEntityCriteria> _roles;

    public RoleDropAction(IDatabaseSession2 workareaModel, ILogger errorDialog)
    {
        if (workareaModel == null) { throw new ArgumentNullException("workareaModel"); }
        if (errorDialog == null) { throw new ArgumentNullException("errorDialog"); }

        _workareaModel = workareaModel;
        _errorDialog = errorDialog;
    }

    public void SetIds(IEnumerable<IEntityCriteria> roles)
    {
        // The copy fixes the set at call time; a null sequence makes the List constructor throw
        // ArgumentNullException.
        _roles = new List<IEntityCriteria>(roles);
        Start();
    }

    public override void Pause()
    {
        foreach (IEntityCriteria role in _roles)
        {
            // The try sits inside the loop, so one failed drop does not stop the rest.
            try
            {
                _workareaModel.DropTrigger(role);
            }
            catch (Exception e)
            {
                _errorDialog.LogError(e);
            }
        }

        Stop();
    }

    public IEnumerable<string> GetIdNames()
    {
        return _roles.Select(i => i.Title);
    }
}
