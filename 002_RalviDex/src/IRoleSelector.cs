/// <summary>
/// Combines TextBinding, a string value holder and IPageFlags, and adds registration for
/// role-changed callbacks.
/// </summary>
internal interface IRoleSelector : TextBinding, IValueHolder4<string>, IPageFlags {
    void AddRoleChangedHandler(RoleChangedHandler2 handler);
    void RemoveRoleChangedHandler(RoleChangedHandler2 handler);
}
