using System;
using System.Collections.Generic;

/// <summary>
/// Opens a user for editing by its kind: legacy users in the user dialog, role-based users in a
/// user editor window (one window per user).
/// </summary>
internal class AttachmentHelper : IEditUserAction
{
	private readonly IDiContainer diContainer;

	private readonly IHierarchyNode windowManager;

	/// <summary>
	/// Static, so one editor per user across all instances; Attach adds to it as well.
	/// </summary>
	private static readonly Dictionary<IUserNode, IGroupTable> userEditors = new Dictionary<IUserNode, IGroupTable>();

	public AttachmentHelper(IDiContainer diContainer, IHierarchyNode windowManager)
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

	public void Execute(IUserNode user)
	{
		switch (user.Definition.GetKind())
		{
		// Any kind other than the three handled below throws.
		default:
			throw new ArgumentOutOfRangeException();
		// Legacy users are edited in the user dialog and open no window.
		case UserKind.ReadOnly:
		case UserKind.RoleBased:
			this.diContainer.Get<IToolbarBinding>().Subject().LoadUser(user);
			return;
		case UserKind.UserInfo:
		{
			IGroupTable existing;
			if (AttachmentHelper.userEditors.TryGetValue(user, out existing))
			{
				this.windowManager.SetParent(existing);
				return;
			}
			IViewModel presenter = this.diContainer.Get<IViewModel>();
			presenter.Subject().AddExecuted(new ModelChangedHandler(AttachmentHelper.OnEditorClosed));
			presenter.Subject().LoadUser(user);
			this.windowManager.SetParent(presenter.Subject());
			// Tracked only after the window is shown; Dictionary.Add throws on a duplicate user.
			AttachmentHelper.userEditors.Add(user, presenter.Subject());
			return;
		}
		}
	}

	private static void OnEditorClosed(IStyledControl editor)
	{
		editor.RemoveExecuted(new ModelChangedHandler(AttachmentHelper.OnEditorClosed));
		// Removing while enumerating invalidates the enumerator, so the loop must break right
		// after Remove.
		foreach (KeyValuePair<IUserNode, IGroupTable> entry in AttachmentHelper.userEditors)
		{
			if (entry.Value == editor)
			{
				AttachmentHelper.userEditors.Remove(entry.Key);
				break;
			}
		}
	}

	/// <summary>
	/// Lets an editor opened elsewhere (for a user just created) join the one-per-user tracking;
	/// throws if the user is already registered.
	/// </summary>
	internal static void Attach(IUserNode user, IGroupTable editor)
	{
		AttachmentHelper.userEditors.Add(user, editor);
		editor.AddExecuted(new ModelChangedHandler(AttachmentHelper.OnEditorClosed));
	}
}
