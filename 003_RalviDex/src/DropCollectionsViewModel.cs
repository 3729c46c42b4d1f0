/*
 * Drops a chosen set of collections through the workspace one by one, reporting each failure to
 * the error logger without stopping. Register copies the set and calls Refresh2, Names exposes
 * their titles, and Execute performs the removals and then calls Refreshed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
internal class DropCollectionsViewModel : CommandBase, IHandlerRegistry, IRequestPipeline
{
    #region 构造函数

    /// <summary>
    /// 创建一个删除集合视图模型的新实例。
    /// </summary>
    /// <param name="workareaModel">工作区模型。</param>
    /// <param name="errorDialog">错误对话框。</param>
    /// <exception cref="ArgumentNullException"><paramref name="workareaModel"/> 为 <c>null</c> 或 <paramref name="errorDialog"/> 为 <c>null</c>。</exception>
    public DropCollectionsViewModel(IWorkspace workareaModel, IErrorLogger errorDialog)
    {
        if (workareaModel == null)
            throw new ArgumentNullException("workareaModel");
        if (errorDialog == null)
            throw new ArgumentNullException("errorDialog");

        this.workareaModel = workareaModel;
        this.errorDialog = errorDialog;
    }

    #endregion

    #region 公共方法

    /// <summary>
    /// 设置集合集合。
    /// </summary>
    /// <param name="collections">集合集合。</param>
    /// <exception cref="ArgumentNullException"><paramref name="collections"/> 为 <c>null</c>。</exception>
    public void Register(IEnumerable<IDatabaseSource> collections)
    {
        // Copies into a new list, so later changes to the caller's sequence do not alter what
        // Execute removes; a null argument throws from the List constructor.
        this.collections = new List<IDatabaseSource>(collections);
        this.Refresh2();
    }

    /// <summary>
    /// 执行[删除集合]。
    /// </summary>
    public override void Execute()
    {
        foreach (IDatabaseSource collection in this.collections)
        {
            // Each removal has its own try, so one failure is logged and the remaining collections
            // are still attempted; Refreshed runs even if every removal failed.
            try{
                this.workareaModel.RemoveSequence(collection);
            }
            catch (Exception error){
                this.errorDialog.LogException(error);
           }
        }

        base.Refreshed();
    }

    /// <summary>
    /// 获取集合名称集合。
    /// </summary>
    public IEnumerable<string> Names()
    {
        // Deferred projection over the list held at call time; Register must have run first.
        return this.collections.Select(item => item.Title);
    }

    #endregion

    private readonly IWorkspace workareaModel;
    private readonly IErrorLogger errorDialog;
    private List<IDatabaseSource> collections;
}
