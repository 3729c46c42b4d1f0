using System;

/// <summary>
/// The credential prompt shown before connecting (AppBootstrap's IFieldValidator). Foreground and
/// Background hold the database user and password, Border and Highlight the SSH user and password.
/// </summary>
internal class ServerLoginPresenter : CommandBase, IFieldValidator, IRequestPipeline
{
	private string message;

	private bool isValid;

	private bool isReadOnly;

	private StringValue foreground;

	private StringValue background;

	private StringValue border;

	private StringValue highlight;

	private bool accepted;

	private IServer server;

	/// <summary>
	/// Fills the prompt from the server's settings, shows it, and returns whether it was accepted.
	/// </summary>
	public bool Validate(IServer server)
	{
		if (server == null)
		{
			throw new ArgumentNullException("server");
		}
		this.server = server;
		this.accepted = false;
		ConnectionSettings settings = server.Properties.Settings;
		this.message = server.Title;
		// The database section is shown when the connection authenticates, the SSH section when
		// the host is reached through a tunnel.
		this.isValid = settings.RequiresAuthentication;
		this.isReadOnly = settings.Host.UseSsl;
		this.foreground = new StringValue(settings.Username);
		this.foreground.AddChanging(new ValueChangedHandler<string>(this.OnUserChanged));
		this.border = new StringValue(settings.Host.Options.Separator());
		this.border.AddChanging(new ValueChangedHandler<string>(this.OnUserChanged));
		// Passwords always start empty and are never prefilled.
		this.background = new StringValue(string.Empty);
		this.highlight = new StringValue(string.Empty);
		this.UpdateCanAccept();
		this.Refresh2();
		return this.accepted;
	}

	/// <summary>
	/// Writes back only the sections that were shown, so hidden settings stay as they were.
	/// </summary>
	public override void Execute()
	{
		ConnectionSettings settings = this.server.Properties.Settings;
		if (this.isValid)
		{
			settings.Username = this.foreground.Current();
			settings.Password = this.background.Current();
		}
		if (this.isReadOnly)
		{
			settings.Host.Options.SetSeparator(this.border.Current());
			settings.Host.Options.SetTerminator(this.highlight.Current());
		}
		this.accepted = true;
		this.Refreshed();
	}

	public string Message
	{
		get { return this.message; }
	}

	public bool IsValid
	{
		get { return this.isValid; }
	}

	public StringValue Foreground
	{
		get { return this.foreground; }
	}

	public StringValue Background
	{
		get { return this.background; }
	}

	public bool IsReadOnly
	{
		get { return this.isReadOnly; }
	}

	public StringValue Border
	{
		get { return this.border; }
	}

	public StringValue Highlight
	{
		get { return this.highlight; }
	}

	/// <summary>
	/// Accept needs a user name in every shown section; passwords may be empty.
	/// </summary>
	private void UpdateCanAccept()
	{
		this.PrimaryCommand().SetChecked((!this.isValid || !this.foreground.IsEmpty()) && (!this.isReadOnly || !this.border.IsEmpty()));
	}

	private void OnUserChanged(string value)
	{
		this.UpdateCanAccept();
	}
}
