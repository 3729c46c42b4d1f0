/// <summary>
/// Single-method contract: Apply receives a ViewSettings object and returns nothing.
/// </summary>
internal interface IColumnFormatter
{
    void Apply(ViewSettings settings);
}
