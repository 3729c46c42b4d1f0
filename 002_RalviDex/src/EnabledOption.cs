/// <summary>
/// A TypeNameProvider that always reports itself enabled and returns a fixed looked-up build
/// number.
/// </summary>
internal sealed class EnabledOption : TypeNameProvider
{
    public EnabledOption()
    {
        
    }

    [System.Runtime.CompilerServices.SpecialName]
    public override string GetBuildNumber() => StringLookup.GetString(-1399708441);

    [System.Runtime.CompilerServices.SpecialName]
    public override bool IsEnabled() => true;
}
