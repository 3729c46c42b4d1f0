/*
 * Wires an index view to a cursor. BindItem binds the view's flags and load command to the
 * cursor's state, mode and count, and passes the view's result sink and cursor info to the
 * injected command handler. It then subscribes cursor moves to the view's Refreshed and Completed
 * events.
 */
using System;

internal sealed class ItemBinder : IPageSaver
{
    private readonly ICommandHandler commandHandler;

    public ItemBinder(ICommandHandler handler)
    {
        // Rejecting null here lets BindItem call the handler without checking it.
        if (handler == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399424667));
        }
        commandHandler = handler;
    }

    public void BindItem(IIndexView view, ICursorControl cursor)
    {
        // The holder keeps the cursor reachable from the Completed handler after BindItem returns.
        ItemBinder.CallbackTarget callback = new ItemBinder.CallbackTarget();
        callback.Target = cursor;
        BindingExtensions3.BindEditor(view.PrimaryFlag(), callback.Target.GetCursorState());
        BindingExtensions3.BindEditor(view.SecondaryFlag(), callback.Target.GetCursorMode());
        BindingExtensions22.BindOptions(view.LoadCommand(), callback.Target.GetCursorCount());
        commandHandler.Execute(view.ResultSink(), callback.Target.GetCursorInfo());
        view.Refreshed += new Completed(callback.Target.MoveFirst);
        view.Completed += new ExpressionFlagHandler(callback.HandleResult);
    }

    private sealed class CallbackTarget
    {
        public ICursorControl Target;

        /// <summary>
        /// If moveNext is true, the cursor advances and the key is ignored. Otherwise the cursor
        /// seeks to the key.
        /// </summary>
        internal void HandleResult(string key, bool moveNext)
        {
            if (moveNext)
            {
                Target.MoveNext();
                return;
            }
            Target.SeekKey(key);
        }
    }
}
