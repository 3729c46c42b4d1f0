/*
 * Edits one member of a server's replica list, either adding a new member or changing an existing
 * one. Route prepares add mode for a server with a default host and port. Hook prepares edit mode
 * by loading an existing member's host, port, priority and arbiter flag, and one of the two must
 * run before Execute. Execute builds a ReplicaMember from the four editable values and hands it to
 * the workspace as an update or an addition, logging any exception instead of throwing. Only a
 * non-empty host enables the primary command.
 */
using System;
using System.Collections.Generic;
internal class ReplicaMemberViewModel : CommandBase, IMessageRoute, IRequestPipeline
{
    #region 构造函数

    /// <summary>
    /// 创建一个副本集成员视图模型的新实例。
    /// </summary>
    /// <param name="workareaModel">工作区模型。</param>
    /// <param name="dbExplorerTreeModel">数据库资源管理器树模型。</param>
    /// <param name="errorDialog">错误对话框。</param>
    /// <exception cref="ArgumentNullException"><paramref name="workareaModel"/> 为 <c>null</c> 或 <paramref name="dbExplorerTreeModel"/> 为 <c>null</c> 或 <paramref name="errorDialog"/> 为 <c>null</c>。</exception>
    public ReplicaMemberViewModel(IWorkspace workareaModel, IItemList dbExplorerTreeModel, IErrorLogger errorDialog)
    {
        if (workareaModel == null)
            throw new ArgumentNullException("workareaModel");
        if (dbExplorerTreeModel == null)
            throw new ArgumentNullException("dbExplorerTreeModel");
        if (errorDialog == null)
            throw new ArgumentNullException("errorDialog");

        this.workareaModel = workareaModel;
        this.dbExplorerTreeModel = dbExplorerTreeModel;
        this.errorDialog = errorDialog;
        // Only payload and envelope get change handlers; packet starts at 1, and neither packet
        // nor chunk affects UpdateState.
        payload = new StringValue();
        Payload().AddChanging(OnPayloadChanged);
        envelope = new IntSetting();
        Envelope().AddChanging(OnEnvelopeChanged);
        packet = new DoubleHolder(1);
        chunk = new BooleanValue();
    }

    #endregion

    #region 公共方法

    /// <summary>
    /// 设置服务器实例。
    /// </summary>
    /// <param name="server">服务器实例。</param>
    public void Route(IServer server)
    {
        if (server == null)
            throw new ArgumentNullException("server");

        this.server = server;
        // Add mode resets host and port to "localhost" and 27017; packet and chunk keep whatever
        // values they already hold.
        this.Payload().SetCurrent("localhost");
        this.Envelope().SetCurrent(27017);
        this.isEditing = false;
        this.Refresh2();
    }

    /// <summary>
    /// 设置复制集实例。
    /// </summary>
    /// <param name="replicaSet">复制集实例。</param>
    public void Hook(IEntityNode replicaSet)
    {
        if (replicaSet == null)
            throw new ArgumentNullException("replicaSet");

        // Edit mode keeps the member reference so Execute can reuse its Id and update that member
        // in place.
        this.member = replicaSet;
        this.server = replicaSet.GetServer();
        this.Payload().SetCurrent(replicaSet.GetMember().Host());
        this.Envelope().SetCurrent(replicaSet.GetMember().Port());
        this.Packet().SetCurrent(replicaSet.GetMember().Priority());
        this.Chunk().SetCurrent(replicaSet.GetMember().IsArbiter());
        this.isEditing = true;
        this.Refresh2();
    }

    /// <summary>
    /// 添加或更新复制集成员。
    /// </summary>
    public override void Execute()
    {
        try
        {
            // The host is recorded in recent hosts first, so it is kept even if building or saving
            // the member throws below.
            this.workareaModel.GetOptions().AddRecentHost(this.Payload().Current());

            ReplicaMember replicaSetInformation = new ReplicaMember(this.Payload().Current(), this.Envelope().Current());
            // Edit mode keeps the existing member Id; add mode takes one past the highest Id on
            // the server.
            replicaSetInformation.SetId(this.isEditing
                ? this.member.GetMember().Id()
                : this.NextMemberId());
            replicaSetInformation.SetPriority(this.Packet().Current());
            replicaSetInformation.SetIsArbiter(this.Chunk().Current());

            if (this.isEditing)
            {
                this.workareaModel.UpdateUser(this.member, replicaSetInformation);
            }
            else
            {
                // Only a newly added node is locked in the tree; an update leaves the tree
                // untouched here.
                IEntityNode replicaSet = this.workareaModel.AddUser(this.server, replicaSetInformation);
                this.dbExplorerTreeModel.SetLocked(replicaSet, true);
            }

            // Refreshed is reached only when nothing threw; on failure the error is logged and
            // Refreshed is skipped.
            base.Refreshed();
        }
        catch (Exception error)
        {
            this.errorDialog.LogException(error);
        }
    }

    private void UpdateState()
    {
        // Only the host is checked; the port is not validated here.
        this.PrimaryCommand().SetChecked(!this.Payload().IsEmpty());
    }

    private int NextMemberId()
    {
        // Starting at -1 makes a server without members yield 0; with member Ids 0, 2 and 5 the
        // result is 6, and gaps are not reused.
        int serverPriority = -1;

        foreach (IEntityNode item in this.server.Collections)
        {
            if (serverPriority < item.GetMember().Id())
                serverPriority = item.GetMember().Id();
        }

        return serverPriority + 1;
    }

    /// <summary>
    /// 获取是否在编辑现有成员。
    /// </summary>
    /// <returns>编辑现有成员时为 <c>true</c>，否则为 <c>false</c>。</returns>
    public bool IsRunning()
    {
        return this.isEditing;
    }

    /// <summary>
    /// 获取数据库名称集合。
    /// </summary>
    public IEnumerable<string> Triggers()
    {
        // The same recent hosts list that Execute adds to.
        return this.workareaModel.GetOptions().GetRecentHosts();
    }

    #endregion

    #region 公有属性

    /// <summary>
    /// 获取主机名称。
    /// </summary>
    public StringValue Payload()
    {
        return this.payload;
    }

    /// <summary>
    /// 设置主机名称。
    /// </summary>
    private void SetPayload(StringValue newprop)
    {
        this.payload = newprop;
    }

    /// <summary>
    /// 获取端口。
    /// </summary>
    public IntSetting Envelope()
    {
        return this.envelope;
    }

    /// <summary>
    /// 设置端口。
    /// </summary>
    private void SetEnvelope(IntSetting newprop)
    {
        this.envelope = newprop;
    }

    /// <summary>
    /// 获取优先级。
    /// </summary>
    public DoubleHolder Packet()
    {
        return this.packet;
    }

    /// <summary>
    /// 设置优先级。
    /// </summary>
    private void SetPacket(DoubleHolder newprop)
    {
        this.packet = newprop;
    }

    /// <summary>
    /// 获取是否为仲裁者。
    /// </summary>
    public BooleanValue Chunk()
    {
        return this.chunk;
    }

    /// <summary>
    /// 设置是否为仲裁者。
    /// </summary>
    private void SetChunk(BooleanValue newprop)
    {
        this.chunk = newprop;
    }

    #endregion

    private void OnPayloadChanged(string value)
    {
        this.UpdateState();
    }

    private void OnEnvelopeChanged(int value)
    {
        this.UpdateState();
    }

    private StringValue payload;
    private IntSetting envelope;
    private DoubleHolder packet;
    private BooleanValue chunk;

    private readonly IWorkspace workareaModel;
    private readonly IItemList dbExplorerTreeModel;
    private readonly IErrorLogger errorDialog;
    private IServer server;
    private IEntityNode member;
    private bool isEditing;
}
