/// <summary>
/// Work run on a pool thread by IWindowHost.Subscribe; it reports through the writer it is given.
/// </summary>
internal delegate void JobWork(IWriterHandle writer);
