/// <summary>
/// Request pipeline item giving an alias, a layout string value and a container toggle.
/// </summary>
internal interface ILayoutItem : IRequestPipeline {
    string Alias();
    StringValue Layout();
    IToggleControl Container();
}
