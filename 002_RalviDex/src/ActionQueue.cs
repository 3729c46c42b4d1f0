/*
 * Collects user editors and, when changes are applied, adds each one to the storage service,
 * logging any failure and moving on to the next. SetUsers must run before ApplyChanges or
 * GetUserNames, because the user list stays null until then.
 */
using System;
using System.Collections.Generic;
using System.Linq;

internal sealed class ActionQueue : StatefulBase, IUserNamesEditor, IPageActions
{
    private List<IUserEditor> _users;
    private readonly IStorageService _storage;
    private readonly IErrorLogger2 _errorLogger;

    public ActionQueue(IStorageService storage, IErrorLogger2 errorLogger)
    {
        if (storage == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399421037));
        }

        if (errorLogger == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399421018));
        }

        _storage = storage;
        _errorLogger = errorLogger;
    }

    public override void ApplyChanges()
    {
        // A failure for one user is shown through the error logger and stops neither the remaining
        // users nor the final CompleteLoad call.
        foreach (var user in _users)
        {
            try
            {
                _storage.AddChild(user);
            }
            catch (Exception ex)
            {
                _errorLogger.ShowError(ex);
            }
        }

        CompleteLoad();
    }

    protected override bool CanRefresh()
    {
        return true;
    }

    public void SetUsers(IEnumerable<IUserEditor> users)
    {
        _users = new List<IUserEditor>(users);
        NotifyIfReady();
    }

    public IEnumerable<string> GetUserNames()
    {
        // The list field is read now, so an enumerable obtained before a later SetUsers still
        // yields the old names.
        return _users.Select(user => user.GetName());
    }
}
