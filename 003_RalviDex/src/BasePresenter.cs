/*
 * Serves as the base for presenters that pair a model with a view. The constructor rejects null
 * for either, stores them as First and Second, subscribes to the model's Progress and Finished
 * events, and binds Handle and Worker to the view's OK and cancel bindings. Each Progress event
 * has the subclass refresh the view through OnModelChanged, and shows the view modally while the
 * model is active. Finished runs OnViewReset, detaches both model handlers and cancels the dialog.
 */
using System;
using MongoDB.Bson;
using MongoDB.Driver;

public abstract class BasePresenter<T, U> : IPairSource<T, U>
    where T : class, IGroupedItems
    where U : class, INode
{
    readonly T model;
    readonly U view;

    protected abstract void OnModelChanged();

    protected BasePresenter(T model, U view)
    {
        if (model == null) throw new ArgumentNullException("model");
        if (view == null) throw new ArgumentNullException("view");

        this.model = model;
        this.view = view;

        this.model.Progress += OnModelProgress;
        this.model.Finished += OnModelFinished;

        ControlBinder.BindView(this.First.Handle, this.Second.GetOkButtonBinding());
        ControlBinder.BindView(this.First.Worker, this.Second.GetCancelButtonBinding());
    }

    protected virtual void OnViewReset()
    {
    }

    /// <summary>
    /// Subclasses detach their own handlers in OnViewReset; once this method returns, no further
    /// Progress or Finished events from this model reach the presenter.
    /// </summary>
    private void OnModelFinished()
    {
        this.OnViewReset();

        this.model.Progress -= OnModelProgress;
        this.model.Finished -= OnModelFinished;

        this.view.CancelDialog();
    }

    private void OnModelProgress()
    {
        this.OnModelChanged();
        if (this.model.IsActive)
        {
            this.view.ShowModal();
        }
    }

    public T First
    {
        get { return this.model; }
    }

    public U Second
    {
        get { return this.view; }
    }
}
