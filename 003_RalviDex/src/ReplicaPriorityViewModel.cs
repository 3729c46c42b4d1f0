/*
 * Raises one replica member's priority above every other member on its server. Connect records the
 * member, fills three display strings (title, current priority, proposed priority) and computes
 * the new priority. Execute applies that value to a clone of the member's data and sends it
 * through the workspace, logging any exception.
 */
using System;
using System.Globalization;
internal class ReplicaPriorityViewModel : CommandBase, IPrimerCoat, IRequestPipeline
{
    #region 构造函数

    /// <summary>
    /// 创建一个提升副本集成员优先级视图模型的新实例。
    /// </summary>
    /// <param name="workareaModel">工作区模型。</param>
    /// <param name="errorDialog">错误对话框。</param>
    /// <exception cref="ArgumentNullException"><paramref name="workareaModel"/> 为 <c>null</c> 或 <paramref name="errorDialog"/> 为 <c>null</c>。</exception>
    public ReplicaPriorityViewModel(IWorkspace workareaModel, IErrorLogger errorDialog)
    {
        if (workareaModel == null)
            throw new ArgumentNullException("workareaModel");
        if (errorDialog == null)
            throw new ArgumentNullException("errorDialog");

        this.workareaModel = workareaModel;
        this.errorDialog = errorDialog;
        primer = new StringValue();
        layer = new StringValue();
        coat = new StringValue();
    }

    #endregion

    #region 公共方法

    /// <summary>
    /// 设置复制集。
    /// </summary>
    /// <param name="replicaSet">复制集。</param>
    public void Connect(IEntityNode replicaSet)
    {
        if (replicaSet == null)
            throw new ArgumentNullException("replicaSet");

        this.member = replicaSet;
        this.server = replicaSet.GetServer();
        this.Primer().SetCurrent(replicaSet.Title);
        // InvariantCulture keeps '.' as the decimal separator, so 2.5 shows as "2.5" in any
        // locale.
        this.Layer().SetCurrent(replicaSet.GetMember().Priority().ToString(CultureInfo.InvariantCulture));
        // newPriority becomes the highest priority on the server, floored at 0, plus one;
        // priorities 1, 2.5 and 0 give 3.5, and members that all have priority 0 give 1.
        this.newPriority = 0;

        foreach (IEntityNode item in this.server.Collections)
        {
            if (item.GetMember().Priority() > this.newPriority)
                this.newPriority = item.GetMember().Priority();
        }

        this.newPriority++;
        this.Coat().SetCurrent(this.newPriority.ToString(CultureInfo.InvariantCulture));
        this.Refresh2();
    }

    /// <summary>
    /// 以新的优先级更新复制集成员。
    /// </summary>
    public override void Execute()
    {
        try
        {
            // A clone of the member's data receives the new priority; Execute uses the newPriority
            // field computed in Connect, not the text shown in Coat.
            ReplicaMember replicaSetInformation = (ReplicaMember)this.member.GetMember().Clone();
            replicaSetInformation.SetPriority(this.newPriority);
            this.workareaModel.UpdateUser(this.member, replicaSetInformation);
            // Refreshed runs only when the update did not throw; otherwise the error goes to the
            // logger.
            base.Refreshed();
        }
        catch (Exception error)
        {
            this.errorDialog.LogException(error);
        }
    }

    #endregion

    #region 公有属性

    /// <summary>
    /// 获取名称。
    /// </summary>
    public StringValue Primer()
    {
        return this.primer;
    }

    /// <summary>
    /// 获取当前优先级。
    /// </summary>
    public StringValue Layer()
    {
        return this.layer;
    }

    /// <summary>
    /// 获取新的优先级。
    /// </summary>
    public StringValue Coat()
    {
        return this.coat;
    }

    #endregion

    #region 私有属性

    private readonly StringValue primer;
    private readonly StringValue layer;
    private readonly StringValue coat;
    private readonly IWorkspace workareaModel;
    private readonly IErrorLogger errorDialog;
    private IEntityNode member;
    private IServer server;
    private double newPriority;

    #endregion 私有属性
}
