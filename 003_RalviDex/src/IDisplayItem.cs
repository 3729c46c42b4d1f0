/// <summary>
/// Request pipeline item giving text, subtitle, size, enabled state and left and right toggles.
/// </summary>
internal interface IDisplayItem : IRequestPipeline {
    string Text();
    string Subtitle();
    int Width();
    int Height();
    bool IsEnabled();
    IToggleControl Left();
    IToggleControl Right();
}
