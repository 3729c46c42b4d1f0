/*
 * Drives a connection editor from a document-tab model. Model commands trigger a refresh, database
 * selection, connection setup, a rename, or a refresh of the security choices. The view's
 * Connected event copies the connection name into the model, and validating each of the five edits
 * asks the model to edit that field. Each bulk update of the view runs between Connect and
 * Disconnect, with Disconnect in a finally block so it runs even if an item throws.
 */
using System;
using System.Windows.Forms;
using MongoDB.Bson;

internal class RecordEditPresenter : WindowPresenterBase2<IDocumentTab, IConnectionEditor>, ILoadablePresenter<IDocumentTab, IConnectionEditor>, IPairSource<IDocumentTab, IConnectionEditor>, IDocumentTabFactory {
	public RecordEditPresenter( IDocumentTab model,  IConnectionEditor view,  IBindingSource bindingSource) : base(model, view, bindingSource) {
		this.First.AddCommandHandler(new ValueChangedCallback(this.OnCommand));
		this.Second.Connected += new ActionRequestedHandler(this.OnConnected);
		this.Second.Options.AddEditValidatedHandler(new ActionHandler2(this.OnOptionsValidated));
		this.Second.Host.AddEditValidatedHandler(new ActionHandler2(this.OnHostValidated));
		this.Second.Database.AddEditValidatedHandler(new ActionHandler2(this.OnDatabaseValidated));
		this.Second.User.AddEditValidatedHandler(new ActionHandler2(this.OnUserValidated));
		this.Second.Password.AddEditValidatedHandler(new ActionHandler2(this.OnPasswordValidated));
		this.Second.Security.ValueChanged += new ValueChangedHandler6<string>(this.OnSecurityChanged);
	}

	/// <summary>
	/// Only EventKind.Connected is accepted; any other kind throws before the model is touched.
	/// </summary>
	private void OnConnected( EventKind eventType) {
		if(eventType != EventKind.Connected) {
			  throw new ArgumentOutOfRangeException("eventType");
		}
		this.First.SetConnectionName(this.Second.ConnectionName);
		this.UpdateButtons();
	}

	private void OnCommand( CommandEventArgs value) {
		CommandKind command = value.GetCommand();
		switch(command) {
		case CommandKind.Refresh: {
			this.Reload();
			break;
		}
		// Here UpdateButtons runs after Disconnect; in Configure below it runs before. In both
		// cases an exception from an item still disconnects the view but skips UpdateButtons.
		case CommandKind.Select: {
			this.Second.Connect();
			try {
				foreach(RecordItem item in value.GetItems()) {
					this.Second.SelectDatabase(item.GetName());
				}
			} finally {
				this.Second.Disconnect();
			}
			this.UpdateButtons();
			break;
		}
		case CommandKind.Configure: {
			this.Second.Connect();
			try {
				foreach(RecordItem item in value.GetItems()) {
					// The port is cast to int before the call. An empty item list still connects
					// and disconnects the view.
					this.Second.ConfigureConnection(item.GetName(), item.GetHost(), item.GetDatabase(), item.GetUser(), (int) item.GetPort(), item.GetOptions());
				}
				this.UpdateButtons();
			} finally {
				this.Second.Disconnect();
			}
			break;
		}
		case CommandKind.Rename: {
			this.Second.ConnectionName = this.First.ConnectionName();
			this.UpdateButtons();
			break;
		}
		// Added and Removed share one branch that refreshes only the security choice list; the
		// selected value and the buttons are left alone.
		case CommandKind.Added:
		case CommandKind.Removed: {
			this.Second.Security.SetItems(this.First.SecurityOptions());
			break;
		}
		default: {
			  throw new ArgumentOutOfRangeException();
		}
		}
	}

	/// <summary>
	/// Full refresh while connected. Security items are set before the selected value, then the
	/// view is validated, every record is configured, and the connection name and buttons are
	/// updated last.
	/// </summary>
	private void Reload() {
		this.Second.Connect();
		try {
			this.Second.Security.SetItems(this.First.SecurityOptions());
			this.Second.Security.Value = this.First.SelectedSecurity();
			this.Second.Validate();
			foreach(RecordItem item in this.First.Records()) {
				this.Second.ConfigureConnection(item.GetName(), item.GetHost(), item.GetDatabase(), item.GetUser(), (int) item.GetPort(), item.GetOptions());
			}
			this.Second.ConnectionName = this.First.ConnectionName();
			this.UpdateButtons();
		} finally {
			this.Second.Disconnect();
		}
	}

	/// <summary>
	/// Each of the five edits is enabled according to the matching CanEdit check on the model.
	/// </summary>
	private void UpdateButtons() {
		this.Second.Options.Enabled = this.First.CanEditOptions();
		this.Second.Host.Enabled = this.First.CanEditHost();
		this.Second.Database.Enabled = this.First.CanEditDatabase();
		this.Second.User.Enabled = this.First.CanEditUser();
		this.Second.Password.Enabled = this.First.CanEditPassword();
	}

	/// <summary>
	/// The initial bindings are a full Reload.
	/// </summary>
	protected override void CreateBindings() {
		this.Reload();
	}

	protected override void RebindViews() {
	}

	private void OnOptionsValidated( ITextEdit edit) {
		this.First.EditOptions();
	}

	private void OnHostValidated( ITextEdit edit) {
		this.First.EditHost();
	}

	private void OnDatabaseValidated( ITextEdit edit) {
		this.First.EditDatabase();
	}

	private void OnUserValidated( ITextEdit edit) {
		this.First.EditUser();
	}

	private void OnPasswordValidated( ITextEdit edit) {
		this.First.EditPassword();
	}

	/// <summary>
	/// The chosen security value is stored in the model and then handled like an options edit.
	/// </summary>
	private void OnSecurityChanged( IValueHolder<string> holder) {
		this.First.SetSecurity(this.Second.Security.Value);
		this.First.EditOptions();
	}
}
