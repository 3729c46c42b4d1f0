/// <summary>
/// A string-valued text binding with page flags that also accepts a sequence of tags.
/// </summary>
public interface ITaggable : IValueChangedArgs<string>, ITextBinding, IPageFlags {
    void SetItems(System.Collections.Generic.IEnumerable<string> tags);
}
