using System;
using System.Collections;
using System.Linq;

/// <summary>
/// Opens shell windows on a server or a database. With reuse on, a shell already open on the same
/// server or database is brought forward instead of starting a new one; a non-empty script goes to
/// a new tab of that shell.
/// </summary>
internal class ShellService : IShellService
{
	/// <summary>
	/// Static, so every instance shares the same open shells, keyed by server or database.
	/// </summary>
	private static readonly Hashtable openShells = new Hashtable();

	private readonly IDiContainer diContainer;

	private readonly IHierarchyNode windowManager;

	public ShellService(IDiContainer diContainer, IHierarchyNode windowManager)
	{
		if (diContainer == null)
		{
			throw new ArgumentNullException("diContainer");
		}
		if (windowManager == null)
		{
			throw new ArgumentNullException("windowManager");
		}
		this.diContainer = diContainer;
		this.windowManager = windowManager;
	}

	public void OpenServer(IServer server, bool reuseExisting)
	{
		IDataRow shell = reuseExisting ? (IDataRow)openShells[server] : null;
		if (shell == null)
		{
			shell = this.CreateShell(server);
			// Starts the shell engine on the server.
			shell.UseConnection(server);
		}
		this.windowManager.SetParent(shell);
	}

	public void OpenDatabase(IMongoRepository database, bool reuseExisting, string script)
	{
		IDataRow shell = reuseExisting ? (IDataRow)openShells[database] : null;
		if (shell == null)
		{
			shell = this.CreateShell(database);
			shell.UseServer(database);
		}
		if (script != string.Empty)
		{
			shell.AddScript(script);
		}
		this.windowManager.SetParent(shell);
	}

	/// <summary>
	/// The presenter binds the new shell model to its form; the model is tracked until it closes.
	/// </summary>
	private IDataRow CreateShell(object key)
	{
		IQueryViewBinding presenter = this.diContainer.GetInstance<IQueryViewBinding>();
		IDataRow shell = presenter.Subject();
		shell.AddExecuted(new ModelChangedHandler(this.OnShellClosed));
		// A shell opened without reuse on a server that already has one replaces it in the table.
		openShells[key] = shell;
		return shell;
	}

	private void OnShellClosed(IStyledControl shell)
	{
		shell.RemoveExecuted(new ModelChangedHandler(this.OnShellClosed));
		object key = (from DictionaryEntry entry in openShells
		where entry.Value == shell
		select entry.Key).FirstOrDefault<object>();
		if (key != null)
		{
			openShells.Remove(key);
		}
	}
}
