/// <summary>
/// One saved entry of a tag: a name and its text.
/// </summary>
internal sealed class TagItem : StatefulBase2
{
}
