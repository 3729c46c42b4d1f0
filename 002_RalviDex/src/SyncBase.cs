/// <summary>
/// Base of the objects that keep two views in step from their constructor on.
/// </summary>
internal abstract class SyncBase
{
}

/// <summary>
/// Base of the objects that bind an editor's controls to form fields from their constructor on.
/// </summary>
internal abstract class BinderBase
{
}
