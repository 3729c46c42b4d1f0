using System;

/// <summary>
/// Base class for presenters. It owns the model-view pair, refreshes the view when the model raises
/// Refreshing, and detaches itself when it raises Refreshed.
/// </summary>
public abstract class PresenterBase<T, U> : IProvider<T, U> where T : class, IRequestPipeline where U : class, IAccessible
{
    private readonly T model;
    private readonly U view;

    protected abstract void UpdateView();
    /// <param name="model">Содержит класс&#160; <typeparamref name="T" />,
    /// который в свою очередь содержит данные  и методы для их обработки</param>
    /// <param name="view">Содержит класс&#160; <typeparamref name="U" />,
    /// который в свою очередь содержит данные и методы для работы с пользовательским интерфейсом</param>
    protected PresenterBase(T model, U view)
    {
        // Both checks run before any handler is attached, so a null argument never leaves a
        // half-subscribed model behind.
        if (model == null)
        {
            throw new ArgumentNullException("model");
        }
        if (view == null)
        {
            throw new ArgumentNullException("view");
        }
        this.model = model;
        this.view = view;
        this.model.AddRefreshing(this.OnRefreshing);
        this.model.AddRefreshed(this.OnRefreshed);
        BindingExtensions.BindTo(Subject().PrimaryCommand(), Provider().GetOkBinding());
        BindingExtensions.BindTo(Subject().SecondaryCommand(), Provider().GetCancelBinding());
    }

    protected virtual void OnReset()
    {
    }
    /// <summary>
    /// OnReset runs before the handlers are removed and the view is deactivated, so subclasses can
    /// still reach a live view. After this, refreshes of the model no longer reach this presenter.
    /// </summary>
    private void OnRefreshed()
    {
        OnReset();
        model.RemoveRefreshing(this.OnRefreshing);
        model.RemoveRefreshed(this.OnRefreshed);
        view.CancelForm();
    }
    private void OnRefreshing()
    {
        // The view is always updated, but it is activated only when CanExecute returns true.
        // Otherwise it keeps its current activation state.
        UpdateView();
        if (model.CanExecute())
        {
            view.ShowForm();
        }
    }

    /// <summary>Содержит данные и методы для их обработки</summary>
    public T Subject()
    {
        return model;
    }

    /// <summary>Содержит данные и методы для работы с пользовательским интерфейсом</summary>
    public U Provider()
    {
        return view;
    }
}
