/*
 * Edit model for adding or changing a replica set member, holding host, port, priority and an
 * arbiter flag in observable values. SetRelation starts an add for a server with a preset host and
 * port. SetRelationTarget starts an edit prefilled from an existing entry. Both set _isEdit, which
 * IsRelated reports and Pause branches on. Pause records the host as recent and builds a
 * ReplicaSetMember; it then either passes the existing entry and the new member to DropProcedure
 * or creates an entry through CreateProcedure and selects it in the tree.
 */
using System;
using System.Collections.Generic;

internal class ReplicaSetSaveAction : ObservableModelBase, IEntityRelationMetadata, IGroupedItems
{
    private readonly ColorBrush _host;
    private readonly IntValue _port;
    private readonly DoubleValue _priority;
    private readonly BoolSetting _arbiterOnly;
    private readonly IDatabaseSession2 _workareaModel;
    private readonly IItemCollection2 _dbExplorerTreeModel;
    private readonly ILogger _errorDialog;

    private IServer _server;
    private IMappingEntry _replicaSet;
    private bool _isEdit;

    public ReplicaSetSaveAction(IDatabaseSession2 workareaModel, IItemCollection2 dbExplorerTreeModel, ILogger errorDialog)
    {
        if (workareaModel == null) { throw new ArgumentNullException("workareaModel"); }
        if (dbExplorerTreeModel == null) { throw new ArgumentNullException("dbExplorerTreeModel"); }
        if (errorDialog == null) { throw new ArgumentNullException("errorDialog"); }

        _workareaModel = workareaModel;
        _dbExplorerTreeModel = dbExplorerTreeModel;
        _errorDialog = errorDialog;

        _host = new ColorBrush();
        // Host and port changes re-run updateState; priority and the arbiter flag have no
        // observer.
        _host.RegisterObserver((s) => { updateState(); });

        _port = new IntValue();
        _port.RegisterObserver((i) => { updateState(); });

        // Priority defaults to 1; SetRelation does not reset it or the arbiter flag, so a reused
        // instance keeps the last values.
        _priority = new DoubleValue(1d);
        _arbiterOnly = new BoolSetting();
    }

    public void SetRelation(IServer server)
    {
        if (server == null) { throw new ArgumentNullException("server"); }

        _server = server;

        GetRelationSet().SetValue("localhost");
        GetRelationList().SetValue(27017);

        // _replicaSet is not cleared here, so add mode depends on _isEdit being false.
        _isEdit = false;

        Start();
    }

    public void SetRelationTarget(IMappingEntry replicaSet)
    {
        if (replicaSet == null) { throw new ArgumentNullException("replicaSet"); }

        _replicaSet = replicaSet;
        _server = replicaSet.Owner();

        GetRelationSet().SetValue(replicaSet.Mapping().GetAddress());
        GetRelationList().SetValue(replicaSet.Mapping().GetPort());
        GetRelationMap().SetValue(replicaSet.Mapping().GetPriority());
        GetRelationKind().SetValue(replicaSet.Mapping().IsArbiterOnly());

        _isEdit = true;

        Start();
    }

    public override void Pause()
    {
        try
        {
            // The host is recorded before the member is built, so it stays in the recent list even
            // if a later step throws.
            _workareaModel.GetMetadataSet().AddRecentHost(GetRelationSet().GetValue());

            var member = new ReplicaSetMember(GetRelationSet().GetValue(), GetRelationList().GetValue());
            // An edit keeps the existing member id, while an add takes nextMemberId so that ids
            // stay unique within the server.
            member.SetMemberId(_isEdit ? _replicaSet.Mapping().GetMemberId() : nextMemberId());
            member.SetPriority(GetRelationMap().GetValue());
            member.SetArbiterOnly(GetRelationKind().GetValue());

            if (_isEdit)
            {
                _workareaModel.DropProcedure(_replicaSet, member);
            }
            else
            {
                IMappingEntry entry = _workareaModel.CreateProcedure(_server, member);
                _dbExplorerTreeModel.SetItemSelected(entry, true);
            }

            Stop();
        }
        catch (Exception e)
        {
            _errorDialog.LogError(e);
        }
    }

    /// <summary>
    /// Acceptance depends only on a non-empty host; the port value is never checked here.
    /// </summary>
    private void updateState()
    {
        Handle.SetIsOpen(!GetRelationSet().IsEmpty());
    }

    /// <summary>
    /// Returns one more than the largest member id in the server's Collections, or 0 when there are
    /// none, because the search starts at -1. Example: ids 0, 2 and 1 give 3.
    /// </summary>
    private int nextMemberId()
    {
        int id = -1;
        foreach (IMappingEntry member in _server.Collections)
        {
            if (id < member.Mapping().GetMemberId())
            {
                id = member.Mapping().GetMemberId();
            }
        }
        return id + 1;
    }

    public bool IsRelated()
    {
        return _isEdit;
    }

    /// <summary>
    /// Host suggestions come from the session's recent-host list, which Pause extends on each
    /// accept.
    /// </summary>
    public IEnumerable<string> GetRelatedNames()
    {
        return _workareaModel.GetMetadataSet().GetRecentHosts();
    }

    public ColorBrush GetRelationSet() { return _host; }

    public IntValue GetRelationList() { return _port; }

    public DoubleValue GetRelationMap() { return _priority; }

    public BoolSetting GetRelationKind() { return _arbiterOnly; }
}
