/// <summary>
/// Request pipeline item rebuilt from a string, with a signature and a change-notifier schedule.
/// </summary>
internal interface IScheduledItem : IRequestPipeline {
    void Rebuild(string value);
    string Signature();
    ChangeNotifier Schedule();
}
