/// <summary>
/// An EntityBase with an extra tag string, empty at creation, that IsEqualTo compares and CopyFrom
/// copies after the base logic runs. Both cast their argument to TaggedItem, so passing another
/// EntityBase subtype throws InvalidCastException.
/// </summary>
internal sealed class TaggedItem : EntityBase
{
    private string tagValue;

    public TaggedItem(string aggregateFunctionName) : base(aggregateFunctionName)
    {
        SetTagValue(string.Empty);
    }
    public override bool IsEqualTo(EntityBase otherAggregateFunction)
    {
        TaggedItem other = (TaggedItem)otherAggregateFunction;
        return base.IsEqualTo(otherAggregateFunction) && GetTagValue() == other.GetTagValue();
    }
    public override void CopyFrom(EntityBase otherAggregateFunction)
    {
        base.CopyFrom(otherAggregateFunction);
        TaggedItem other = (TaggedItem)otherAggregateFunction;
        SetTagValue(other.GetTagValue());
    }
    internal string GetTagValue()
    {
        return tagValue;
    }
    internal void SetTagValue(string value)
    {
        tagValue = value;
    }
}
