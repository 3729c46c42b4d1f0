/*
 * Runs a command behind a guard, tells subscribers, then cleans up. Execute asks the subclass
 * whether it may run, fires the executed event with itself and then calls Finish; Text does the
 * same without the guard. Name changes and completion go through separate events.
 */
using System.Drawing;

internal abstract class ViewModelBase
    : IStyledControl
{
    protected abstract bool CanExecute();

    protected abstract void Finish();

    public abstract Color? HighlightColor();

    public abstract IPaintHandler Host();

    private event ConfirmHandler completed;

    public virtual void RaiseCompleted()
    {
        // The local copy keeps a concurrent unsubscribe from nulling the delegate between check
        // and call.
        ConfirmHandler handler = this.completed;
        if (handler != null)
            handler();
    }

    public bool Execute()
    {
        // A failed guard returns false with no event and no Finish call.
        if (!this.CanExecute())
            return false;
        this.RaiseExecuted();
        return true;
    }

    public void Text()
    {
        this.RaiseExecuted();
    }

    public virtual ConnectionDescriptor GetContext()
    {
        return null;
    }

    private void RaiseExecuted()
    {
        try
        {
            ModelChangedHandler handler = this.executed;
            if (handler == null)
                return;
            handler(this);
        }
        finally
        {
            // Finish runs even with no handler or a throwing handler.
            this.Finish();
        }
    }

	string name;

    public string Caption()
    {
        return this.name;
    }

    public void SetName(string value)
    {
        // Equal strings, two nulls included, raise nothing.
        if (this.name == value)
            return;
        this.name = value;
        ModelChangedHandler handler = this.nameChanged;
        if (handler == null)
            return;
        handler(this);
    }

    private event ModelChangedHandler executed, nameChanged;

    public void AddCompleted(ConfirmHandler handler)
    {
        this.completed += handler;
    }

    public void RemoveCompleted(ConfirmHandler handler)
    {
        this.completed -= handler;
    }

    public void AddExecuted(ModelChangedHandler handler)
    {
        this.executed += handler;
    }

    public void RemoveExecuted(ModelChangedHandler handler)
    {
        this.executed -= handler;
    }

    public void AddNameChanged(ModelChangedHandler handler)
    {
        this.nameChanged += handler;
    }

    public void RemoveNameChanged(ModelChangedHandler handler)
    {
        this.nameChanged -= handler;
    }
}
