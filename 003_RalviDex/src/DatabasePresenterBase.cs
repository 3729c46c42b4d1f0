/// <summary>
/// Shared presenter for database connection windows, where the model holds connection settings and
/// the view raises database events. The constructor wires both directions. Thirteen model events
/// each call an Apply method that copies values into the view, and six view events each call an On
/// method that writes a value into the model. Binders link the settings sections. Max depth goes
/// from the model to the view at construction and back from the view to the model in RebindViews.
/// TabViewPresenter builds on this and calls the base RebindViews first.
/// </summary>
public abstract class DatabasePresenterBase<T, U> : WindowPresenterBase2<T, U>, ILoadablePresenter<T, U>, IPairSource<T, U>, IDatabasePresenter<T, U> where T : class, IConnectionSettings2 where U : class, IDatabaseEvents
{
	protected DatabasePresenterBase(T model, U view, IBindingSource bindingSource) : base(model, view, bindingSource)
	{
		// Each event is paired with the Apply method named here, not with a method of matching
		// name; for example, the Stopped event feeds ApplyMaxConnections. RebindViews removes each
		// pair with the same handler type and method.
		First.AddDisconnectedHandler(new DisconnectedHandler(ApplyDatabaseName));
		First.AddFailedHandler(new ConnectionFailedHandler(ApplyTimeout));
		First.AddRetriedHandler(new RetriedHandler(ApplyCollectionName));
		First.AddClosedHandler(new ClosedHandler3(ApplyUserName));
		First.AddConnectedHandler(new ConnectedHandler(ApplyPassword));
		First.AddStartedHandler(new StartedHandler(ApplyServer));
		First.AddStoppedHandler(new OpenedHandler2(ApplyMaxConnections));
		First.AddOpenedHandler(new ErrorHandler3(ApplyBatchSize));
		First.AddErrorHandler(new ConnectionCountHandler(ApplyMinConnections));
		First.AddChangedHandler(new UpdatedHandler(ApplySecurity));
		First.AddUpdatedHandler(new LoadedHandler2(ApplyPoolSize));
		First.AddLoadedHandler(new StoppedHandler(ApplyRoute));
		First.AddSavedHandler(new SavedHandler(ApplyLimit));
		ControlBinder.BindView(First.ReaderSource(), Second.ReaderSettings());
		ControlBinder.BindView(First.WriterSource(), Second.WriterSettings());
		ControlBinder.BindView(First.ReadPreferenceSource(), Second.ReadPreference());
		ControlBinder.BindView(First.EditorSource(), Second.WriteConcern());
		ControlBinder.BindView(First.CollationSource(), Second.Collation());
		ControlBinder.BindView(First.ConnectionSource(), Second.ConnectionSettings());
		ControlBinder.BindView(First.ClusterSource(), Second.ClusterSettings());
		ControlBinder.BindView(First.ServerSource(), Second.ServerSettings());
		ControlBinder.BindView(First.RetrySource(), Second.RetrySettings());
		ControlBinder.BindView(First.SecuritySource(), Second.SecuritySettings());
		ControlBinder.BindView(First.TimeoutSource(), Second.TimeoutSettings());
		ControlBinder.BindView(First.LoggingSource(), Second.LoggingSettings());
		// Cursor and projection are bound as text, and batch and sort as flags, through
		// ModelBinder rather than ControlBinder.
		ModelBinder.BindText(First.CursorText(), Second.CursorSettings());
		ModelBinder.BindFlag(First.BatchFlag(), Second.BatchSettings());
		ModelBinder.BindText(First.ProjectionText(), Second.ProjectionSettings());
		ModelBinder.BindFlag(First.SortFlag(), Second.SortSettings());
		// This is the view-to-model direction: each of these six view events calls an On method
		// that writes into the model.
		Second.AddStateChangedHandler(new TextChangedHandler(OnTextChanged));
		Second.AddOpenedHandler(new TabSwitchedHandler(OnTabSwitched));
		Second.AddFailedHandler(new StatusTextHandler(OnStatusText));
		Second.AddErrorHandler(new CursorLineHandler(OnCursorLine));
		Second.AddClosedHandler(new TabClosedHandler(OnTabClosed));
		Second.AddCompletedHandler(new FavoriteSelectedHandler(OnFavoriteSelected));
		// Max depth is read from the model once here. RebindViews copies the view's value back
		// into the model.
		Second.SetMaxDepth(First.GetMaxDepth());
	}

	private void ApplyMinConnections(int count)
	{
		this.Second.SetMinConnections(count);
	}

	/// <summary>
	/// Runs on the model's Saved event, which carries no arguments, so the caption and retention
	/// count are read from the model. CreateBindings makes the same call.
	/// </summary>
	private void ApplyLimit()
	{
		this.Second.SetLimit(First.GetStatusCaption(), First.GetRetentionCount());
	}

	private void ApplySecurity(int index, string mechanism, string source)
	{
		this.Second.ConfigureSecurity(index, mechanism, source);
	}

	private void ApplyPoolSize(int size)
	{
		this.Second.SetPoolSize(size);
	}

	private void OnCursorLine(int line)
	{
		First.SetCursorLine(line);
	}

	private void OnStatusText(string text)
	{
		First.SetStatusText(text);
	}

	private void OnTabClosed(int index)
	{
		First.CloseTab(index);
	}

	private void ApplyMaxConnections(int count)
	{
		this.Second.SetMaxConnections(count);
	}

	/// <summary>
	/// The password is not passed in by the event; it is read from the model when the event fires.
	/// </summary>
	private void ApplyPassword()
	{
		this.Second.SetPassword(First.GetPassword());
	}

	private void ApplyRoute(int index, string route, bool enabled)
	{
		this.Second.ConfigureRoute(index, route, enabled);
	}

	private void OnTabSwitched(int index)
	{
		First.SwitchTab(index);
	}

	private void OnTextChanged(string text)
	{
		First.SetText(text);
	}

	private void OnFavoriteSelected(int index)
	{
		First.SelectFavorite(index);
	}

	private void ApplyBatchSize()
	{
		this.Second.SetBatchSize(this.First.GetBatchSize());
	}

	/// <summary>
	/// Forwards one server entry by index, with host and port both as strings and a primary flag.
	/// </summary>
	private void ApplyServer(int index, string host, string port, bool primary)
	{
		this.Second.ConfigureServer(index, host, port, primary);
	}

	private void ApplyUserName(string userName)
	{
		this.Second.SetUserName(userName);
	}

	private void ApplyCollectionName(string collectionName)
	{
		this.Second.SetCollectionName(collectionName);
	}

	protected override void CreateBindings()
	{
		Second.SetLimit(First.GetStatusCaption(), First.GetRetentionCount());
	}

	/// <summary>
	/// Undoes all nineteen constructor subscriptions, thirteen on the model and six on the view,
	/// then copies the view's max depth back into the model.
	/// </summary>
	protected override void RebindViews()
	{
		First.RemoveDisconnectedHandler(new DisconnectedHandler(ApplyDatabaseName));
		First.RemoveFailedHandler(new ConnectionFailedHandler(ApplyTimeout));
		First.RemoveRetriedHandler(new RetriedHandler(ApplyCollectionName));
		First.RemoveClosedHandler(new ClosedHandler3(ApplyUserName));
		First.RemoveConnectedHandler(new ConnectedHandler(ApplyPassword));
		First.RemoveStartedHandler(new StartedHandler(ApplyServer));
		First.RemoveStoppedHandler(new OpenedHandler2(ApplyMaxConnections));
		First.RemoveOpenedHandler(new ErrorHandler3(ApplyBatchSize));
		First.RemoveErrorHandler(new ConnectionCountHandler(ApplyMinConnections));
		First.RemoveChangedHandler(new UpdatedHandler(ApplySecurity));
		First.RemoveUpdatedHandler(new LoadedHandler2(ApplyPoolSize));
		First.RemoveLoadedHandler(new StoppedHandler(ApplyRoute));
		First.RemoveSavedHandler(new SavedHandler(ApplyLimit));
		Second.RemoveStateChangedHandler(new TextChangedHandler(OnTextChanged));
		Second.RemoveFailedHandler(new StatusTextHandler(OnStatusText));
		Second.RemoveErrorHandler(new CursorLineHandler(OnCursorLine));
		Second.RemoveOpenedHandler(new TabSwitchedHandler(OnTabSwitched));
		Second.RemoveClosedHandler(new TabClosedHandler(OnTabClosed));
		Second.RemoveCompletedHandler(new FavoriteSelectedHandler(OnFavoriteSelected));
		First.SetMaxDepth(Second.MaxDepth());
	}

	private void ApplyDatabaseName(string databaseName)
	{
		this.Second.SetDatabaseName(databaseName);
	}

	/// <summary>
	/// Runs on the model's failed-connection event. It pushes the model's timeout into the view
	/// first and resets the view after.
	/// </summary>
	private void ApplyTimeout()
	{
		this.Second.SetTimeout(this.First.GetTimeout());
		this.Second.Reset();
	}
}
