/// <summary>
/// Enumerates five sections whose members take implicit values zero through four in declaration
/// order.
/// </summary>
internal enum ConfigSection
{
    Properties,
    Data,
    Stats,
    Validation,
    UseRecent
}
