/// <summary>
/// Takes descriptive text and exposes code, caption, hint and note strings.
/// </summary>
internal interface IDescribable : IRequestPipeline {
    void Describe(string text);
    string Code();
    string Caption();
    string Hint();
    string Note();
}
