/// <summary>
/// Connects a page collection view (T0, reached through GetFirst) to a timer (T1, reached through
/// GetSecond). The constructor subscribes four view events that start the timer, stop it, and
/// forward label and tag text, and it binds three view cursors to the timer's three time values. On
/// stop, the view's elapsed value is copied into the timer interval before Stop is called.
/// DetachHandlers unsubscribes using fresh delegate instances, which works because delegates
/// compare equal by target and method.
/// </summary>
class Presenter<T0, T1> : ViewPresenterBase<T0, T1>, IControllerHost<T0, T1>, IPresenterBinding<T0, T1>, IBindingSource<T0, T1>
    where T0 : class, IPageCollectionView where T1 : class, IPageTimer
{

    #region КОНСТРУКТОРЫ

    public Presenter(T0 view, T1 timer, ViewContext context) : base(view, timer, context)
    {
        GetFirst().AddFilter(new ReloadHandler2(OnStart));
        GetFirst().AddSorter(new ReadyHandler(OnStop));
        GetFirst().AddProjection(new TextHandler4(OnLabelChanged));
        GetFirst().AddIndex(new StringActionHandler(OnTagChanged));
        BindingExtensions22.BindOptions(GetFirst().GetFirstCursor(), GetSecond().GetFirstTime());
        BindingExtensions22.BindOptions(GetFirst().GetSecondCursor(), GetSecond().GetSecondTime());
        BindingExtensions22.BindOptions(GetFirst().GetThirdCursor(), GetSecond().GetThirdTime());
    }

    #endregion



    #region ВИРТУАЛЬНЫЕ МЕТОДЫ

    protected override void OnInitialize()
    {
    }

    /// <summary>
    ///     Отписывает обработчики от событий представления.
    /// </summary>
    protected override void DetachHandlers()
    {
        GetFirst().RemoveFilter(new ReloadHandler2(OnStart));
        GetFirst().RemoveSorter(new ReadyHandler(OnStop));
        GetFirst().RemoveProjection(new TextHandler4(OnLabelChanged));
        GetFirst().RemoveIndex(new StringActionHandler(OnTagChanged));
    }

    #endregion



    #region МЕТОДЫ ОБЪЕКТОВ ДЕЛЕГИРОВАНИЯ

    void OnTagChanged(string value)
    {
        GetSecond().SetTag(value);
    }

    void OnLabelChanged(string value)
    {
        GetSecond().SetLabel(value);
    }

    void OnStart()
    {
        GetSecond().Start();
    }

    void OnStop()
    {
        GetSecond().SetInterval(GetFirst().GetElapsed());
        GetSecond().Stop();
    }

    #endregion

}
