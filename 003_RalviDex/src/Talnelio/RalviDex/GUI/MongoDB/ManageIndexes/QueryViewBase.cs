/*
 * Generic base that keeps a script-editing model and its window view in step. The constructor
 * subscribes to twelve model events and six view callbacks, binds eleven model commands to view
 * actions, and pushes the editor font size to the view. Most model events forward one value to a
 * view method, and each view callback sets one model property or calls one model method.
 * OnReverting detaches those same eighteen handlers and writes the view's font size back into the
 * model. Subclasses add their own wiring in their constructors and extend OnReverting.
 */
using System;
using System.Collections.Generic;
using System.Linq;


namespace Talnelio.RalviDex.GUI.MongoDB.ManageIndexes
{
    internal abstract class QueryViewBase<T, U> : WindowPresenterBase<T, U>, ICloseablePresenter<T, U>, IPairedSource<T, U>, IQueryViewPresenter<T, U> where T : class, IFormSettings where U : class, IRecordSet
    {
        protected QueryViewBase(T subject, U provider, IBinder2 binder) : base(subject, provider, binder)
        {
            // Attached with +=. OnReverting removes them with -= on new delegates for the same
            // methods, which .NET event removal matches by target and method.
            base.Subject().ExecutionStarted += new ExecutionStartedHandler(this.OnExecutionStarted);
            base.Subject().ExecutionFinished += new ExecutionFinishedHandler(this.OnExecutionFinished);
            base.Subject().StatusChanged += new ScriptStatusChangedHandler(this.OnStatusChanged);
            base.Subject().MessageRaised += new MessageRaisedHandler(this.OnMessageRaised);
            base.Subject().TextChanged += new QueryTextChangedHandler(this.OnTextChanged);
            base.Subject().FavoriteAdded += new FavoriteAddedHandler(this.OnFavoriteAdded);
            base.Subject().ScriptRemoved += new ScriptRemovedHandler(this.OnScriptRemoved);
            base.Subject().SelectionChanged += new ScriptSelectionChangedHandler(this.OnSelectionChanged);
            base.Subject().FavoriteLoaded += new FavoriteLoadedHandler(this.OnFavoriteLoaded);
            base.Subject().FavoriteDeleted += new FavoriteDeletedHandler(this.OnFavoriteDeleted);
            base.Subject().FavoriteStateChanged += new FavoriteStateChangedHandler(this.OnFavoriteStateChanged);
            base.Subject().ContentChanged += new ContentChangedHandler2(this.OnContentChanged);
            BindingExtensions.BindTo(base.Subject().ExecuteCommand, base.Provider().Items());
            BindingExtensions.BindTo(base.Subject().ExecuteSelectionCommand, base.Provider().Keys());
            BindingExtensions.BindTo(base.Subject().ExecuteStatementCommand, base.Provider().Values());
            BindingExtensions.BindTo(base.Subject().StopCommand, base.Provider().Filters());
            BindingExtensions.BindTo(base.Subject().OpenCommand, base.Provider().Sorts());
            BindingExtensions.BindTo(base.Subject().SaveCommand, base.Provider().Projections());
            BindingExtensions.BindTo(base.Subject().NewCommand, base.Provider().Indexes());
            BindingExtensions.BindTo(base.Subject().RemoveCommand, base.Provider().Options());
            BindingExtensions.BindTo(base.Subject().ResetCommand, base.Provider().Transactions());
            BindingExtensions.BindTo(base.Subject().AddFavoriteCommand, base.Provider().Sessions());
            BindingExtensions.BindTo(base.Subject().RemoveFavoriteCommand, base.Provider().Cursors());
            // View-to-model callbacks; each one writes a single value or makes a single call on
            // the model.
            base.Provider().AddChanged(new ScriptTextChangedHandler(this.OnScriptTextChanged));
            base.Provider().AddLoaded(new SelectedIndexChangedHandler(this.OnSelectedIndexChanged));
            base.Provider().AddFailed(new SelectedTextChangedHandler(this.OnSelectedTextChanged));
            base.Provider().AddClosed(new SelectedLineChangedHandler(this.OnSelectedLineChanged));
            base.Provider().AddSaved(new ScriptClosedHandler(this.OnScriptClosed));
            base.Provider().AddRefreshed(new FavoriteOpenedHandler(this.OnFavoriteOpened));
            // Font size goes from model to view here, and from view back to model in OnReverting,
            // so a size changed in the view is kept in the model.
            base.Provider().SetLength(base.Subject().EditorFontSize);
        }

        private void OnContentChanged()
        {
            // Title and caret position are sent together; OnApplying makes the same call.
            base.Provider().Assign(base.Subject().Title, base.Subject().CaretPosition);
        }
        
        private void OnFavoriteLoaded(int index, string name, string text)
        {
            // The favorite's index, name and text from the model replace the view entry at that
            // index.
            base.Provider().Replace(index, name, text);
        }
        
        private void OnFavoriteDeleted(int index)
        {
            base.Provider().Retire(index);
        }
        
        private void OnSelectedLineChanged(int line)
        {
            base.Subject().SetSelectedLine(line);
        }
        
        private void OnSelectedTextChanged(string text)
        {
            base.Subject().SetSelectedText(text);
        }
        
        private void OnScriptClosed(int index)
        {
            // Closing a script in the view only asks the model to remove it. The view entry itself
            // is deleted in OnScriptRemoved, when the model raises ScriptRemoved.
            base.Subject().RemoveScript(index);
        }
        
        private void OnScriptRemoved(int index)
        {
            base.Provider().Delete(index);
        }
       
        private void OnTextChanged()
        {
            // The model's current script text is passed to the view's Remove method.
            base.Provider().Remove(base.Subject().ScriptText);
        }
        
        private void OnFavoriteStateChanged(int index, string name, bool state)
        {
            base.Provider().Update(index, name, state);
        }
        
        private void OnSelectedIndexChanged(int index)
        {
            // If the model raises SelectionChanged after this assignment, the index returns to the
            // view through OnSelectionChanged.
            base.Subject().SelectedIndex = index;
        }
        
        private void OnScriptTextChanged(string text)
        {
            // If the model raises TextChanged after this assignment, the text returns to the view
            // through OnTextChanged.
            base.Subject().ScriptText = text;
        }
        
        private void OnFavoriteOpened(int index)
        {
            base.Subject().OpenFavorite(index);
        }
        
        private void OnSelectionChanged()
        {
            // The model's SelectedIndex goes to the view's Skip.
            base.Provider().Skip(base.Subject().SelectedIndex);
        }
        
        private void OnFavoriteAdded(int index, string name, string text, bool state)
        {
            base.Provider().AddEntry(index, name, text, state);
        }
        
        private void OnMessageRaised(string message)
        {
            // Messages go to Export, while status text goes to Import in OnStatusChanged.
            base.Provider().Export(message);
        }
        
        private void OnStatusChanged(string status)
        {
            base.Provider().Import(status);
        }
        
        /// <summary>
        /// Refreshes title and caret when the window is applied, the same as OnContentChanged.
        /// </summary>
        protected override void OnApplying()
        {
            base.Provider().Assign(base.Subject().Title, base.Subject().CaretPosition);
        }
        
        /// <summary>
        /// Detaches all twelve model events and six view callbacks that the constructor attached;
        /// the view callbacks are removed in a different order than they were added.
        /// </summary>
        protected override void OnReverting()
        {
            base.Subject().ExecutionStarted -= new ExecutionStartedHandler(this.OnExecutionStarted);
            base.Subject().ExecutionFinished -= new ExecutionFinishedHandler(this.OnExecutionFinished);
            base.Subject().StatusChanged -= new ScriptStatusChangedHandler(this.OnStatusChanged);
            base.Subject().MessageRaised -= new MessageRaisedHandler(this.OnMessageRaised);
            base.Subject().TextChanged -= new QueryTextChangedHandler(this.OnTextChanged);
            base.Subject().FavoriteAdded -= new FavoriteAddedHandler(this.OnFavoriteAdded);
            base.Subject().ScriptRemoved -= new ScriptRemovedHandler(this.OnScriptRemoved);
            base.Subject().SelectionChanged -= new ScriptSelectionChangedHandler(this.OnSelectionChanged);
            base.Subject().FavoriteLoaded -= new FavoriteLoadedHandler(this.OnFavoriteLoaded);
            base.Subject().FavoriteDeleted -= new FavoriteDeletedHandler(this.OnFavoriteDeleted);
            base.Subject().FavoriteStateChanged -= new FavoriteStateChangedHandler(this.OnFavoriteStateChanged);
            base.Subject().ContentChanged -= new ContentChangedHandler2(this.OnContentChanged);
            base.Provider().RemoveChanged(new ScriptTextChangedHandler(this.OnScriptTextChanged));
            base.Provider().RemoveFailed(new SelectedTextChangedHandler(this.OnSelectedTextChanged));
            base.Provider().RemoveClosed(new SelectedLineChangedHandler(this.OnSelectedLineChanged));
            base.Provider().RemoveLoaded(new SelectedIndexChangedHandler(this.OnSelectedIndexChanged));
            base.Provider().RemoveSaved(new ScriptClosedHandler(this.OnScriptClosed));
            base.Provider().RemoveRefreshed(new FavoriteOpenedHandler(this.OnFavoriteOpened));
            // By this point none of this presenter's handlers are attached, so storing the size
            // does not run them.
            base.Subject().EditorFontSize = base.Provider().Length();
        }
        
        private void OnExecutionStarted(string name)
        {
            // The name of the script now running goes to the view's Rename.
            base.Provider().Rename(name);
        }
        
        private void OnExecutionFinished()
        {
            // Wait receives the model's ExecutionTime before Reset is called.
            base.Provider().Wait(base.Subject().ExecutionTime);
            base.Provider().Reset();
        }
    }
}
