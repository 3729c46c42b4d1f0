/// <summary>
/// Has an Initialize call and hands out an ISession and, through Workspace, an IProgressTracker.
/// </summary>
internal interface IWorkspaceHost {
    void Initialize();
    ISession Session();
    IProgressTracker Workspace();
}
