/*
 * Wires GetFirst and GetSecond together in both directions while the controller is attached.
 * Events raised by GetFirst become setter calls on GetSecond, and events raised by GetSecond
 * become calls on GetFirst. The constructor subscribes handlers on both sides, binds GetFirst's
 * commands and value holders to GetSecond's fields and controls, and copies the tab width into
 * GetSecond's limit. DetachHandlers reverses all of it and copies a count back, so each
 * subscription or binding added in the constructor needs a matching line there.
 */
#nullable disable

using DevExpress.XtraBars;
using DevExpress.XtraTreeList.Nodes;

internal abstract class ControllerBase<T0, T1> : ViewPresenterBase<T0, T1>, IModelBinding<T0, T1>, IPresenterBinding<T0, T1>, IBindingSource<T0, T1>
    where T0 : class, IPageEditor
    where T1 : class, IFormView
{
    protected ControllerBase(T0 pageEditor, T1 databaseViewer, ViewContext goToCollectionEventPoster)
        : base(pageEditor, databaseViewer, goToCollectionEventPoster)
    {
        // Handlers are passed as method groups so DetachHandlers can remove them with the same
        // methods, and all fourteen added here are removed there.
        GetFirst().AddOperationStarted(HandleOperationStarted);
        GetFirst().AddCompleted(HandleCompleted);
        GetFirst().AddErrorRaised(HandleErrorRaised);
        GetFirst().AddResultFound(HandleResultFound);
        GetFirst().AddProgressChanged(HandleProgressChanged);
        GetFirst().AddContentChanged(HandleContentChanged);
        GetFirst().AddItemAdded(HandleItemAdded);
        GetFirst().AddItemDeleted(HandleItemDeleted);
        GetFirst().AddIndexChanged(HandleIndexChanged);
        GetFirst().AddEndMarkerAdded(HandleEndMarkerAdded);
        GetFirst().AddEntryAdded(HandleEntryAdded);
        GetFirst().AddEntryRemoved(HandleEntryRemoved);
        GetFirst().AddItemRenamed(HandleItemRenamed);
        GetFirst().AddCleared(HandleCleared);
        // Commands pair with fields by call, not by field order: RevertCommand takes the
        // thirteenth field, AddEntryCommand the eleventh and RemoveEntryCommand the twelfth.
        // DetachHandlers deactivates each of the thirteen.
        BindingExtensions22.BindOptions(GetFirst().SaveCommand(), GetSecond().GetFirstField());
        BindingExtensions22.BindOptions(GetFirst().ReplaceCommand(), GetSecond().GetSecondField());
        BindingExtensions22.BindOptions(GetFirst().FindAtCaretCommand(), GetSecond().GetThirdField());
        BindingExtensions22.BindOptions(GetFirst().StopCommand(), GetSecond().GetFourthField());
        BindingExtensions22.BindOptions(GetFirst().FindPreviousCommand(), GetSecond().GetFifthField());
        BindingExtensions22.BindOptions(GetFirst().ReloadCommand(), GetSecond().GetSixthField());
        BindingExtensions22.BindOptions(GetFirst().SaveFileCommand(), GetSecond().GetSeventhField());
        BindingExtensions22.BindOptions(GetFirst().SaveAsCommand(), GetSecond().GetEighthField());
        BindingExtensions22.BindOptions(GetFirst().NewItemCommand3(), GetSecond().GetNinthField());
        BindingExtensions22.BindOptions(GetFirst().DeleteCommand(), GetSecond().GetTenthField());
        BindingExtensions22.BindOptions(GetFirst().RevertCommand(), GetSecond().GetThirteenthField());
        BindingExtensions22.BindOptions(GetFirst().AddEntryCommand(), GetSecond().GetEleventhField());
        BindingExtensions22.BindOptions(GetFirst().RemoveEntryCommand(), GetSecond().GetTwelfthField());
        // The value holders use BindEditor against labels, buttons and the timer, and
        // DetachHandlers deactivates all five of them.
        BindingExtensions3.BindEditor(GetFirst().InputPath(), GetSecond().GetFirstLabel());
        BindingExtensions3.BindEditor(GetFirst().WriteOutput(), GetSecond().GetFirstButton());
        BindingExtensions3.BindEditor(GetFirst().StatusField(), GetSecond().GetSecondLabel());
        BindingExtensions3.BindEditor(GetFirst().LockedFlag(), GetSecond().GetSecondButton());
        BindingExtensions3.BindEditor(GetFirst().MessageField(), GetSecond().GetTimer());
        // These events feed back into GetFirst: load sets the current text, count sets the
        // selected index, submit and range pass search and caret ranges, update removes an item
        // and reset opens an entry.
        GetSecond().AddLoadHandler(HandleViewLoad);
        GetSecond().AddCountHandler(HandleViewCountChanged);
        GetSecond().AddSubmitHandler(HandleViewSubmit);
        GetSecond().AddRangeHandler(HandleViewRangeChanged);
        GetSecond().AddUpdateHandler(HandleViewUpdate);
        GetSecond().AddResetHandler(HandleViewReset);
        // The tab width goes into the limit only here. DetachHandlers stores GetSecond's count as
        // the new tab width, so the value makes a round trip through GetSecond.
        GetSecond().SetLimit(GetFirst().TabWidth());
    }

    private void HandleEndMarkerAdded(int depth)
    {
        GetSecond().SetDepth(depth);
    }

    /// <summary>
    /// This is the same call OnInitialize makes, so after a clear GetSecond gets the display name
    /// and max items just as it does at start-up.
    /// </summary>
    private void HandleCleared()
    {
        GetSecond().SetOffset(GetFirst().DisplayName(), GetFirst().MaxItems());
    }

    private void HandleEntryAdded(int index, string name, string value)
    {
        GetSecond().SetCell(index, name, value);
    }

    private void HandleEntryRemoved(int index)
    {
        GetSecond().SetIndex(index);
    }

    private void HandleViewRangeChanged(int line, int start, int end)
    {
        GetFirst().SetCaretRange(line, start, end);
    }

    private void HandleViewSubmit(string text, int line, int start, int end)
    {
        GetFirst().SetSearchRange(text, line, start, end);
    }

    private void HandleViewUpdate(int index)
    {
        GetFirst().RemoveItem(index);
    }

    private void HandleItemDeleted(int index)
    {
        GetSecond().SetHeight(index);
    }

    private void HandleContentChanged()
    {
        GetSecond().SetStatus(GetFirst().CurrentText());
    }

    private void HandleItemRenamed(int index, string name, bool flag)
    {
        GetSecond().SetRow(index, name, flag);
    }

    /// <summary>
    /// The one-argument SelectedIndex call passes GetSecond's index in, and HandleIndexChanged
    /// reads it back with the no-argument form to set the width.
    /// </summary>
    private void HandleViewCountChanged(int index)
    {
        GetFirst().SelectedIndex(index);
    }

    /// <summary>
    /// HandleContentChanged reads this text back through CurrentText() to set GetSecond's status.
    /// </summary>
    private void HandleViewLoad(string text)
    {
        GetFirst().CurrentText(text);
    }

    private void HandleViewReset(int index)
    {
        GetFirst().OpenEntry(index);
    }

    private void HandleIndexChanged()
    {
        GetSecond().SetWidth(GetFirst().SelectedIndex());
    }

    private void HandleItemAdded(int index, string name, string value, bool flag)
    {
        GetSecond().SetColumn(index, name, value, flag);
    }

    private void HandleResultFound(string message)
    {
        GetSecond().SetMessage(message);
    }

    private void HandleProgressChanged(string name, int count)
    {
        GetSecond().SetItem(name, count);
    }

    private void HandleErrorRaised(string message)
    {
        GetSecond().SetHint(message);
    }

    protected override void OnInitialize()
    {
        GetSecond().SetOffset(GetFirst().DisplayName(), GetFirst().MaxItems());
    }

    /// <summary>
    /// Removal order differs from the constructor, but all fourteen GetFirst handlers and all six
    /// GetSecond handlers are removed. The tab width is read from GetSecond last, after its
    /// handlers are gone.
    /// </summary>
    protected override void DetachHandlers()
    {
        GetFirst().RemoveOperationStarted(HandleOperationStarted);
        GetFirst().RemoveCompleted(HandleCompleted);
        GetFirst().RemoveErrorRaised(HandleErrorRaised);
        GetFirst().RemoveResultFound(HandleResultFound);
        GetFirst().RemoveProgressChanged(HandleProgressChanged);
        GetFirst().RemoveContentChanged(HandleContentChanged);
        GetFirst().RemoveItemAdded(HandleItemAdded);
        GetFirst().RemoveItemDeleted(HandleItemDeleted);
        GetFirst().RemoveIndexChanged(HandleIndexChanged);
        GetFirst().RemoveEndMarkerAdded(HandleEndMarkerAdded);
        GetFirst().RemoveEntryAdded(HandleEntryAdded);
        GetFirst().RemoveEntryRemoved(HandleEntryRemoved);
        GetFirst().RemoveItemRenamed(HandleItemRenamed);
        GetFirst().RemoveCleared(HandleCleared);
        GetFirst().SaveCommand().Deactivate();
        GetFirst().ReplaceCommand().Deactivate();
        GetFirst().FindAtCaretCommand().Deactivate();
        GetFirst().StopCommand().Deactivate();
        GetFirst().FindPreviousCommand().Deactivate();
        GetFirst().ReloadCommand().Deactivate();
        GetFirst().SaveFileCommand().Deactivate();
        GetFirst().SaveAsCommand().Deactivate();
        GetFirst().NewItemCommand3().Deactivate();
        GetFirst().DeleteCommand().Deactivate();
        GetFirst().RevertCommand().Deactivate();
        GetFirst().AddEntryCommand().Deactivate();
        GetFirst().RemoveEntryCommand().Deactivate();
        GetFirst().InputPath().Deactivate();
        GetFirst().WriteOutput().Deactivate();
        GetFirst().StatusField().Deactivate();
        GetFirst().LockedFlag().Deactivate();
        GetFirst().MessageField().Deactivate();
        GetSecond().RemoveLoadHandler(HandleViewLoad);
        GetSecond().RemoveSubmitHandler(HandleViewSubmit);
        GetSecond().RemoveRangeHandler(HandleViewRangeChanged);
        GetSecond().RemoveCountHandler(HandleViewCountChanged);
        GetSecond().RemoveUpdateHandler(HandleViewUpdate);
        GetSecond().RemoveResetHandler(HandleViewReset);
        GetFirst().TabWidth(GetSecond().GetCount());
    }

    private void HandleOperationStarted(string path)
    {
        GetSecond().SetTitle2(path);
    }

    /// <summary>
    /// The interval is set from Elapsed before Start, so the start uses the value just read.
    /// </summary>
    private void HandleCompleted()
    {
        GetSecond().SetInterval(GetFirst().Elapsed());
        GetSecond().Start();
    }
}
