/*
 * Prepares a priority change for one replica set member. SetSortKey stores the member and its
 * owning server, publishes the member's key and current priority, and proposes a new priority one
 * above the highest on that server before starting. Pause clones the member's mapping with that
 * priority, passes the original entry and the clone to the session's DropProcedure, then stops. An
 * exception is logged instead of thrown, and Stop is then skipped.
 */
using System;
using System.Globalization;

internal class ReplicaSetCloneAction : ObservableModelBase, ISortMetadata, IGroupedItems
{
    private readonly ColorBrush _name;
    private readonly ColorBrush _currentPriority;
    private readonly ColorBrush _newPriority;
    private readonly IDatabaseSession2 _workareaModel;
    private readonly ILogger _errorDialog;

    private IMappingEntry _replicaSet;
    private IServer _server;
    private double _priority;

    public ReplicaSetCloneAction(IDatabaseSession2 workareaModel, ILogger errorDialog)
    {
        if (workareaModel == null) { throw new ArgumentNullException("workareaModel"); }
        if (errorDialog == null) { throw new ArgumentNullException("errorDialog"); }

        _workareaModel = workareaModel;
        _errorDialog = errorDialog;

        _name = new ColorBrush();
        _currentPriority = new ColorBrush();
        _newPriority = new ColorBrush();
    }

    public void SetSortKey(IMappingEntry replicaSet)
    {
        if (replicaSet == null) { throw new ArgumentNullException("replicaSet"); }

        _replicaSet = replicaSet;
        _server = replicaSet.Owner();

        GetSortKeys().SetValue(replicaSet.GetKey());
        GetSortOrder().SetValue(replicaSet.Mapping().GetPriority().ToString(CultureInfo.InvariantCulture));

        // The new priority is the highest priority across the server's Collections plus one.
        // Because the search starts at zero, negative priorities never win. Example: priorities 1,
        // 2 and 0.5 give a maximum of 2, so 3 is proposed.
        _priority = 0d;
        foreach (IMappingEntry member in _server.Collections)
        {
            if (member.Mapping().GetPriority() > _priority)
            {
                _priority = member.Mapping().GetPriority();
            }
        }
        _priority++;

        GetSortMode().SetValue(_priority.ToString(CultureInfo.InvariantCulture));

        Start();
    }

    public override void Pause()
    {
        try
        {
            // The cast requires the clone to be a ReplicaSetMember; any other type throws
            // InvalidCastException, which the catch logs.
            var member = (ReplicaSetMember)_replicaSet.Mapping().Clone();
            member.SetPriority(_priority);
            _workareaModel.DropProcedure(_replicaSet, member);
            Stop();
        }
        catch (Exception e)
        {
            _errorDialog.LogError(e);
        }
    }

    public ColorBrush GetSortKeys() { return _name; }

    public ColorBrush GetSortOrder() { return _currentPriority; }

    public ColorBrush GetSortMode() { return _newPriority; }
}
